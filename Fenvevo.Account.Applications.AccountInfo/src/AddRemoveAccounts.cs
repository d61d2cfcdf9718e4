/*
 * Two workbench commands that each open a dialog for the first selected row and, if the user
 * confirms with OK, hand the result to UIController to run an add operation: one account with the
 * devices picked in AddDevices, or one device with the accounts picked in AddAccounts. Both read
 * the row's properties from the AccountInfo singleton by id and property key. Any exception is
 * caught and logged through AccountInfo.logger when error logging is enabled, so failures never
 * leave Run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Account.Applications.AccountInfo.Resources;
using Fenvevo.Core.Workbench;
using log4net;

namespace Fenvevo.Account.Applications.AccountInfo {
	public sealed class AddRemoveDevicesCommand : AbstractKMToolCommand {
        public override void Run() {
            try {
                // Only the first selected id is used; an empty selection throws here and ends up
                // in the catch block.
                string accountId = AccountInfo.Instance.SelectedIds[0];
                string accountName = AccountInfo.Instance.GetPropertyById(accountId, "ACCOUNT_NAME");
                string accountSubName = AccountInfo.Instance.GetPropertyById(accountId, "ACCOUNT_SUBNAME");
                SubnameCheker subnameCheker = new SubnameCheker();
                B1Cheker accountNameCheker = new B1Cheker(32, true, null);
                // The flag is true only when both the account name and the subname pass their
                // checkers, and it is handed to the AddDevices dialog.
                bool isSupportSF = accountNameCheker.CheckValue(accountName) && subnameCheker.CheckValue(accountSubName);
                logger.Debug("AddRemoveDevicesCommand.Run accountId = " + accountId);
                logger.Debug("AddRemoveDevicesCommand.Run accountName = " + accountName);
                logger.Debug("AddRemoveDevicesCommand.Run accountSubName = " + accountSubName);
                logger.Debug("AddRemoveDevicesCommand.Run isSupportSF = " + isSupportSF);
                // Logs the code page of the system default encoding alongside the account values.
                logger.Debug("AddRemoveDevicesCommand.Run System.Text.Encoding.Default = " + System.Text.Encoding.Default.CodePage);
                // The using block disposes the dialog even when ShowDialog or the add operation
                // throws.
                using (AddDevices addDevices = new AddDevices(accountId, accountName, accountSubName, isSupportSF)) {
                if (addDevices.ShowDialog() == DialogResult.OK) {
                    List<AccountContent> accountContentL = new List<AccountContent>();
                    // The single selected account is wrapped in a list because UIController takes
                    // lists of accounts and devices.
                    accountContentL.Add(new AccountContent(false, accountId, accountName, accountSubName));

                    UIController uiController = new UIController(accountContentL, addDevices.DeviceContentL);
                    uiController.DoOperation(UIController.AccountOperations.AddDevice);
                }
                // Close runs after the dialog returns, whether or not the user chose OK.
                addDevices.Close();
                }
            } catch (Exception E) {
                // Errors go to AccountInfo's shared logger rather than the logger field below.
                if (AccountInfo.logger.IsErrorEnabled) AccountInfo.logger.Error("AccountInfo.AddRemoveDevicesCommand", E);
            }
        }

        /// <summary>
        /// Used only for the debug messages in Run.
        /// </summary>
        private ILog logger = LogManager.GetLogger("fenvevo.log");
	} 
	#region MyRegion

    public sealed class AddRemoveAccountsCommand : AbstractKMToolCommand {
        public override void Run() {
            try {
                string deviceId = AccountInfo.Instance.SelectedIds[0];
				// Convert.ToInt32 throws on non-numeric text, which the catch logs. A null value
				// becomes 0, so nothing happens.
				long manage = Convert.ToInt32(AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE"));
                // Only MANAGE equal to 1 opens the dialog. Any other value returns without a
                // message.
                if (manage == 1) {
                    string deviceName = AccountInfo.Instance.GetPropertyById(deviceId, "DISPLAY_NAME");
                    string deviceIP = AccountInfo.Instance.GetPropertyById(deviceId, "IP_ADDRESS");
                    string deviceHostName = AccountInfo.Instance.GetPropertyById(deviceId, "HOST_NAME");
                    using (AddAccounts addAccounts = new AddAccounts(deviceId, deviceName)) {
                    if (addAccounts.ShowDialog() == DialogResult.OK) {
                        List<DeviceContent> deviceContentL = new List<DeviceContent>();
                        deviceContentL.Add(new DeviceContent(false, deviceId, deviceName, deviceIP, deviceHostName));

                        // The accounts chosen in the dialog are paired with the one selected
                        // device.
                        UIController uiController = new UIController(addAccounts.AccountContentL, deviceContentL);
                        uiController.DoOperation(UIController.AccountOperations.AddAccount);    
                    }
                    addAccounts.Close();
                    }
                }
                   
            } catch (Exception E) {
                if (AccountInfo.logger.IsErrorEnabled) AccountInfo.logger.Error("AccountInfo.AddRemoveAccountsCommand", E);
            }
        }
	}
	#endregion
}
