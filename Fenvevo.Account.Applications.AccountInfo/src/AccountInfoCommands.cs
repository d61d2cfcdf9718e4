/*
 * Menu and toolbar commands for the account-information views, each of which turns a click into a
 * call on the AccountInfo.Instance singleton, the WorkbenchForm.Instance workbench or a dialog.
 * The selection comes from one of two places: AccountInfo.Instance.SelectedIds or AllIds, or the
 * active manager view's SelectedItemIds, depending on the command. CommunicationMenuCommand keeps
 * one modeless dialog per device through the window manager, but uses a modal dialog when several
 * devices are selected. NewAccountCommand maps each selected device to a model, shows a dialog to
 * collect the account, then passes account and device lists to a UIController.
 */
using System;
using System.Windows.Forms;

using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommonDeviceProperties;

using System.Collections.Generic;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Device.Applications.AddDeviceWizard;

using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Applications.CommunicationSettings.Gui;


namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    /// Refresh button and trigger refresh all accounting device status
    /// </summary>
    public class RefreshAccountingDeviceCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            // Only the current selection is refreshed; RefreshAllAccountingDeviceCommand passes
            // AllIds to the same method instead.
            AccountInfo.Instance.RefreshAccountingDevices(AccountInfo.Instance.SelectedIds);
        }
    }
    
    /// <summary>
    /// page label menu - refresh all accounting device
    /// </summary>
    public class RefreshAllAccountingDeviceCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            AccountInfo.Instance.RefreshAccountingDevices(AccountInfo.Instance.AllIds);
        }
    }

    /// <summary>
    /// Help button click
    /// </summary>
    public sealed class HelpMenuCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
        }
    }

    /// <summary>
    /// 提醒功能 page label
    /// </summary>
    public sealed class NotificationSettingsMenuCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
        }
    }

    /// <summary>
    /// 通訊功能
    /// </summary>
    public sealed class CommunicationMenuCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            // The count is read from the workbench's active manager view, not
            // AccountInfo.SelectedIds; with nothing selected the command does nothing.
            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount == 0)
            { 
                ;
            }
            else if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount == 1)
            {
                string deviceId = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
                IWindowManager wm = WindowManager.Instance();
                // The key pairs the dialog type with the device id, so each device has at most one
                // communication dialog registered at a time.
                string key = wm.GenerateKey(typeof(DeviceCommunicationSettingsDlg), deviceId);
                Form fwindow = wm.GetDialogWindow(key);
                // An existing dialog for this device is brought to the front instead of opening a
                // second one.
                if (fwindow != null)
                {
                    fwindow.Activate();
                    return;
                }
                // When the window manager reports that the maximum number of these dialogs is
                // open, nothing is shown and the user gets no message.
                if (!wm.IsMaximumWindowsOpened(typeof(DeviceCommunicationSettingsDlg)))
                {
                    DeviceCommunicationSettingsDlg dlg = null;

                    try
                    {
                        // The constructor can throw for this device; the error is logged and
                        // shown, and no window is registered under the key.
                        dlg = new DeviceCommunicationSettingsDlg(deviceId);
                    }
                    catch (Exception ex)
                    {
                        AccountInfo.logger.Debug("CommunicationMenuCommand->Run() Exception catch: ", ex);
                        MessageBox.Show(ex.Message);
                        return;
                    }

                    // Registering before Show is what lets a later Run find this dialog through
                    // GetDialogWindow and activate it.
                    wm.SetDialogWindow(key, dlg);
                    wm.CenterFormTo(dlg, WorkbenchForm.Instance);
                    dlg.Show();
                }
            }
            else // 多設定狀態
            {
                try
                {
                    // With two or more devices a modal dialog gets all selected ids; it is not
                    // registered with the window manager, and the using block disposes it once
                    // ShowDialog returns.
                    using (MultiDeviceCommunicationSettingsDlg dlg = new MultiDeviceCommunicationSettingsDlg(WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds))
                    {
                        dlg.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    AccountInfo.logger.Debug("CommunicationMenuCommand->Run() Exception catch: ", ex);
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }

    /// <summary>
    /// 刪除設備 page label menu
    /// </summary>
    public sealed class RemoveDeviceFromViewCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            // Both remove commands call the same RemoveFromView with no ids, so the method decides
            // itself what is removed.
            AccountInfo.Instance.RemoveFromView();
        }
    }

    /// <summary>
    /// 刪除設備 page label menu
    /// </summary>
    public sealed class AccDeleteDeviceFromDBCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            // Unlike the refresh commands, deletion takes its ids from the workbench's active
            // manager view.
            AccountInfo.Instance.DeleteDeviceFromDB(WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds);
        }
    }

    /// <summary>
    /// page label menu
    /// </summary>
    public sealed class RemoveAccountFromViewCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            AccountInfo.Instance.RemoveFromView();
        }
    }

    /// <summary>
    /// Add Dynamic page label
    /// </summary>
    public sealed class AddDynamicViewToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            // The two quick-view commands differ only in the number passed to AddQuickView.
            WorkbenchForm.Instance.AddQuickView(1);
        }
    }
    /// <summary>
    /// Add Manual page label
    /// </summary>
    public sealed class AddManualViewToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            WorkbenchForm.Instance.AddQuickView(2);
        }
    }
    /// <summary>
    /// Update View page label
    /// </summary>
    public sealed class UpdateViewToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            WorkbenchForm.Instance.UpdateQuickView();
        }
    }

    /// <summary>
    /// device discovery
    /// </summary>
    public sealed class DiscoveryDeviceCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            AddDeviceWizard.Show();
        }
    }

    /// <summary>
    /// 新增帳號
    /// </summary>
    public sealed class AddAccountToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
        }
    }

    /// <summary>
    /// 設備首頁 - open the homepage of the selected accounting device
    /// </summary>
    public sealed class AccountingDevicesHomepageCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            // When AccountInfo is missing or hidden, the command disables its own toolbar button
            // instead of acting; the cast assumes ToolbarItem is a ToolbarButton.
            if (AccountInfo.Instance == null || AccountInfo.Instance.Visible == false)
            {
                ((ToolbarButton)ToolbarItem).Enabled = false;
            }
            else if (AccountInfo.Instance.SelectedIds.Count == 1)
            {
                // Reached only when exactly one id is selected; with more, the click does nothing.
                try
                {
                    string deviceId = AccountInfo.Instance.SelectedIds[0];
                    CommonOperations.OpenDeviceHomePage(deviceId);
                }
                catch (Exception ex)
                {
                    // Failures from opening the homepage are only logged, and only when debug
                    // logging is on; the user sees nothing.
                    if (AccountInfo.logger.IsDebugEnabled)
                        AccountInfo.logger.Debug("DeviceInfo.DeviceHomepageToolCommand", ex);
                }
            }
        }
    }

    /// <summary>
    /// 單一更新本機(或遠端)設備。
    /// </summary>
    public sealed class RefreshDeviceToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            AccountInfo.Instance.RefreshAccountingDevices(AccountInfo.Instance.SelectedIds);
        }
    }

    /// <summary>
    /// help tool button
    /// </summary>
    public sealed class HelpToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
        }
    }

    /// <summary>
    /// 新增帳號
    /// </summary>
    public sealed class NewAccountCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            try
            {
                //宣告帳號資訊
                //Device Model Sett 取得
                Dictionary<string, Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel> deviceModelSet
                    = new Dictionary<string, Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel>();

                string deviceId = "";
                string DeviceModel = "";
                // Each selected id is read for its MODEL_NAME property and mapped to an
                // AccountModel; a repeated id would make Dictionary.Add throw, which the outer
                // catch logs.
                foreach (string id in AccountInfo.Instance.SelectedIds)
                {
                    deviceId = id;
                    DeviceModel = AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME");
                    //Add該IP的Model
                    deviceModelSet.Add(deviceId, Fenvevo.Account.Controllers.AccountController.AccountController.GetDeviceModel(DeviceModel));

                }
                // The dialog gets the full device-to-model map, so it sees every selected device's
                // model.
                Account.Applications.AccountInfo.AddRemove.NewAccount newAccount = new Account.Applications.AccountInfo.AddRemove.NewAccount
                    (deviceModelSet);
                Account.Applications.AccountInfo.AddRemove.UIController uiController;
                // The using block disposes the dialog on every path, including the early return
                // when the user does not confirm.
                using (newAccount)
                {
                    if (newAccount.ShowDialog() != DialogResult.OK)
                        return;
                    List<Account.Applications.AccountInfo.AddRemove.AccountContent> accountContens
                        = new List<Fenvevo.Account.Applications.AccountInfo.AddRemove.AccountContent>();

                    // A new-account run always carries exactly one account, the one the dialog
                    // collected.
                    accountContens.Add(newAccount.AccountContent);

                    List<Account.Applications.AccountInfo.AddRemove.DeviceContent> deviceContents
                                = new List<Fenvevo.Account.Applications.AccountInfo.AddRemove.DeviceContent>();

                    foreach (KeyValuePair<string, Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel> item in deviceModelSet)
                    {
                        deviceId = item.Key;
                        // One DeviceContent is built per map entry, carrying the device id and the
                        // ModelName of its AccountModel.
                        deviceContents.Add(new Account.Applications.AccountInfo.AddRemove.DeviceContent(true, deviceId, item.Value.ModelName, null, null));
                    }

                    uiController = new Account.Applications.AccountInfo.AddRemove.UIController(accountContens, deviceContents);
                    // The operation runs inside the using block, so the dialog's AccountContent is
                    // still available when the controller starts.
                    uiController.DoOperation(Account.Applications.AccountInfo.AddRemove.UIController.AccountOperations.NewAccount);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including those from the controller, is only logged; no message is
                // shown.
                AccountInfo.logger.Debug("NewAccountCommand->Run() Exception catch: ", ex);
            }
        }
    }
    /// <summary>
    /// 刪除帳號
    /// </summary>
    public sealed class DeleteAccountCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            // Accounts are deleted for AccountInfo's selected ids, not the workbench view's
            // selection.
            AccountInfo.Instance.DeleteAccount(AccountInfo.Instance.SelectedIds);
        }
    }
}
