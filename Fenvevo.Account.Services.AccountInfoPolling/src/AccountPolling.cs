/*
 * Keeps per-device account polling in step with the Quartz scheduler and with device events. Start
 * reads every polling record and registers a recurring cron job for each enabled, managed device.
 * Stop, UpdateSchedule and the event handlers remove or replace those jobs by matching the job
 * name built from POLLING_SCHEDULE_NAME. The Refresh methods schedule one-off jobs of the same
 * AccountPollingJob type. The immediate variants block the caller while listening to
 * PollingExecutiveContext progress events and a global cancel event. Discovery and deletion events
 * create or remove the polling record and accounting entry that the schedules depend on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Linq;

using Quartz;
using Quartz.Impl;
using Quartz.Impl.Matchers;
using log4net;

using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Core.Extension;

namespace Fenvevo.Account.Services.AccountInfoPolling {
    /// <summary>
    /// All members are static; polling state lives in the PollingManager singleton, the scheduler
    /// and the in-memory account database, not in this class.
    /// </summary>
    public class AccountPolling {
        /// <summary>
        /// Shortcut to the PollingManager singleton, which holds the persisted polling records read
        /// by Start, UpdateSchedule and the discovery handler.
        /// </summary>
        public static PollingManager Manager {
            get {
                return PollingManager.Instance;
            }
        }

        /// <summary>
        /// Shared logger; most messages go out at Debug or Info level, and errors are written only
        /// after checking IsErrorEnabled.
        /// </summary>
        public static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// {0} is the device ID and {1} a tick count taken at scheduling time, so repeated
        /// schedules of one device get distinct names. Both Stop overloads find jobs by the
        /// "AccountPollingSchedule" prefix and the "DeviceID {id} :" fragment, so changing this
        /// text breaks job removal.
        /// </summary>
        internal static string POLLING_SCHEDULE_NAME = "AccountPollingSchedule : DeviceID {0} : UniqueKey: {1}";

        /// <summary>
        /// Bit flags telling the job which parts to refresh; All is 7, the union of 1, 2 and 4, and
        /// values combine, e.g. AccountList | DevicePolling is 6.
        /// </summary>
        [Flags]
        public enum AccountPollingProperties : int {
            None = 0,
            DeviceAccountingSettings = 1,
            AccountList = 2,
            DevicePolling = 4,
            All = 7,
        }

        #region Start and Stop polling...

        /// <summary>
        ///  Start polling...
        /// 
        /// </summary>
        public static void Start() {

            // Runs before the records are read. It fires an add-existing-device event for each
            // device known to device info but missing from the accounting table, and the Activator
            // routes that event to DiscoveryNewDeviceEvent.
            UpdateDeviceListInAccounting();

            List<AccountPollingRecord> records = Manager.GetAccountPollingRecords();

            // A null list means there is nothing to schedule, so no job is started.
            if(records == null)
                return;
            foreach(AccountPollingRecord record in records) {
                // Disabled records get no job.
                if(!record.Enable) {
                    continue;
                }
                // Exceptions are swallowed per record, so one failing device does not stop
                // scheduling for the rest.
                try {
                    if(AccountInfoMemoryDB.IsDeviceManaged(record.DeviceID))
                        AddSchedulePolling(record);
                }
                catch(Exception) {
                }
            }
        }

        /// <summary>
        /// Start poling for special device
        /// </summary>
        /// <param name="deviceID"></param>
        internal static void Start(string deviceID) {
            // Applies the same checks as the full Start to one device: there must be an enabled
            // record, and the device must be flagged as managed in the account memory DB.
            AccountPollingRecord record = Manager.GetAccountPollingRecord(deviceID);
            if(record == null || !record.Enable) {
                return;
            }
            try {
                if(AccountInfoMemoryDB.IsDeviceManaged(record.DeviceID))
                    AddSchedulePolling(record);
            }
            catch(Exception) {
            }
        }

        /// <summary>
        /// Stop polling...
        /// </summary>
        public static void Stop() {
            try {
                // Grab the Scheduler instance from the Factory 
                IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();

                // Only the "default" group is searched and jobs are matched by name prefix, so
                // recurring cron jobs and one-off refresh jobs built from POLLING_SCHEDULE_NAME
                // are all deleted.
                string[] groupNames = scheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("default")).Select(key => key.Name).ToArray();
                foreach(string jName in groupNames) {
                    if(!jName.Contains("AccountPollingSchedule"))
                        continue;
                    scheduler.DeleteJob(new JobKey(jName, "default"));
                }
            }
            catch(Exception) // ignore the exception.
            {
            }
        }

        /// <summary>
        /// Stop polling for a special device.
        /// </summary>
        /// <param name="deviceID"></param>
        internal static void Stop(string deviceID) {
            try {
                // Grab the Scheduler instance from the Factory 
                IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();

                string[] groupNames = scheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("default")).Select(key => key.Name).ToArray();
                foreach(string jName in groupNames) {
                    // The trailing " :" keeps device "12" from matching a job for device "123",
                    // whose name reads "DeviceID 123 : UniqueKey ...".
                    if(!jName.Contains("AccountPollingSchedule") || !jName.Contains("DeviceID " + deviceID + " :"))
                        continue;
                    scheduler.DeleteJob(new JobKey(jName, "default"));
                    // Stops at the first match, so each call removes at most one job for the
                    // device.
                    break;
                }
            }
            catch(Exception) // ignore the exception.
            {
            }
        }

        /// <summary>
        /// UpdateSchedule
        /// Stop poling for special device and then start polling with new schedule
        /// </summary>
        /// <param name="record"></param>
        internal static void UpdateSchedule(AccountPollingRecord record) {
            // The old job goes first. A disabled record or an unmanaged device then ends with no
            // job, and an enabled one ends with only the new schedule.
            Stop(record.DeviceID);
            try {
                if(!record.Enable) {
                    return;
                }
                AccountingDevice device = AccountInfoMemoryDB.GetDeviceAccountObject(record.DeviceID, true, false);
                // Only a Manage value of 1 is scheduled; a null device throws here, the exception
                // is swallowed, and no job remains.
                if(device.Manage == 1)
                    AddSchedulePolling(record);
            }
            catch(Exception) {
            }
        }

        #endregion Start and Stop polling...

        private static void UpdateDeviceListInAccounting() {
            DateTime start = DateTime.Now;
            try {
                logger.Debug("AccountPolling.UpdateDeviceListInAccounting: Started");
                DataTable deviceList = DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"];
                // Elapsed time is packed into a DateTime from the tick difference so the log can
                // print its Second and Millisecond parts.
                DateTime end = new DateTime(DateTime.Now.Ticks - start.Ticks);
                logger.Debug($"AccountPolling.UpdateDeviceListInAccounting:: Get device managment devices { end.Second }:{ end.Millisecond }");
                DataTable accountingDevices = AccountInfoMemoryDB.GetAccountingDevices();
                end = new DateTime(DateTime.Now.Ticks - start.Ticks);
                logger.Debug($"AccountPolling.UpdateDeviceListInAccounting:: Get account managment devices { end.Second }:{ end.Millisecond }");

                // DataTable.Rows[i] is a HOT function, much more time consuming.
                for(int i = 0; i < deviceList.Rows.Count; ++i) {
                    // Each device-info ID is looked up in the accounting table; IDs missing there
                    // are announced as existing devices to be added.
                    string deviceID = (string)deviceList.Rows[i]["DEVICE_ID"];
                    if(!IsDeviceExistInTable(accountingDevices, deviceID)) {
                        ObjectEntry deviceInfo = DeviceInfoMemoryDB.GetDeviceInfoEntry(deviceID);

                        #region GlobalEvent...
                        // The entry is passed under "DeviceInfoDataNewValue", the key
                        // DiscoveryNewDeviceEvent reads.
                        GlobalEventArgs gea = new GlobalEventArgs("EVENT_TYPE_ADD_EXISTING_DEVICE");
                        gea["DeviceInfoDataNewValue"] = deviceInfo;
                        EventManagerFactory.GetEventManager().FireEvent(gea.EventType, null, gea);
                        #endregion GlobalEvent...
                    }
                }
            }
            catch(Exception ex) {
                // Failures are only logged at Debug level and the method returns normally, so
                // Start goes on to read the records.
                logger.Debug("AccountPolling.UpdateDeviceListInAccounting: Exception", ex);
            }
            finally {
                DateTime end = new DateTime(DateTime.Now.Ticks - start.Ticks);
                logger.Debug($"AccountPolling.UpdateDeviceListInAccounting: End { end.Second }:{ end.Millisecond }");
            }
        }

        private static bool IsDeviceExistInTable(DataTable acDevices, string deviceID) {
            // Builds a DataTable.Select filter and doubles single quotes, so an ID such as ab'c
            // becomes DEVICE_ID='ab''c'. A null ID is looked up as the empty string.
            String filter = "DEVICE_ID='" + (deviceID ?? String.Empty).Replace("'", "''") + "'";
            DataRow[] rows = acDevices.Select(filter);
            return rows.Length > 0 && rows[0] != null;
        }

        /// <summary>
        /// Handle Account Device delete event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void HandleDeleteDevicesEvent(object sender, GlobalEventArgs e) {
            try {
                // The event properties must hold a List<string> under "delete_devices_ids"; a
                // missing or differently typed value throws and is swallowed.
                Hashtable ht = (Hashtable)e.GetProperties();
                AccountingDevice publicProperty = new AccountingDevice();

                List<string> deviceIDs = (List<string>)ht["delete_devices_ids"];
                // For each device the polling record is deleted, its job removed, then its
                // accounting entry dropped. The try covers the whole loop, so an exception on one
                // device skips all remaining ones.
                foreach(string deviceID in deviceIDs) {
                    Manager.DeleteAccountPollingRecord(deviceID);
                    Stop(deviceID);
                    AccountInfoMemoryDB.DeleteDevice(deviceID);
                }
            }
            catch(Exception) {
            }
        }

        // Refresh single device.
        public static void RefreshDevice(string deviceId) {
            try {
                Hashtable parms = new Hashtable();
                // Fire-and-forget: the job runs at once with all properties, and this method
                // returns without waiting for progress.
                parms.Add("device-id", deviceId);
                parms.Add("properties", AccountPollingProperties.All);
                // Only Job want ByVal parameter instead of ByRef parameter.
                SchedulerManagerFactory.GetSchedulerManager().ScheduleImmediateJob(String.Format(POLLING_SCHEDULE_NAME, deviceId, DateTime.Now.Ticks), typeof(AccountPollingJob), parms);
            }
            catch(Exception ex) {
                if(logger.IsErrorEnabled)
                    logger.Error("AccountPolling.RefreshDevice: Caught exception.", ex);
            }
        }

        /// <summary>
        /// 功能描述：即时刷新预约账号信息功能; 仅供远端配置预约账号功能界面使用。
        /// 参数说明：deviceId: 待刷新设备；properties: 待刷新内容。
        /// 注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意
        /// 注意：该功能接口会被其它接口调用，因此，请勿做任何修改！！！ 
        /// 注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意注意
        /// 
        /// Working around a Quartz issue where it can run two 
        /// "immediate" jobs at the same time and the second one gets the GetJobDataMap() 
        /// of the first one (passed as it's ref argument) even though the 
        /// RequestsRecovery is false.
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="properties"></param>
        /// <returns></returns>
        public static void RefreshDeviceImmediate(string deviceId, AccountPollingProperties properties) {
            try {
                // finished and isCanceled are locals captured by the delegates. The delegates set
                // them when progress or cancel events arrive, and this thread reads them in the
                // wait loop.
                bool finished = false;
                DeviceHasRefreshedHandler deviceHasRefreshedHandler = delegate (AccountPollingResult eventResult) {
                    // Only results for this device count; with a single device, its own progress
                    // is reported as the total.
                    if(deviceId == eventResult.DeviceID) {
                        eventResult.TotalProgress = eventResult.Progress;

                        GlobalEventArgs e = new GlobalEventArgs("ACCOUNT_POLLING_RESULT");
                        e.GetProperties().Add("ACCOUNT_POLLING_RESULT", eventResult);
                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_RESULT", eventResult.DeviceID, e);
                        // A device counts as done at 100 percent or as soon as a result reports
                        // failure.
                        if(eventResult.Progress == 100 || !eventResult.Result)
                            finished = true;
                    }
                };
                PollingExecutiveContext.Instance.DeviceHasRefreshed += deviceHasRefreshedHandler;

                // add cancel handler.
                bool isCanceled = false;
                IEventManager evtManager = EventManagerFactory.GetEventManager();
                GlobalEventHandler cancelHandler = delegate (object sender, GlobalEventArgs gea) {
                    isCanceled = true;
                };
                // Any cancel event raised while this call waits ends the wait; the handler does
                // not filter by device.
                evtManager.AddHandler("ACCOUNT_POLLING_CANCLE_EVENT", cancelHandler);

                Hashtable parms = new Hashtable();
                parms.Add("device-id", deviceId);
                parms.Add("properties", properties);
                // Only Job want ByVal parameter instead of ByRef parameter.
                SchedulerManagerFactory.GetSchedulerManager().ScheduleImmediateJob(String.Format(POLLING_SCHEDULE_NAME, deviceId, DateTime.Now.Ticks), typeof(AccountPollingJob), parms);

                // Blocks the calling thread with no timeout, checking both flags once a second
                // until the job finishes or a cancel arrives.
                while(true) {
                    if(isCanceled) {
                        // fire cancel event.
                        GlobalEventArgs e = new GlobalEventArgs("ACCOUNT_POLLING_DEVICE_CANCEL");
                        e.GetProperties().Add("ACCOUNT_POLLING_DEVICE_CANCEL", deviceId);
                        // Cancelling only ends the wait and announces it; the scheduled job is not
                        // deleted here.
                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_DEVICE_CANCEL", deviceId, e);
                        break;
                    }

                    if(finished) {
                        break;
                    }
                    // sleep for 
                    System.Threading.Thread.Sleep(1000);
                }

                // remove notifications.
                PollingExecutiveContext.Instance.DeviceHasRefreshed -= deviceHasRefreshedHandler;

                // remove cancel handler.
                evtManager.RemoveHandler("ACCOUNT_POLLING_CANCLE_EVENT", cancelHandler);
            }
            catch(Exception ex) {
                if(logger.IsErrorEnabled) {
                    logger.Error("AccountPolling.RefreshDeviceImmediate: Caught exception.", ex);
                }
            }
        }

        // Used by "Manage Devices" feature to refresh multiple references. 
        public static void RefreshDevices(List<String> deviceIDs, AccountPollingProperties properties) {
            // An empty list returns before any handler is registered.
            if(deviceIDs.Count == 0)
                return;

            // add cancel handler.
            bool isCanceled = false;
            // Holds per-device progress, starting at 0; the total reported to listeners is the
            // average over all requested devices, not just the running ones.
            Dictionary<string, int> progress = new Dictionary<string, int>();
            foreach(string deviceID in deviceIDs) {
                progress[deviceID] = 0;
            }

            IEventManager evtManager = EventManagerFactory.GetEventManager();
            GlobalEventHandler cancelHandler = delegate (object sender, GlobalEventArgs gea) {
                isCanceled = true;
            };
            evtManager.AddHandler("ACCOUNT_POLLING_CANCLE_EVENT", cancelHandler);

            List<string> notFinished = new List<string>(deviceIDs);

            // After a cancel, and for devices already finished, results are ignored and no event
            // is fired.
            DeviceHasRefreshedHandler deviceHasRefreshedHandler = delegate (AccountPollingResult eventResult) {
                if(!isCanceled && notFinished.Contains(eventResult.DeviceID)) {
                    progress[eventResult.DeviceID] = eventResult.Progress;
                    int total = 0;
                    foreach(KeyValuePair<string, int> entry in progress) {
                        total += entry.Value;
                    }
                    // Total is the truncated mean of per-device progress: with three devices at
                    // 100, 50 and 0 it is 150 / 3 = 50.
                    eventResult.TotalProgress = (int)((double)total / progress.Count);

                    GlobalEventArgs e = new GlobalEventArgs("ACCOUNT_POLLING_RESULT");
                    e.GetProperties().Add("ACCOUNT_POLLING_RESULT", eventResult);
                    EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_RESULT", eventResult.DeviceID, e);
                    // Removing the device from notFinished is what lets the wait loop end once
                    // every device has reached 100 or failed.
                    if(eventResult.Progress == 100 || !eventResult.Result) {
                        notFinished.Remove(eventResult.DeviceID);
                    }
                }
            };
            PollingExecutiveContext.Instance.DeviceHasRefreshed += deviceHasRefreshedHandler;
            try {
                ISchedulerManager schedulerManager = SchedulerManagerFactory.GetSchedulerManager();
                foreach(string deviceID in deviceIDs) {
                    Hashtable parms = new Hashtable();
                    parms.Add("device-id", deviceID);
                    parms.Add("properties", properties);
                    schedulerManager.ScheduleImmediateJob(String.Format(POLLING_SCHEDULE_NAME, deviceID, DateTime.Now.Ticks), typeof(AccountPollingJob), parms);
                }

                while(true) {
                    if(isCanceled) {
                        // fire cancel event.
                        foreach(string deviceID in notFinished) {
                            GlobalEventArgs e = new GlobalEventArgs("ACCOUNT_POLLING_DEVICE_CANCEL");
                            e.GetProperties().Add("ACCOUNT_POLLING_DEVICE_CANCEL", deviceID);
                            EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_DEVICE_CANCEL", deviceID, e);
                        }
                        break;
                    }

                    if(notFinished.Count == 0) {
                        break;
                    }
                    // sleep
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch(Exception ex) {
                if(logger.IsErrorEnabled) {
                    logger.Error("AccountPolling.RefreshDeviceImmediate: Caught exception.", ex);
                }
            }
            finally {
                // remove notifications.
                PollingExecutiveContext.Instance.DeviceHasRefreshed -= deviceHasRefreshedHandler;

                // remove cancel handler.
                evtManager.RemoveHandler("ACCOUNT_POLLING_CANCLE_EVENT", cancelHandler);
            }
        }

        public static void RefreshDevices() {
            // Collects devices whose MANAGE column holds 1 and refreshes only their account lists,
            // waiting until all finish or a cancel arrives.
            DataTable accountingDevices = AccountInfoMemoryDB.GetAccountingDevices();
            List<String> managedDeviceIDs = new List<string>();
            foreach(DataRow row in accountingDevices.Rows) {
                if((int)row["MANAGE"] == 1)
                    managedDeviceIDs.Add((string)row["DEVICE_ID"]);
            }
            RefreshDevices(managedDeviceIDs, AccountPollingProperties.AccountList);
        }

        // Used by details view in accounting tab.
        public static string RefreshAccount(string deviceId, string accountId) {
            return Manager.StartPollingAccount(deviceId, accountId);
        }

        // Used by batch delete accounts.
        public static void RefreshAccounts(string deviceId, List<string> accountIds) {
            Manager.StartPollingAccounts(deviceId, accountIds);
        }

        // AddSchedulePolling
        private static void AddSchedulePolling(AccountPollingRecord record) {
            // Null or disabled records are ignored, so callers need not check first.
            if(record == null)
                return;
            if(!record.Enable)
                return;
            // parameters for the job.
            Hashtable parms = new Hashtable();
            parms.Add("device-id", record.DeviceID);
            // Scheduled polls refresh all properties whatever the record's mode.
            parms.Add("properties", AccountPollingProperties.All);
            // Add triger.
            CronSchedule cronSchedule = new CronSchedule();
            // Hour and minute come from the record's Time; only Weekly and Monthly add a day
            // restriction below.
            cronSchedule.SetSelectedMinute(record.Time.Minute.ToString());
            cronSchedule.SetSelectedHour(record.Time.Hour.ToString());

            if(record.Mode == AccountPollingRecord.AccountPollingMode.Weekly) {
                // The weekday value is shifted by one, so 0 becomes 1, which Quartz reads as
                // Sunday.
                int weekday = ((int)record.Weekday) + 1; // In quartz and syman, 1 means Sunday.
                cronSchedule.SetSelectedDayOfWeek(weekday.ToString());
            }
            else if(record.Mode == AccountPollingRecord.AccountPollingMode.Monthly) {
                // In quartz, Last means last day in each month, However, 32 means in syman.
                cronSchedule.SetSelectedDayOfMonth(record.MonthDay == 32 ? "L" : record.MonthDay.ToString());
            }

            try {
                // The name carries the current tick count, so each scheduling attempt uses a new
                // name.
                SchedulerManagerFactory.GetSchedulerManager().ScheduleCronJob(String.Format(POLLING_SCHEDULE_NAME, record.DeviceID, DateTime.Now.Ticks), typeof(AccountPollingJob), parms, cronSchedule);
            }
            catch(ObjectAlreadyExistsException) {
                // this shall never happend.
                AddSchedulePolling(record);
            }
        }

        public static void HandleManagedChangedEvent(object sender, GlobalEventArgs e) {
            Hashtable ht = (Hashtable)e.GetProperties();

            bool isManaged;
            // Only events whose "Manage" value parses as a boolean ("True" or "false", any case)
            // and that name a device are handled; others are ignored.
            if(ht.Contains("Manage") && Boolean.TryParse(ht["Manage"].ToString(), out isManaged) == true) {
                if(ht.Contains("EVENT_DEVICE_MANAGE") && ht["EVENT_DEVICE_MANAGE"] != null) {
                    string deviceID = ht["EVENT_DEVICE_MANAGE"].ToString();
                    try {
                        if(isManaged) {
                            // Start(deviceID) still checks the polling record and managed flag, so
                            // managing a device with a disabled record starts nothing.
                            Start(deviceID);
                        }
                        else {
                            Stop(deviceID);
                        }
                    }
                    catch(Exception ex) {
                        if(logger.IsErrorEnabled)
                            logger.Error("AccountPolling.HandleManagedChangedEvent: Caught exception.", ex);
                    }
                }
            }
        }

        public static void DiscoveryNewDeviceEvent(object sender, GlobalEventArgs e) {
            try {
                Hashtable ht = (Hashtable)e.GetProperties();
                AccountingDevice publicProperty = new AccountingDevice();
                // Reads the device-info entry under "DeviceInfoDataNewValue", as sent by
                // UpdateDeviceListInAccounting; without one the handler returns.
                ObjectEntry DeviceInfoEntry = ht.ContainsKey("DeviceInfoDataNewValue") ? ht["DeviceInfoDataNewValue"] as ObjectEntry : null;

                if(DeviceInfoEntry == null)
                    return;

                // Creation of Account------settings in AccountInfoData-------------------------->>>
                if(DeviceInfoEntry.Properties == null || !DeviceInfoEntry.Properties.Contains("DEV_MODELNAME")) {
                    logger.InfoFormat($"AccountPolling.DiscoveryNewDeviceEvent(): Skipping device { DeviceInfoEntry.ID }. Unable to get model name [1]");
                    return;
                }
                string deviceModelName = null;
                // The base model name wins over the model name, and each is used only if its value
                // is a string.
                if(DeviceInfoEntry.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("BASE_MODEL_NAME")) && (DeviceInfoEntry.Properties[DeviceInfoDBConstant.GetPropertyName("BASE_MODEL_NAME")] is string))
                    deviceModelName = DeviceInfoEntry.Properties[DeviceInfoDBConstant.GetPropertyName("BASE_MODEL_NAME")].ToString();
                else if(DeviceInfoEntry.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("MODEL_NAME")) && (DeviceInfoEntry.Properties[DeviceInfoDBConstant.GetPropertyName("MODEL_NAME")] is string)) {
                    deviceModelName = DeviceInfoEntry.Properties[DeviceInfoDBConstant.GetPropertyName("MODEL_NAME")].ToString();
                }
                else {
                    logger.InfoFormat($"AccountPolling.DiscoveryNewDeviceEvent(): Skipping device { DeviceInfoEntry.ID }. Unable to get model name [2]");
                    return;
                }

                logger.InfoFormat($"AccountPolling.DiscoveryNewDeviceEvent(): Get AccountModel for model name { deviceModelName }");

                Account.Controllers.AccountController.ModelHandling.AccountModel model = Account.Controllers.AccountController.AccountController.GetDeviceModel(deviceModelName);
                // A device with no known account model, no account capacity or an unknown
                // generation gets neither a polling record nor an accounting entry.
                if(model == null || model.MaxAccount <= 0 || model.DeviceGeneration == Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.Unknown) {
                    logger.InfoFormat("AccountPolling.DiscoveryNewDeviceEvent(): Skipping device {0}. [model == null] is {1}, model.MaxAccount is {2}, model.DeviceGeneration is {3}.", DeviceInfoEntry.ID, model == null, model != null ? model.MaxAccount.ToString() : "N/A", model != null ? model.DeviceGeneration.ToString() : "N/A");
                    return;
                }
                // else continue...
                // Creation of Account------settings in AccountInfoData--------------------------<<<

                publicProperty.DeviceID = DeviceInfoEntry.ID;
                // An existing polling record is kept as is, so rediscovering a device does not
                // reset its schedule.
                if(publicProperty.DeviceID != null) {
                    AccountPollingRecord record = Manager.GetAccountPollingRecord(publicProperty.DeviceID);
                    if(record == null) {
                        logger.InfoFormat("AccountPolling.DiscoveryNewDeviceEvent(): Adding DefaultAccountPollingRecord for device {0}", publicProperty.DeviceID);
                        // add default account polling record to database.
                        record = Manager.GetDefaulAccountPollingRecord();
                        record.DeviceID = publicProperty.DeviceID;
                        Manager.SetAccountPollingRecord(record);
                    }
                    else {
                        logger.InfoFormat("AccountPolling.DiscoveryNewDeviceEvent(): Skip adding DefaultAccountPollingRecord, because of already existing AccountPollingRecord for device {0}", publicProperty.DeviceID);
                    }
                }

                // The accounting entry is saved only if none exists, using an object that carries
                // just the device ID.
                AccountingDevice device = AccountInfoMemoryDB.GetDeviceAccountObject(publicProperty.DeviceID, true, false);
                if(device == null)
                    AccountInfoMemoryDB.SaveDeviceAccountObject(publicProperty);
                else
                    logger.InfoFormat("AccountPolling.DiscoveryNewDeviceEvent(): Skip adding AccountingDevice, because of already existing such record for device {0}", publicProperty.DeviceID);
            }
            catch(Exception ex) {
                // Errors are logged at Debug level and the event is otherwise dropped.
                logger.Debug($"AccountPolling.DiscoveryNewDeviceEvent() Exception catch: ", ex);
            }
        }
    }
}
