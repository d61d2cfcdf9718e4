/*
 * Opens a modal accounts dialog for the first selected id, treating it as a device. Its display
 * name, IP address and host name go into a single DeviceContent, which, together with an empty
 * account list, builds the UIController the dialog works on; the model name goes to the dialog
 * itself. Any exception is logged and not shown.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Workbench;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Applications.DeviceAccounts.Gui;

namespace Fenvevo.Account.Applications.DeviceAccounts
{
    using AccountInfo = Fenvevo.Account.Applications.AccountInfo.AccountInfo;

    /// <summary>
    /// Opens the accounts list of the selected device (part 001's MainForm runs it on a double-click of a managed device).
    /// </summary>
    public class DeviceAccountsCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            try
            {
                // Only the first selected id is used; an empty selection throws here and ends in
                // the catch below.
                string deviceId = AccountInfo.Instance.SelectedIds[0];
                List<DeviceContent> devices = new List<DeviceContent>();
                devices.Add(new DeviceContent(false, deviceId, AccountInfo.Instance.GetPropertyById(deviceId, "DISPLAY_NAME"),
                    AccountInfo.Instance.GetPropertyById(deviceId, "IP_ADDRESS"), AccountInfo.Instance.GetPropertyById(deviceId, "HOST_NAME")));
                // The controller starts with no accounts and a device list of just this one
                // device.
                UIController uiController = new UIController(new List<AccountContent>(), devices);
                new Gui.DeviceAccounts(uiController, deviceId, AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME")).ShowDialog(WorkbenchForm.Instance);
            }
            catch (Exception e)
            {
                // The user sees no message; the error goes only to the "fenvevo.log" logger.
                log4net.LogManager.GetLogger("fenvevo.log").Error("DeviceAccountsCommand.Run", e);
            }
        }
    }
}
