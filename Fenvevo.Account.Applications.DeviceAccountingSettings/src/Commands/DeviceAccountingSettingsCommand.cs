/*
 * Opens the device accounting settings dialog for the device selected in AccountInfo; any
 * exception during lookup or display is logged at Debug level instead of propagating.
 */
using System;
using Fenvevo.Core.Workbench;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Gui;
using Fenvevo.Account.Applications.AccountInfo;
using log4net;

namespace Fenvevo.Account.Applications.DeviceAccountingSettings.Commands
{
	/// <summary>
	/// Выполняет вызов формы настройки параметров устройства для учета.
	/// </summary>
	public sealed class DeviceAccountingSettingsCommand: AbstractKMToolCommand
	{
		/// <summary>
		/// Запуск команды.
		/// </summary>
		public override void Run()
		{
			try
			{
				// Only the first selected id is passed to the dialog, even when several are
				// selected.
				String deviceId = AccountInfo.AccountInfo.Instance.SelectedIds[0];
				DeviceAccountingSettingsForm.ShowDialogForDevice(deviceId);
			}
			catch (Exception ex)
			{
                LogManager.GetLogger("fenvevo.log").Debug("DeviceAccountingSettingsCommand->Run Exception catch:", ex);
			}
		}
		
	}
}
