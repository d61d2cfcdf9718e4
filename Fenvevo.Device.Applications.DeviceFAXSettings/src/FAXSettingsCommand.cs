/*
 * Runs the FAX settings menu command for the device selected in the workbench's active manager
 * view. It first requires a device-setting login for that device. When exactly one item is
 * selected, it brings forward a FAX settings dialog already registered with the window manager, or
 * else creates and shows a new one. Any exception is reported in a localized error box.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceFAXSettings.Gui;
using Fenvevo.Device.Controllers.DeviceFAXController;
using Fenvevo.Device.Applications.CommonDeviceProperties.MessageService;
using Fenvevo.Device.Data.DeviceInfoData;
#endregion

namespace Fenvevo.Device.Applications.DeviceFAXSettings
{
    public sealed class FAXSettingsCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {

            try
            {
                IDeviceFAXController faxController = null;
                var wm = WindowManager.Instance();
                var ids = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
                // This index is read before the count check, so an empty selection throws and ends
                // in the error box. With several items selected, only the first is logged in and
                // no dialog opens.
                var deviceId = ids[0];
                if (!GuiCheckLogin.Login(deviceId, GuiCheckLogin.LoginLevel.DeviceSetting))
                {
                    return;
                }
                // The key combines the dialog type with the device id, so a dialog already open
                // for the same device is found and reused.
                var key = wm.GenerateKey(typeof(Device.Applications.DeviceFAXSettings.Gui.DeviceFAXSettingsDlg), deviceId);
                if (ids.Count == 1)
                {                   
                    var selectFax = wm.GetDialogWindow(key);
                    if (selectFax != null)
                    {
                        // A minimized dialog is restored to Normal so that activating it shows it
                        // to the user.
                        if (selectFax.WindowState == FormWindowState.Minimized)
                        {
                            selectFax.WindowState = FormWindowState.Normal;
                        }

                        selectFax.Activate();

                    }
                    else
                    {
                           // The controller is built from the device id and the model name
                           // resolved through DeviceInfoMemoryDB.
                           var frmFaxSetting = new Gui.DeviceFAXSettingsDlg(new DeviceFAXSettingsPropertyController(deviceId, DeviceInfoMemoryDB.GetCorrectModelName(deviceId)), deviceId, "new");
                            frmFaxSetting.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                // This nested try keeps a failure in localization or MessageBox from escaping Run.
                try
                {
                    MessageBox.Show(String.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message),
                                LocalizeManager.GetLocalized("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                catch
                { }
            }
        }   
    }
}
