/*
 * Makes sure every device in the cached DEV_DEVICE_INFO table has an account row, as one workspace
 * refresh step. For each device that AccountInfo cannot find, it fires an add-existing-device
 * event that carries the device's cache entry. Progress is reported on the supplied background
 * worker between nStartProgress and nEndProgress, and the loop stops early when cancellation is
 * requested.
 */
using Fenvevo.Core.Workspace.ExtensionPoints;
using Fenvevo.Core.Workspace.Migration;
using Fenvevo.Device.Data.DeviceInfoData;
using System.Data;
using Fenvevo.Core.Services;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Account.Applications.AccountInfo
{
    class AccountWSRefresh : IWSRefresh, IWSFeature
    {
        private string featureName = "";
        #region IWSFeature Members
        public string FeatureName
        {
            get
            {
                return this.featureName;
            }
            set
            {
                this.featureName = value;
            }
        }
        #endregion

        #region IWSRefresh Members

        public void RefreshWSData(RefreshBackgroundWorker bgwImport, int nStartProgress, int nEndProgress)
        {
            DataTable tblDevice = DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"];
            bgwImport.ReportProgress(nStartProgress);

            // refresh the accounts with the devices
            for (int i = 0; i < tblDevice.Rows.Count; i++)
            {
                // Cancelling returns at once, so the final nEndProgress report is skipped.
                if (bgwImport.CancellationPending)
                {
                    return;
                }
                string device_id = (string)tblDevice.Rows[i]["DEVICE_ID"];

                DataRow row = AccountInfo.Instance.GetDataRow(device_id);
                // Only devices with no account row yet raise the event, so devices that already
                // have one are left untouched.
                if (row == null) // add provisioned device
                {
                    // get device from device memory db
                    ObjectEntry entry =  DeviceInfoMemoryDB.GetDeviceInfoEntry(device_id);
                    GlobalEventArgs args = new GlobalEventArgs("EVENT_TYPE_ADD_EXISTING_DEVICE");
                    args["DeviceInfoDataNewValue"] = entry;
                    EventManagerFactory.GetEventManager().FireEvent(args.EventType, null, args);
                }

                // Integer arithmetic: with start 20, end 60 and 4 devices, the reports after each
                // device are 30, 40, 50 and 60.
                bgwImport.ReportProgress(nStartProgress + (nEndProgress - nStartProgress) * (i + 1) / tblDevice.Rows.Count);
            }

            // With no device rows the loop never runs, so there is no division by zero and
            // progress moves straight to the end value.
            bgwImport.ReportProgress(nEndProgress);
        }

        #endregion
    }
}
