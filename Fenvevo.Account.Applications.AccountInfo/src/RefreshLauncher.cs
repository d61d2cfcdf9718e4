/*
 * Refreshes account counter data for a set of devices picked from the launch arguments, either on
 * the calling thread or behind a progress dialog. Launch chooses the device IDs from one source,
 * in this order: a named saved view ("v"), then a list of IP addresses ("a"), then every device
 * marked as managed in the account device table. GetDevicesFromView turns a view name into device
 * IDs using the workspace properties. When "sp" is given, the splash screen is closed and
 * RefreshProgressDlg does the polling; otherwise each device is polled in turn here. Supported and
 * ValidateParam are separate checks that callers can run before Launch.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Net;

using log4net;

using ICSharpCode.Core;


using Fenvevo.Core.Launcher;
using Fenvevo.Core.Services.Configuration;

using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommunicationSettings;
using Fenvevo.Device.Applications.AddDeviceWizard;

using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Applications.AccountInfo.Resources;

namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    /// Launcher class for Refresh Account Information Operation.
    /// </summary>
    public class RefreshLauncher : ILauncher
    {
        #region Fields

        /// <summary>
        /// Shared by all instances; Launch logs caught exceptions here rather than letting them
        /// reach the caller, and GetDevicesFromView logs them here before rethrowing.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        #endregion


        #region Properties
        /// <summary>
        /// Name of the instance.
        /// </summary>
        public String Name
        {
            set { name = value; }
            get { return name; }
        }
        /// <summary>
        /// Defaults to "RefreshAccounts"; TranslatedName is not derived from this value.
        /// </summary>
        private String name = "RefreshAccounts";


        /// <summary>
        /// Applications operation name for Tool bar.
        /// </summary>
        public String TranslatedName
        {
            // Localized label; ValidateParam and Launch also insert it into their error messages.
            get { return StringResource.refresh_accounts_information; }
        }


        /// <summary>
        /// Type of Application. (Before print, notification)
        /// </summary>
        public OperationType Type
        {
            set { type = value; }
            get { return type; }
        }
        private OperationType type;


        #endregion
        #region Constructor & methods

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RefreshLauncher()
        {
        }

        /// <summary>
        /// Judge whether the operation can be executed or not. 
        /// </summary>
        /// <param name="address">IP address of deivce</param>
        /// <returns>true / false</returns>
        public Boolean Supported(String address)
        {
            // Get device id.
            String deviceId = DeviceConnection.Instance.GetDeviceIDByIP(address);
            // An address with no known device ID returns false without looking at account data.
            if (deviceId == null) return false;

            // Otherwise the result is whether the account data marks that device as managed.
            return AccountInfoMemoryDB.IsDeviceManaged(deviceId);
        }

        /// <summary>
        /// Validation of arguments.
        /// </summary>
        /// <param name="args">arguments to validate</param>
        /// <returns>null if validation is OK, otherwise error message</returns>
        public String ValidateParam(Dictionary<String, String[]> args)
        {
            // Passes only when "w" is present and its first value is non-empty; "w" mapped to an
            // empty array or to {""} both fail, and values after the first are not checked.
            if (!args.ContainsKey("w")
            || args["w"].Length == 0
            || String.IsNullOrEmpty(args["w"][0])) {
                // The template is filled with the parameter name "w" and the operation's display
                // name.
                return String.Format(
                    ResourceService.GetString("param_err_missing_required_param"),
                    "w", TranslatedName);
            }

            return null;
        }


        // ------------------------------------------------------------------------
        /// <summary>
        /// Launch Applications.
        /// </summary>
        /// <param name="args">Argument.</param>
        /// <param name="appContext">Information of Application context.</param>
        /// <returns>Message. Returns null when no message needs to be shown.</returns>
        public String Launch(Dictionary<String, String[]> args, LauncherAppContext appContext)
        {
            // Any exception during selection or refresh is logged and turned into a localized
            // error; devices refreshed before the failure stay refreshed.
            try
            {
                // IDs come from exactly one source, and duplicates are not removed, so an ID
                // listed twice is refreshed twice.
                List<String> deviceIds = new List<String>();

                // A view takes priority over "a", and only the first "v" value is used; a "v" key
                // with an empty array falls through to the "a" branch.
                if (args.ContainsKey("v") && args["v"].Length > 0)
                {
                    deviceIds.AddRange(GetDevicesFromView(args["v"][0]));
                }
                else if (args.ContainsKey("a"))
                {
                    // Device IP address
                    String[] devices = args["a"];
                    IPAddress ipAddress;
                    foreach (String dev in devices)
                    {
                        // check if IP address is valid
                        if (!IPAddress.TryParse(dev, out ipAddress))
                        {
                            // Strings that don't parse as IP addresses are skipped silently, with
                            // no error returned.
                            continue;
                        }
                        if (String.IsNullOrEmpty(dev))
                        {
                            continue;
                        }
                        // Addresses with no known device ID are dropped.
                        String devId = DeviceConnection.Instance.GetDeviceIDByIP(dev);
                        if (!String.IsNullOrEmpty(devId))
                            deviceIds.Add(devId);
                    }
                }
                else
                {
                    // With neither "v" nor "a", every row whose MANAGE cell equals a boxed Int32 1
                    // is refreshed; Equals(1) matches only an Int32 value.
                    DataTable dt = AccountInfoMemoryDB.GetDeviceTable();
                    foreach (DataRow dr in dt.Rows)
                        if (dr["MANAGE"].Equals(1))
                            deviceIds.Add(dr["DEVICE_ID"].ToString());
                }

                // "sp" only has to be present; its values are ignored.
                if (args.ContainsKey("sp"))
                {
                    // The splash screen is closed first; this call then blocks in ShowDialog while
                    // the dialog refreshes the devices on its background worker.
                    appContext.CloseSplashScreen();

                    using (RefreshProgressDlg dlg = new RefreshProgressDlg(deviceIds))
                    {
                        // The caption is read before showing, so the finish message uses the dialog's
                        // title.
                        String title = dlg.Text;
                        // The dialog sets OK only after its worker completes; closing it with the
                        // Cancel button returns Cancel, and then no finish message appears.
                        if (dlg.ShowDialog() == DialogResult.OK)
                            MessageBox.Show(Fenvevo.Account.Applications.AccountInfo.Resources.StringResource.msg_account_update_finished, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // Without "sp", devices are refreshed one by one on the calling thread; an
                    // exception from one device stops the rest and is reported by the catch below.
                    foreach (String devId in deviceIds)
                    {
                        // Same flag as the dialog uses: the account list with its counters.
                        AccountPolling.RefreshDeviceImmediate(devId,
                            AccountPolling.AccountPollingProperties.AccountList
                            );
                    }
                }
            }
            catch (Exception ee)
            {
                logger.Error("AccountsRefreshLauncher caught exception: ", ee);
                return String.Format(LocalizeManager.GetLocalized("error_in_operation"), TranslatedName);
            }

            // null tells the caller there is no message to show.
            return null;
        }

        // ------------------------------------------------------------------------------

        /// <summary>
        /// Get the devices list from a view.
        /// </summary>
        /// <param name="viewName">The view name</param>
        /// <returns></returns>
        private static List<String> GetDevicesFromView(String viewName)
        {
            // Returned only on success; an error caught below is rethrown to the caller.
            List<String> devId = new List<String>();

            try
            {

                ICSharpCode.Core.Properties viewProp = Configuration.WorkspaceProperty.Properties;
                ICSharpCode.Core.Properties quickViewProp = null;
                // Views are stored under numbered keys QV0, QV1, …; the scan stops at the first
                // missing index, so views after a gap are never found, and the first entry whose
                // Name equals viewName wins.
                for (int i = 0; viewProp.Contains("QV" + i); i++)
                {
                    if (viewProp["QV" + i] != null)
                        quickViewProp = viewProp.Get("QV" + i) as ICSharpCode.Core.Properties;

                    if (quickViewProp != null
                     && quickViewProp.Contains("Name")
                     && quickViewProp["Name"].Equals(viewName)) {
                        break;
                    }
                    // Reset so that a non-matching entry is not treated as the match once the loop
                    // ends.
                    quickViewProp = null; // Does not found the said name
                }


                // Only the first non-empty source is used, in the order Devices,
                // AccountingDevices, Criteria; lists are semicolon-separated IDs with empty
                // entries dropped, so "D1;;D2;" gives D1 and D2.
                if (quickViewProp != null
                 && quickViewProp.Contains("Devices")
                 && !String.IsNullOrEmpty(quickViewProp["Devices"])) {
                    String[] deviceArray = quickViewProp["Devices"].Split(new Char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    devId.AddRange(deviceArray);
                }
                else if (quickViewProp != null
                 && quickViewProp.Contains("AccountingDevices")
                 && !String.IsNullOrEmpty(quickViewProp["AccountingDevices"])) {
                    String[] deviceArray = quickViewProp["AccountingDevices"].Split(new Char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    devId.AddRange(deviceArray);
                }
                else if (quickViewProp != null
                 && quickViewProp.Contains("Criteria")
                 && !String.IsNullOrEmpty(quickViewProp["Criteria"])) {
                    
                    // Criteria is a DataView RowFilter expression run against the cached device
                    // info table, and the DEVICE_ID of each matching row is taken; an invalid
                    // expression throws and is caught below.
                    DataTable dt = DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"];
                    DataView dv = new DataView(dt);
                    dv.RowFilter = quickViewProp["Criteria"];
                    dt = dv.ToTable("DEV_DEVICE_INFO");
                    
                    foreach (DataRow row in dt.Rows)
                        if (row["DEVICE_ID"] != null)
                            devId.Add(row["DEVICE_ID"].ToString());
                }



            }
            catch (Exception ee)
            {
                // Logged and rethrown; Launch then reports the error.
                logger.Error("AccountsRefreshLauncher.GetDevicesFromView caught exception: ", ee);
                throw;
            }

            return devId;
        }

        #endregion

    }
}
