/*
 * Polls one device for its accounting data and stores the result in the in-memory accounting
 * database; it also stores when that polling runs. Each poll asks DeviceConnection for read
 * access, gets an account controller, unlocks device security, reads the device accounting
 * settings and/or accounts, and relocks. SaveAccount builds one ObjectE tree: an ACC_DEVICE entry
 * with ACC_COUNTERS, ACC_RESTRICTIONS, ACC_MEDIA and ACC_MEDIA_LIST children, written in one
 * InsertUpdateAccountingEntry call. A global cancel event sets a captured local flag, which each
 * poll checks between steps. Progress and outcome go out through PollingExecutiveContext or
 * REFRESH_ACCOUNT_RESULT events. The default schedule record is kept in PropertyService, and
 * per-device records in AccountPollingConnectionDB.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Account.Services.AccountInfoPolling.Data;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceInfoPolling.DevicePolling;
using ICSharpCode.Core;
using log4net;

namespace Fenvevo.Account.Services.AccountInfoPolling
{
    /// <summary>
    /// Its only fields are constants plus the static singleton and logger. Each polling call keeps
    /// its result, cancel flag and event handlers in locals, so calls for different devices share
    /// no mutable state through this class.
    /// </summary>
    public class PollingManager
    {
        public const string EVENT_ACCOUNT_POLLING = "ACCOUNT_POLLING";
        /// <summary>
        /// Top-level PropertyService key for the Properties set that holds the default polling
        /// record. GetDefaulAccountPollingRecord and SetDefaulAccountPollingRecord both use it.
        /// </summary>
        private const string WORKSPACE_POLLING_SETTINGS = "POLLING_SETTINGS";        
        /// <summary>
        /// Key of the default record's entry inside the WORKSPACE_POLLING_SETTINGS set.
        /// </summary>
        public const string ACCOUNT_POLLING_DEFAULT = "ACCOUNT_POLLING";
        /// <summary>
        /// Serves both as the cancel event's name and as the key in its args that carries the
        /// device ID. Each cancel handler compares that ID with its own device before it reacts.
        /// </summary>
        internal const string ACCOUNT_POLLING_DEVICE_CANCEL = "ACCOUNT_POLLING_DEVICE_CANCEL";
        /// <summary>
        /// Polling identifier that DoPolling passes to Manager.Refresh when the DevicePolling flag
        /// asks for a device refresh first.
        /// </summary>
        private const string ACCOUNT_POLLING_ID = "PID_ACCOUNT";
        /// <summary>
        /// DoPolling compares these with the upper-cased DEVICE_STATUS value. Any of the three ends
        /// the poll before account access is requested.
        /// </summary>
        private const string STATUS_NOT_CONNECTED = "NOT CONNECTED";
        private const string STATUS_UPGRADING = "UPGRADING";
        private const string STATUS_CONFIGURING = "CONFIGURING";

        /// <summary>
        /// Created on first access through Instance. The constructor is private, so Instance is the
        /// only way to get the manager.
        /// </summary>
        private static PollingManager instance = null;
		private static ILog logger = LogManager.GetLogger("fenvevo.log");

        public static PollingManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new PollingManager();

                return instance;
            }
        }

        private PollingManager()
        { }
		

        /// <summary>
        /// Polls every property group. The outcome is reported through
        /// PollingExecutiveContext.Finishid inside DoPolling, not through a return value.
        /// </summary>
        internal void StartPolling(string deviceId)
        {
            StartPolling(deviceId, AccountPolling.AccountPollingProperties.All);
        }

       

        /// <summary>
        /// Discards the object that DoPolling returns. Callers learn the outcome only from the
        /// Finishid call that DoPolling makes.
        /// </summary>
        internal void StartPolling(string deviceId, AccountPolling.AccountPollingProperties properties)
        {
            DoPolling(deviceId, properties);          
        }
		
		/// <summary>
		/// Reads one account from the device and stores it in the memory DB, with no progress or
		/// result events. Returns null on success. Returns the localized UNEXPECTED_RESPONSE text
		/// when no controller is found or unlocking fails, and the exception message for any other
		/// error. A null account from the device also returns null, and nothing is stored.
		/// </summary>
		public string StartPollingAccount(string deviceID, string accountId)
		{
			string reason = null;
			
			try
            {
            	// GetController below returns null when this handle or its ConnInfo is null, which
            	// leads to the early return.
            	AccessHandle accessHandle = DeviceConnection.Instance.RequestAccess(deviceID, AccessMode.Reading);
                IAccountController controller = GetController(accessHandle);
	            if (controller == null) 
	            	return AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
            	
	            // Security must be unlocked before settings or accounts can be read. LockSecurity
	            // further down relocks it.
	            if (!Unlock(accessHandle.ConnInfo, controller))
	                return AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
	            
	            // Copy counters count as a total only when the device reports the Total balance
	            // pattern. Missing settings leave the flag false here, whereas
	            // StartPollingAccounts treats missing settings as a failure.
	            bool balancePattern = false;
                AccountsDeviceValue deviceAccount = controller.GetDeviceAccountSettings();
                if(deviceAccount != null)
                    balancePattern = (deviceAccount.BalancePattern == balancePatterns.Total);

                AccountModel model = controller.GetModelInfo();
                
	            AccountsValue accValue = controller.GetAccount(accountId);
	            if (accValue == null)
	                return reason;
	
	            // Parent entry keyed by device ID. SaveAccount hangs the account's counter and
	            // restriction rows beneath it.
	            ObjectE entry = new ObjectE(deviceID);
                SaveAccount(entry, accValue, balancePattern, model);
                // The device is relocked before the DB write. A relock error is swallowed, so the
                // data already read is still stored.
                try
                {
                    controller.LockSecurity();
                }
                catch
                {
                }
                AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceID, entry, true);
			}
			catch(Exception e)
			{
				AccountPolling.logger.Error("PollingManager.StartPollingAccount().", e);
				reason = e.Message;
			}
			
			
			return reason;
		}
		
		/// <summary>
		/// Polls a chosen list of accounts on one device and stores all of them in a single DB
		/// write. Each account's outcome is published as a REFRESH_ACCOUNT_RESULT event as soon as
		/// it is handled. An overall result is published under the same event name only when the
		/// whole call fails.
		/// </summary>
		public void StartPollingAccounts(string deviceID, List<string> accountIds)
		{
            Api.AccountPollingResult pollingResult;
            IEventManager eventManager;
            GlobalEventHandler cancelEventHandler;
			AccountUtilites.Logger.Debug("StartPollingAccounts(): Account polling started: device ID = " + deviceID);

            pollingResult = new Fenvevo.Account.Services.AccountInfoPolling.Api.AccountPollingResult();
            pollingResult.DeviceID = deviceID;
            pollingResult.Result = true;

            bool isCanceled = false;

            eventManager = EventManagerFactory.GetEventManager();
            // The closure sets the captured isCanceled local when a cancel event names this
            // device. The method checks the flag between steps and returns early, which also skips
            // the DB write.
            cancelEventHandler = delegate(object sender, GlobalEventArgs gea)
            {
                string cancelDeviceID = gea[ACCOUNT_POLLING_DEVICE_CANCEL] as string;
                if (cancelDeviceID != null && cancelDeviceID.Equals(deviceID))
                {
                    isCanceled = true;
                }
            };

            // Subscribed before the device is contacted, so a cancel sent during connection is
            // seen. The outer finally removes it on every path.
            eventManager.AddHandler(ACCOUNT_POLLING_DEVICE_CANCEL, cancelEventHandler);

			try
            {
            	AccessHandle accessHandle = DeviceConnection.Instance.RequestAccess(deviceID, AccessMode.Reading);
            	IAccountController controller = GetController(accessHandle);
	            if (isCanceled)
	                return;

	            if (controller == null)
	            {
	            	if (AccountPolling.logger.IsErrorEnabled)
	                    AccountPolling.logger.Error("PollingManager.StartPollingAccounts(). Cannot get account controller.");

	                // Failure paths set Result to false. The outer finally then fires the overall
	                // REFRESH_ACCOUNT_RESULT event carrying this reason.
	                pollingResult.Result = false;
	                pollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
	                return;
	            }
            	if (isCanceled)
	                return;

	            if (!Unlock(accessHandle.ConnInfo, controller))
	            {
	                if (AccountPolling.logger.IsErrorEnabled)
	                    AccountPolling.logger.Error("PollingManager.StartPollingAccounts(). Cannot get account controller.");

	                pollingResult.Result = false;
	                pollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
	                return;
	            }	
	            if (isCanceled)
	                return;

	            bool balancePattern = false;
                // Unlike StartPollingAccount, null settings throw here. The outer catch turns that
                // into a failure of the whole call with the generic reason.
                AccountsDeviceValue deviceAccount = controller.GetDeviceAccountSettings();
                if (deviceAccount != null)
                    balancePattern = (deviceAccount.BalancePattern == balancePatterns.Total);
                else
                    throw new Exception("UNEXPECTED_RESPONSE");
                
	            AccountModel model = controller.GetModelInfo();

	            // Every requested account is collected under this one entry and written together
	            // after the loop.
	            ObjectE entry = new ObjectE(deviceID);

	            AccountsValue accValue = null;
                Api.AccountPollingResult accountResullt = null;
	            foreach (string id in accountIds)
	            {
	            	
                    // Each account has its own try, so a failed read is reported for that ID only
                    // and the loop moves on to the next.
                    try
                    {
                        if (isCanceled)
                            return;

                        accountResullt = new Fenvevo.Account.Services.AccountInfoPolling.Api.AccountPollingResult();
                        accountResullt.DeviceID = deviceID;
                        accountResullt.AccountID = id;
                        accountResullt.Result = true;
                        
                        accValue = controller.GetAccount(id);
                        
                        // A null account is turned into an exception, so it is reported through
                        // the same catch as any other per-account failure.
                        if (accValue == null)
                            throw new Exception("UNEXPECTED_RESPONSE");

                        SaveAccount(entry, accValue, balancePattern, model);
                    }
                    catch (Exception e)
                    {
                        AccountPolling.logger.Error("PollingManager.StartPollingAccounts().", e);

                        accountResullt.Result = false;
                        // An AccountControllerException message is used as a localization key. Any
                        // other error gets the generic UNEXPECTED_RESPONSE text.
                        if(e is Account.Controllers.AccountController.Exceptions.AccountControllerException)
                            accountResullt.Reason = AccountUtilites.GetLocalized(e.Message);
                        else
                            accountResullt.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");

                        AccountUtilites.Logger.DebugFormat("StartPollingAccounts(): Can't get account {0} for deviceID {1}:", 
                            id, deviceID);
                    }
                    finally
                    {
                        // Fired in finally, so each handled ID produces a per-account result event
                        // whether it succeeded or failed.
                        GlobalEventArgs accResultEvArgs = new GlobalEventArgs("REFRESH_ACCOUNT_RESULT");
                        accResultEvArgs["REFRESH_ACCOUNT_RESULT"] = accountResullt;
                        EventManagerFactory.GetEventManager().FireEvent("REFRESH_ACCOUNT_RESULT", 
                            this, accResultEvArgs);
                    }
	            }

	            try
	            {
	                controller.LockSecurity();
	            }
	            catch
	            {
	            }
	            // Nothing is written after a cancel or when no account added a row, for example
	            // when every GetAccount call failed.
	            if (!isCanceled && entry.InnerObjects != null && entry.InnerObjects.Count > 0)
	            	AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceID, entry, true);	
			}
			catch(Exception e)
			{
                pollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                // Timeouts and connection failures are flagged with IsTimeout and get the
                // localized not-connected status text in place of the generic reason.
                if (e is DeviceControllerTimeoutException || e is ConnectException)
                {
                    pollingResult.IsTimeout = true;

                    pollingResult.Reason = string.Format(AccountUtilites.GetLocalized("deviceStatusError"), AccountUtilites.GetLocalized("Not Connected"));
                }
                
				pollingResult.Result = false;
                if (AccountPolling.logger.IsErrorEnabled)
                    AccountPolling.logger.Error("PollingManager.StartPollingAccounts().", e);
                
                return;
			}
            finally
            {
                // Removing the cancel handler here on every path keeps the closure from staying
                // registered after the call ends.
                eventManager.RemoveHandler(ACCOUNT_POLLING_DEVICE_CANCEL, cancelEventHandler);

                // A successful run only sets Progress to 100 and fires no overall event. Listeners
                // see its success only through the per-account events.
                if (pollingResult.Result)
                    pollingResult.Progress = 100;
                else
                {
                    GlobalEventArgs gea = new GlobalEventArgs("REFRESH_ACCOUNT_RESULT");
                    gea["REFRESH_ACCOUNT_RESULT"] = pollingResult;
                    EventManagerFactory.GetEventManager().FireEvent("REFRESH_ACCOUNT_RESULT", this, gea);
                }
            }
		}
		

          

        /// <summary>
        /// Rebuilds the default polling record from PropertyService. Each field is read in its own
        /// try, so a bad stored value leaves only that field at the record's own default. A missing
        /// settings set or entry returns a fresh record. The defaults passed to Get are Mode 0,
        /// MonthDay 1, Weekday 0, Enable true and WarningLevel 1.
        /// </summary>
        public AccountPollingRecord GetDefaulAccountPollingRecord()
        {
            AccountPollingRecord record = new AccountPollingRecord();

            try
            {
                Properties set = PropertyService.Get<Properties>(WORKSPACE_POLLING_SETTINGS, null);

                if (set == null)
                    return new AccountPollingRecord();

                Properties item = set.Get<Properties>(ACCOUNT_POLLING_DEFAULT, null);

                if (item == null)
                    return new AccountPollingRecord();
                try
                {
                    // Stored as an int and cast back to the enum. A C# enum cast does not throw,
                    // so an int outside the named values is still accepted.
                    record.Mode = (AccountPollingRecord.AccountPollingMode)item.Get<int>("Mode", 0);
                }
                catch
                {
                }
                try
                {
                    record.MonthDay = item.Get<int>("MonthDay", 1);
                }
                catch
                {
                }
                try
                {
                    record.Weekday = (AccountPollingRecord.Weekdays)item.Get<int>("Weekday", 0);
                }
                catch
                {
                }
                try
                {
                    // Time is stored as DateTime ticks, matching the Ticks value that
                    // SetDefaulAccountPollingRecord writes. The fallback is a fixed tick value.
                    record.Time = new DateTime(item.Get<long>("Time", new DateTime(2000, 1, 1, 0, 0, 0).Ticks));
                }
                catch
                {
                }
                try
                {
                    record.Enable = item.Get<bool>("Enable", true);
                }
                catch
                {
                }
                try
                {
                    record.WarningLevel = (AccountPollingRecord.WarningLevels)item.Get<int>("WarningLevel", 1);
                }
                catch
                {
                }
            }
            catch (Exception exception)
            {
                logger.Error("AccountPollingManager.GetDefaulAccountPollingRecord.Exception.Message: " + exception.Message);
                logger.Error("AccountPollingManager.GetDefaulAccountPollingRecord.Exception.StackTrace: " + exception.StackTrace);
            }

            return record;
        }

        /// <summary>
        /// Writes the default record under the same keys that GetDefaulAccountPollingRecord reads,
        /// with enums stored as ints and Time as ticks. A null record is ignored. Errors are
        /// logged, not thrown.
        /// </summary>
        public void SetDefaulAccountPollingRecord(AccountPollingRecord record)
        {
            try
            {
                if (record == null)
                    return;

                // Get receives a new Properties as its default, so the first save creates the set
                // and the entry.
                Properties set = PropertyService.Get(WORKSPACE_POLLING_SETTINGS, new Properties());

                if (set == null)
                    set = new Properties();

                Properties item = set.Get(ACCOUNT_POLLING_DEFAULT, new Properties());

                if (item == null)
                    item = new Properties();

                item.Set("Mode", (int)record.Mode);
                item.Set("MonthDay", record.MonthDay);
                item.Set("Weekday", (int)record.Weekday);
                item.Set("Time", record.Time.Ticks);
                item.Set("Enable", record.Enable);
                item.Set("WarningLevel", (int)record.WarningLevel);

                // Both Set calls are needed: the item is put into the set, then the set is stored
                // under the workspace key.
                set.Set(ACCOUNT_POLLING_DEFAULT, item);
                PropertyService.Set(WORKSPACE_POLLING_SETTINGS, set);
            }
            catch (Exception exception)
            {
                logger.Error("AccountPollingManager.SetDefaulAccountPollingRecord.Exception.Message: " + exception.Message);
                logger.Error("AccountPollingManager.SetDefaulAccountPollingRecord.Exception.StackTrace: " + exception.StackTrace);
            }
        }

        /// <summary>
        /// Stores a per-device record, then updates the schedule. If the store call throws, the
        /// schedule is not touched.
        /// </summary>
        public void SetAccountPollingRecord(AccountPollingRecord record)
        {
            AccountPollingConnectionDB.SetPollingReccord(record);
			AccountPolling.UpdateSchedule(record);
        }

        /// <summary>
        /// Per-device records live in AccountPollingConnectionDB, apart from the default record
        /// kept in PropertyService.
        /// </summary>
        public AccountPollingRecord GetAccountPollingRecord(string deviceID)
        {
            return AccountPollingConnectionDB.GetPollingRecord(deviceID);
        }

        public List<AccountPollingRecord> GetAccountPollingRecords()
        {
            return AccountPollingConnectionDB.GetPollingRecords();
        }

        public void DeleteAccountPollingRecord(string deviceID)
        {
            AccountPollingConnectionDB.DeletePollingReccord(deviceID);
        }


        /// <summary>
        /// Full poll of one device, driven by the properties flags. It can refresh the device and
        /// check its status, then read the device accounting settings and/or the full account list
        /// into one entry that is written once. Returns null on success, on cancel or on a bad
        /// device status, and otherwise a reason or error text. Every path through the main try
        /// ends in a single Finishid call from its finally.
        /// </summary>
        private object DoPolling(string deviceID, AccountPolling.AccountPollingProperties properties)
        {
            AccountPollingResult pollingResult;

            AccountUtilites.Logger.Debug("DoPolling(): Account polling started: device ID = " + deviceID);

            pollingResult = new Fenvevo.Account.Services.AccountInfoPolling.Api.AccountPollingResult();
            pollingResult.DeviceID = deviceID;
            pollingResult.Result = true;

            AccessHandle accessHandle = null;

            bool isCanceled = false;

            IEventManager eventManager = EventManagerFactory.GetEventManager();

            // Besides setting the flag, this handler broadcasts the cancel again as
            // ACCOUNT_CONTROLLER_CANCLE_EVENT, with the device ID under device_id, for that
            // event's listeners.
            GlobalEventHandler cancelEventHandler =
                delegate(object sender, GlobalEventArgs gea)
                {
                    string cancelDeviceID = gea[ACCOUNT_POLLING_DEVICE_CANCEL] as string;
                    if (cancelDeviceID != null && cancelDeviceID.Equals(deviceID))
                    {
                        isCanceled = true;

                        AccountUtilites.Logger.Debug("DoPolling(): Polling has canceled. Device ID: " + deviceID);

                        GlobalEventArgs cancelEvArgs = new GlobalEventArgs("ACCOUNT_CONTROLLER_CANCLE_EVENT");
                        cancelEvArgs["device_id"] = deviceID;

                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_CANCLE_EVENT", 
                            this, cancelEvArgs);
                    }
                };

            eventManager.AddHandler(ACCOUNT_POLLING_DEVICE_CANCEL, cancelEventHandler);

            // DevicePolling flag: refresh the device info first, and stop if the device is not
            // ready.
            if ((properties & AccountPolling.AccountPollingProperties.DevicePolling) != AccountPolling.AccountPollingProperties.None)
            {
                try
                {
                    // Refreshes the device info before its status is read from DeviceInfoMemoryDB.
                    Manager.Refresh(deviceID, ACCOUNT_POLLING_ID);

                    //Status handling
                    string deviceStatus = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID,
                        "DEVICE_STATUS").ToString();

                    // The status is compared after upper-casing, so a stored value of Upgrading
                    // matches STATUS_UPGRADING and fails the poll with that status in the reason.
                    // Only NOT CONNECTED also sets IsTimeout.
                    if (deviceStatus.ToUpper() == STATUS_NOT_CONNECTED ||
                        deviceStatus.ToUpper() == STATUS_UPGRADING ||
                        deviceStatus.ToUpper() == STATUS_CONFIGURING)
                    {
                        pollingResult.Result = false;
                        pollingResult.Reason = string.Format(AccountUtilites.GetLocalized("deviceStatusError"),
                            AccountUtilites.GetLocalized(deviceStatus));

                        if (deviceStatus.ToUpper() == STATUS_NOT_CONNECTED) pollingResult.IsTimeout = true;
                    }
                }
                catch (Exception e)
                {
                    // Any error in the refresh or the status read fails the poll with
                    // UNEXPECTED_RESPONSE, for example a null DEVICE_STATUS value that makes
                    // ToString throw.
                    logger.Debug("AccountInfoPolling.PollingManager.DoPolling(" + deviceID + ", PID_ACCOUNT): Exception caught.", e);
                    pollingResult.Result = false;
                    pollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                }

                // This block lies outside the try/finally below, so it must remove the handler and
                // call Finishid itself before returning.
                if (!pollingResult.Result)
                {
                    eventManager.RemoveHandler(ACCOUNT_POLLING_DEVICE_CANCEL, cancelEventHandler);
                    PollingExecutiveContext.Instance.Finishid(pollingResult, properties);
                    return null;
                }
            }

            try
            {
                // With neither AccountList nor DeviceAccountingSettings set there is nothing to
                // read. The return still passes through finally, so Finishid reports success with
                // Progress 100.
                if ((properties & AccountPolling.AccountPollingProperties.AccountList) == AccountPolling.AccountPollingProperties.None &&
                    (properties & AccountPolling.AccountPollingProperties.DeviceAccountingSettings) == AccountPolling.AccountPollingProperties.None)
                    return null;

                accessHandle = DeviceConnection.Instance.RequestAccess(deviceID, AccessMode.Reading);

                AccountUtilites.Logger.Debug("DoPolling(): accessHandle.ConnInfo = " + LogProtector.Protect(accessHandle.ConnInfo.ToString()));

                // Logs in with the stored credentials at User level on both levels. A non-null
                // reason means the login failed, and that reason is both reported and returned.
                string reason = LoginWithoutAuthDialog(deviceID, LoginController.LoginLevel.User,
                    LoginController.LoginLevel.User);

                if (reason != null)
                {
                    pollingResult.Result = false;
                    pollingResult.Reason = reason;
                    if (AccountPolling.logger.IsErrorEnabled)
                        AccountPolling.logger.Error("PollingManager.DoPolling().AuthenticationError");

                    return reason;
                }

                IAccountController controller = GetController(accessHandle);
                if (isCanceled)
                    return null;

                if (controller != null)
                {
                    if (isCanceled)
                        return null;

                    if (Unlock(accessHandle.ConnInfo, controller))
                    {
                        AccountModel model = controller.GetModelInfo();
                        bool balancePattern = false;
                        ObjectE entry = null;
                        entry = new ObjectE(deviceID);

                        try
                        {
                            if (isCanceled)
                                return null;

                            ObjectE objectETemp = null;

                            // True only for a WC3-generation MFP. It changes how LIMIT_REPORT and
                            // JOB_ERROR are mapped below. SaveAccount works out its own flag from
                            // the generation alone.
                            bool japanMetric = (model.DeviceGeneration == AccountModel.DeviceGenerations.WC3 && model.IsMFP) ? true : false;

                            // The settings are read even when only the account list was requested,
                            // because their BalancePattern feeds SaveAccount.
                            AccountsDeviceValue deviceAccount = controller.GetDeviceAccountSettings();
                            if(deviceAccount == null)
                                throw new Exception("UNEXPECTED_RESPONSE");

                            balancePattern = (deviceAccount.BalancePattern == balancePatterns.Total);

                            // Settings rows are added only when DeviceAccountingSettings is
                            // requested. Any error inside is rethrown as UNEXPECTED_RESPONSE to
                            // the enclosing catch.
                            if ((properties & AccountPolling.AccountPollingProperties.DeviceAccountingSettings) != AccountPolling.AccountPollingProperties.None)
                            {
                                try
                                {
                                    logger.DebugFormat("AccountInfoPolling.PollingManager.DoPolling. Start save device accounting settings for {0} to database.",
                                        accessHandle.ConnInfo.ModelName);
                                    AccountUtilites.AddLogForAccountsDeviceValue(deviceAccount);
                                    entry.Properties.Add("NUMBER_ACCOUNTS", deviceAccount.AccountsNum);
                                    entry.Properties.Add("LIMIT_COUNTER_UNIT", deviceAccount.CountLimit_Base);
                                    entry.Properties.Add("LIMITCOUNTER_MAX", deviceAccount.CountLimit_Max);
                                    entry.Properties.Add("ACCOUNT_MODE_MAIN", (int)deviceAccount.AccountModeMain);
                                    entry.Properties.Add("ACCOUNT_MODE", (int)deviceAccount.AccountMode);
                                    // Splits the combined error-report setting into two 0/1
                                    // columns. The mixed cases depend on japanMetric:
                                    // Illegal_ON_Exceed_OFF gives LIMIT_REPORT 1 when it is true
                                    // and 0 when it is false, and Illegal_OFF_Exceed_ON gives the
                                    // reverse. An unknown value stores -1 in both columns.
                                    switch (deviceAccount.ErrorReport)
                                    {
                                        case Account.Controllers.AccountController.ValueObjects.errorReports.Illegal_OFF_Exceed_OFF:
                                            entry.Properties.Add("ERROR_REPORT", 0);
                                            entry.Properties.Add("LIMIT_REPORT", 0);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorReports.Illegal_ON_Exceed_OFF:
                                            entry.Properties.Add("ERROR_REPORT", 1);
                                            entry.Properties.Add("LIMIT_REPORT", japanMetric ? 1 : 0);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorReports.Illegal_OFF_Exceed_ON:
                                            entry.Properties.Add("ERROR_REPORT", 0);
                                            entry.Properties.Add("LIMIT_REPORT", japanMetric ? 0 : 1);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorReports.Illegal_ON_Exceed_ON:
                                            entry.Properties.Add("ERROR_REPORT", 1);
                                            entry.Properties.Add("LIMIT_REPORT", 1);
                                            break;
                                        default:
                                            entry.Properties.Add("LIMIT_REPORT", -1);
                                            entry.Properties.Add("ERROR_REPORT", -1);
                                            break;
                                    }

                                    // JOB_LIMMIT holds the exceed behaviour: 0 for Exceeded_OFF
                                    // and MFPAlert, 1 for Subsequently, 2 for Immediately.
                                    // JOB_ERROR is 1 in the Illegal_ON cases and, in the
                                    // Illegal_OFF cases, 1 only when japanMetric is true. An
                                    // unknown value stores -1 in both columns.
                                    switch (deviceAccount.ErrorCancel)
                                    {
                                        case Account.Controllers.AccountController.ValueObjects.errorCancels.Illegal_OFF_Exceeded_OFF:
                                            entry.Properties.Add("JOB_ERROR", japanMetric ? 1 : 0);
                                            entry.Properties.Add("JOB_LIMMIT", 0);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert:
                                            entry.Properties.Add("JOB_ERROR", 1);
                                            entry.Properties.Add("JOB_LIMMIT", 0);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorCancels.Illegal_OFF_Exceeded_Subsequently:
                                            entry.Properties.Add("JOB_ERROR", japanMetric ? 1 : 0);
                                            entry.Properties.Add("JOB_LIMMIT", 1);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorCancels.Illegal_ON_Exceeded_Subsequently:
                                            entry.Properties.Add("JOB_ERROR", 1);
                                            entry.Properties.Add("JOB_LIMMIT", 1);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorCancels.Illegal_OFF_Exceeded_Immediately:
                                            entry.Properties.Add("JOB_ERROR", japanMetric ? 1 : 0);
                                            entry.Properties.Add("JOB_LIMMIT", 2);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorCancels.Illegal_ON_Exceeded_Immediately:
                                            entry.Properties.Add("JOB_ERROR", 1);
                                            entry.Properties.Add("JOB_LIMMIT", 2);
                                            break;
                                        default:
                                            entry.Properties.Add("JOB_ERROR", -1);
                                            entry.Properties.Add("JOB_LIMMIT", -1);
                                            break;
                                    }
                                    entry.Properties.Add("PRINT_PERMITTION", (int)deviceAccount.PrintPermittion);
                                    entry.Properties.Add("COPY_COUNTER", (int)deviceAccount.BalancePattern);

                                    // Pairs MediaSize[i] with MediaType[i] into ACC_MEDIA rows
                                    // with one-based media IDs. The loop stops at the first null
                                    // size, and MediaType must be at least as long as the sizes
                                    // read. For example, sizes [A4, Letter, null] give media IDs 1
                                    // and 2.
                                    if (deviceAccount.MediaSize != null && deviceAccount.MediaType != null)
                                    {
                                        for (int i = 0; i < deviceAccount.MediaSize.Count; i++)
                                        {
                                            if (deviceAccount.MediaSize[i] == null)
                                                break;

                                            objectETemp = new ObjectE(deviceID, (i+1).ToString());

                                            objectETemp.Properties.Add("MEDIA_ID", (i+1).ToString());
                                            string size = deviceAccount.MediaSize[i];
                                            objectETemp.Properties.Add("PAPER_SIZE", size);
                                            string type = deviceAccount.MediaType[i];
                                            objectETemp.Properties.Add("MEDIA_TYPE", type);


                                            objectETemp.TableName = "ACC_MEDIA";

                                            entry.InnerObjects.Add(objectETemp);
                                        }
                                    }
                                    // Clears the device's stored media list now. The new
                                    // ACC_MEDIA_LIST rows are written only by the insert at the
                                    // end of the poll.
                                    AccountInfoMemoryDB.DeleteDeviceMediaList(deviceID);
                                    if (deviceAccount.MediaSizeList != null)
                                    {
                                        // Size names get IDs counting up from 100, so the third
                                        // name gets 102. The same number is both part of the row
                                        // key and its MEDIA_TYPE value.
                                        for (int i = 0; i < deviceAccount.MediaSizeList.Count; i++)
                                        {
                                            objectETemp = new ObjectE(deviceID, (100 + i), deviceAccount.MediaSizeList[i]);

                                            objectETemp.Properties.Add("MEDIA_TYPE", (100 + i));
                                            objectETemp.Properties.Add("MEDIA_NAME", deviceAccount.MediaSizeList[i]);

                                            objectETemp.TableName = "ACC_MEDIA_LIST";

                                            entry.InnerObjects.Add(objectETemp);
                                        }
                                    }
                                    // Type names get IDs counting up from 200. When Japan_Metric
                                    // is set, entries named ROUGH in any case are skipped and the
                                    // later IDs close the gap: [Plain, Rough, Thick] yields Plain
                                    // 200 and Thick 201.
                                    if (deviceAccount.MediaTypeList != null)
                                    {
                                        int difMediaTypes = 0;
                                        for (int i = 0; i < deviceAccount.MediaTypeList.Count; i++)
                                        {
                                            if (deviceAccount.MediaTypeList[i].ToUpper() == "ROUGH" && deviceAccount.Japan_Metric)
                                            {
                                                difMediaTypes = difMediaTypes + 1;
                                                continue;
                                            }

                                            objectETemp = new ObjectE(deviceID, (200 + i - difMediaTypes), deviceAccount.MediaTypeList[i]);

                                            objectETemp.Properties.Add("MEDIA_TYPE", (200 + i - difMediaTypes));
                                            objectETemp.Properties.Add("MEDIA_NAME", deviceAccount.MediaTypeList[i]);

                                            objectETemp.TableName = "ACC_MEDIA_LIST";

                                            entry.InnerObjects.Add(objectETemp);
                                        }
                                    }
                                    entry.TableName = "ACC_DEVICE";
                                    
                                    logger.DebugFormat("AccountInfoPolling.PollingManager.DoPolling. End save device accounting settings for {0} to database.",
                                        accessHandle.ConnInfo.ModelName);
                                }
                                catch(Exception e)
                                {
                                    if (AccountPolling.logger.IsErrorEnabled)
                                        AccountPolling.logger.Error("PollingManager.DoPolling().", e);

                                    throw new Exception("UNEXPECTED_RESPONSE");
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // A settings failure marks the poll failed but does not return. The
                            // account list is still read and the device relocked, but the final
                            // write is skipped.
                            AccountPolling.logger.Error("PollingManager.DoPolling().", e);

                            pollingResult.Result = false;
                            pollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                        }

                        try
                        {
                            
                            if (isCanceled)
                                return null;

                            if ((properties & AccountPolling.AccountPollingProperties.AccountList) != AccountPolling.AccountPollingProperties.None)
                            {
                                // The +1 keeps the divisor above zero for a device with no
                                // accounts. For example, 49 accounts give a total of 50, and after
                                // batches of 20 and 5 accounts progress is 50. The handler caps
                                // progress at 99; only the finally block sets 100, and only on
                                // success.
                                int totalAccountsCount = controller.GetAccountCount()+1;
                                int returnedAccountCount = 0;
                                
                                //This handler will be subscribed AccountController.GetAccountList() execution only
                                GlobalEventHandler handler =
                                    delegate(object senderE, GlobalEventArgs e)
                                    {
                                        AccountsControllerResult data = e["ACCOUNT_CONTROLLER_RESULT"] as AccountsControllerResult;
                                        if (data != null && !isCanceled)
                                        {
                                            if (data.DeviceID.Equals(deviceID))
                                            {
                                                returnedAccountCount += data.Count;
                                                int perc = (int)((double)returnedAccountCount / (double)totalAccountsCount * 100);
                                                if (perc >= 100) perc = 99;
                                                pollingResult.Progress = perc;
                                                
                                                PollingExecutiveContext.Instance.FireProgressEvent(pollingResult);
                                            }
                                        }


                                    };
                                AccountsListValue list = null;
                                eventManager.AddHandler("ACCOUNT_CONTROLLER_RESULT", handler);
                                // The finally removes the progress handler even when
                                // GetAccountList throws.
                                try
                                {
                                    list = controller.GetAccountList();
                                }
                                finally
                                {
                                    eventManager.RemoveHandler("ACCOUNT_CONTROLLER_RESULT", handler);
                                }
                                if (list == null) throw new Exception("UNEXPECTED_RESPONSE");
                                if (isCanceled)
                                    return null;
                                // The accounts currently stored for the device, used to delete
                                // those the device no longer reports.
                                AccountingDevice deviceAcc = AccountInfoMemoryDB.GetDeviceAccountObject(deviceID, false, false);
                                List<Account.Data.AccountInfoData.Account> accounts = deviceAcc.AccountsCounters;
                                AccountUtilites.Logger.Debug("DoPolling(): Point ｹ0 before write to DB. isCanceled: " + Convert.ToString(isCanceled));
                                // Pauses one second, then checks the cancel flag again. A cancel
                                // that arrives during the pause stops the poll before any account
                                // is deleted.
                                Thread.Sleep(1000);
                                AccountUtilites.Logger.Debug("DoPolling(): Point ｹ1 before write to DB. isCanceled: " + Convert.ToString(isCanceled));
                                if (isCanceled)
                                    return null;

                                // Deletion takes effect in the DB at once. The refreshed accounts
                                // are only collected into entry and written at the end.
                                DeleteAccounts(deviceID, list, accounts);

                                foreach (AccountsValue value in list)
                                {
                                    if (isCanceled)
                                        return null;
                                    SaveAccount(entry, value, balancePattern, model);
                                }
                            }
                        }
                        catch (Exception e)
                        {
							AccountPolling.logger.Error("PollingManager.DoPolling().", e);

							pollingResult.Result = false;
                            if(e is Account.Controllers.AccountController.Exceptions.AccountControllerException)
                                pollingResult.Reason = AccountUtilites.GetLocalized(e.Message);
                            else
                                pollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                        }
                        finally
                        {
                            // Runs in finally, so the device is relocked on every path after a
                            // successful Unlock, including the early cancel returns. A relock
                            // error is ignored.
                            try
                            {
                                controller.LockSecurity();
                            }
                            catch
                            {
                            }
                        }

                        AccountUtilites.Logger.Debug("DoPolling(): Point ｹ2 before write to DB. isCanceled: " + Convert.ToString(isCanceled));
                        DateTime time_1 = DateTime.Now;
                        // Writes only when the poll was not cancelled and every step succeeded. A
                        // failure in the settings step alone also blocks the write of accounts
                        // read afterwards.
                        if (!isCanceled && pollingResult.Result)
                            AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceID, entry, true);
                        
                        // Turns the tick difference into a DateTime only to log minutes, seconds
                        // and milliseconds. For example, 1.5 seconds logs 0:1:500.
                        DateTime time_2 = new DateTime((DateTime.Now.Ticks - time_1.Ticks));
                        logger.Debug(string.Format("PollingManager.DoPolling: Save to DB time {0}:{1}:{2}", 
                            time_2.Minute, time_2.Second, time_2.Millisecond));
                    }
                    else
                    {
					    if (AccountPolling.logger.IsErrorEnabled)
                            AccountPolling.logger.Error("PollingManager.DoPolling(). Cannot Unlock account table.");
                        
                        pollingResult.Result = false;
                        pollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                        // An unlock failure returns this fixed diagnostic text, while the result
                        // passed to Finishid carries the localized UNEXPECTED_RESPONSE reason.
                        return "PollingManager.HandleThreadPoolCallback(). Cannot Unlock account table.";
                    }
                }
                else
                {
                	if (AccountPolling.logger.IsErrorEnabled)
                        AccountPolling.logger.Error("PollingManager.DoPolling(). Cannot get account controller.");

                    pollingResult.Result = false;
                    pollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                    return "PollingManager.DoPolling(). Cannot get account controller.";
                }
            }
            catch (Exception e)
            {
                pollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                // Uses the same timeout mapping as StartPollingAccounts. DoPolling returns the raw
                // exception message, not the localized reason.
                if (e is DeviceControllerTimeoutException || e is ConnectException)
                {
                    pollingResult.IsTimeout = true;

                    pollingResult.Reason = string.Format(AccountUtilites.GetLocalized("deviceStatusError"), AccountUtilites.GetLocalized("Not Connected"));
                }
                
                pollingResult.Result = false;
                if (AccountPolling.logger.IsErrorEnabled)
                    AccountPolling.logger.Error("PollingManager.DoPolling().", e);

                return e.Message;
            }
            finally
            {
                // Runs for every return inside the try, cancel returns included, so Finishid is
                // reported exactly once. After a cancel, Result is still true, so Progress becomes
                // 100.
                eventManager.RemoveHandler(ACCOUNT_POLLING_DEVICE_CANCEL, cancelEventHandler);

                if (pollingResult.Result)
                    pollingResult.Progress = 100;
				
                PollingExecutiveContext.Instance.Finishid(pollingResult, properties);
            }
            
            return null;
        }
        
	       /// <summary>
	       /// Grades one counter against its balance: 4 when the counter has reached the balance, 2
	       /// when it has reached the warning fraction, 1 below that, and 0 when the restriction is
	       /// not CounterLimit. For example, with a balance of 1000 and warningLevel 0.8, a counter
	       /// of 1000 gives 4, 850 gives 2 and 500 gives 1. With warningLevel 1.0 the value 2
	       /// cannot occur, since its test then equals the first.
	       /// </summary>
	       private int GetCounterStatus(int counter, int counterLimit, balanceLimits restriction, decimal warningLevel)
        {
            if (restriction == balanceLimits.CounterLimit)
            {
                if (counter >= counterLimit)
                    return 4;
                else if (counter >= (counterLimit * warningLevel))
                    return 2;
                else
                    return 1;
            }
            else
                return 0;
        }
        
        /// <summary>
        /// Combines the grades of eleven counters with bitwise OR, so the result keeps every grade
        /// met; one counter at 4 and another at 2 give 6. The warning fraction comes from the
        /// default record, read from PropertyService on each call. The status stays 0 unless both
        /// BalItemValue and BalLimitValue are present.
        /// </summary>
        public int GetAccountStatus(string deviceID, Account.Controllers.AccountController.ValueObjects.AccountsValue account)
		{
            int status = 0;

            AccountPollingRecord record = GetDefaulAccountPollingRecord();

            decimal warningLevel = 1.0M;

            // Only Warm60 and Warm80 set a fraction. Any other level keeps 1.0 and is logged.
            if (record.WarningLevel == AccountPollingRecord.WarningLevels.Warm60)
                warningLevel = 0.6M;
            else if (record.WarningLevel == AccountPollingRecord.WarningLevels.Warm80)
                warningLevel = 0.8M;
            else
                logger.Debug("AccountInfoPolling.PollingManager.UpdateAccountStatus  (1)  Incorrect Warning Level for device deviceID = " + deviceID);

            AccountsBalanceItemValue items = account.BalItemValue;
            AccountsBalanceLimitValue limits = account.BalLimitValue;

            if (items != null)
            {
                if (limits != null)
                {
                    status = status | GetCounterStatus(account.Count_PrinterTotal, items.BalItem_PrinterTotal, limits.BalLim_PrinterTotal, warningLevel);
                    status = status | GetCounterStatus(account.Count_TotalPrint, items.BalItem_TotalPrint, limits.BalLim_TotalPrint, warningLevel);
                    status = status | GetCounterStatus(account.Count_PrinterFullColor, items.BalItem_PrinterColor, limits.BalLim_PrinterFullColor, warningLevel);
                    status = status | GetCounterStatus(account.Count_TotalFullColorPrint, items.BalItem_TotalFullColorPrint, limits.BalLim_TotalFullColorPrint, warningLevel);
                    status = status | GetCounterStatus(account.Count_TotalMonoColorPrint, items.BalItem_TotalMonoColorPrint, limits.BalLim_TotalMonoColorPrint, warningLevel);
                    status = status | GetCounterStatus(account.Count_CopyTotal, items.BalItem_CopyTotal, limits.BalLim_CopyTotal, warningLevel);
                    status = status | GetCounterStatus(account.Count_CopyFullColor, items.BalItem_CopyFullColor, limits.BalLim_CopyFullColor, warningLevel);
                    status = status | GetCounterStatus(account.Count_CopyMonoColor, items.BalItem_CopyMonoColor, limits.BalLim_CopyMonoColor, warningLevel);
                    status = status | GetCounterStatus(account.Count_ScanTotal, items.BalItem_ScanTotal, limits.BalLim_ScanTotal, warningLevel);
                    status = status | GetCounterStatus(account.Count_ScanOther, items.BalItem_ScanOther, limits.BalLim_ScanOther, warningLevel);
                    status = status | GetCounterStatus(account.Count_FaxSend, items.BalItem_FaxSend, limits.BalLim_FaxSend, warningLevel);
                }
            }
            
            return status;
        }

        /// <summary>
        /// Deletes from the DB every stored account whose ID is missing from the list read from the
        /// device. For example, stored [A, B, C] against device [A, C] deletes [B]. IDs are
        /// compared as exact strings. No DB call is made when nothing needs deleting.
        /// </summary>
        private void DeleteAccounts(string deviceID, Account.Controllers.AccountController.ValueObjects.AccountsListValue existList, List<Account.Data.AccountInfoData.Account> dataBaseAccounts)
        {
            List<string> accountsForDelete = new List<string>();
            bool exists;
            foreach (Account.Data.AccountInfoData.Account dbAccount in dataBaseAccounts)
            {
                exists = false;
                foreach (Account.Controllers.AccountController.ValueObjects.AccountsValue deviceAccount in existList)
                {
                    if (deviceAccount.AccountID == dbAccount.AccountID)
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                    accountsForDelete.Add(dbAccount.AccountID);
            }
            if (accountsForDelete.Count != 0)
                AccountInfoMemoryDB.DeleteAccounts(deviceID, accountsForDelete);
        }

        /// <summary>
        /// Adds up to two child rows for one account under entry: ACC_COUNTERS always, and
        /// ACC_RESTRICTIONS when both balance items and limits are present. It changes value in
        /// place (the Other ID, and on WC3 the -1 balances). Nothing happens if entry or value is
        /// null.
        /// </summary>
        private void SaveAccount(ObjectE entry, AccountsValue value, bool isTotal, AccountModel model)
        {
            #region  check objects
            if (entry == null || value == null)
                return;
            #endregion
            // Any case of OTHER becomes Other, which the subname rules below compare against.
            if (value.AccountID.ToUpper() == "OTHER")
                value.AccountID = "Other";
            bool isMFP = false, japanMetric = false;
            // The device ID is the first ID of entry, which callers create with new
            // ObjectE(deviceID).
            string deviceID = (string)(entry.IDs[0]);
            if (model != null)
            {
                isMFP = model.IsMFP;
                // Here the flag depends on the WC3 generation alone, unlike the MFP-only flag in
                // DoPolling. Without a model, both flags stay false.
                japanMetric = (model.DeviceGeneration == AccountModel.DeviceGenerations.WC3);
            }

            // The status is computed from the balance values as read, before the WC3 substitution
            // further down changes them.
            int status = GetAccountStatus(deviceID, value);

            #region Save accounting base counters

            ObjectE innerEntry = null;


            innerEntry = new ObjectE(deviceID, value.AccountID);
            logger.DebugFormat("AccountInfoPolling.PollingManager.SaveAccount. Start save account to database.");
            logger.DebugFormat("AccountInfoPolling.PollingManager.SaveAccount: Is Copy counter settings total - {0}", isTotal);
            logger.DebugFormat("AccountInfoPolling.PollingManager.SaveAccount: Is MFP device  - {0}", isMFP);

            AccountUtilites.AddLogForAccountsValue(deviceID, value);

            innerEntry.Properties.Add("ACCOUNT_ID", value.AccountID);
            innerEntry.Properties.Add("ACCOUNT_STATUS_INT", status);

            string accountStatus = AccountInfoDBConstant.GetAccountStatusByInt(status);
            innerEntry.Properties.Add("ACCOUNT_STATUS", accountStatus);

            // When the model supports captions, names come from the device and fall back to the
            // account ID. Other always gets an empty subname.
            if (model != null && model.Caption)
            {
                if (string.IsNullOrEmpty(value.AccountName))
                    innerEntry.Properties.Add("ACCOUNT_NAME", value.AccountID);
                else
                    innerEntry.Properties.Add("ACCOUNT_NAME", value.AccountName);

                if (value.AccountID == "Other")
                    innerEntry.Properties.Add("ACCOUNT_SUBNAME", "");
                else if (string.IsNullOrEmpty(value.AccountSubName))
                    innerEntry.Properties.Add("ACCOUNT_SUBNAME", value.AccountID);
                else
                    innerEntry.Properties.Add("ACCOUNT_SUBNAME", value.AccountSubName);

            }
            else
            {
                // Otherwise the stored name and subname are kept. A new account gets its ID as
                // both name and subname, with an empty subname for Other.
                Account.Data.AccountInfoData.Account oldAccount =
                    AccountInfoMemoryDB.GetAccountObject(deviceID, value.AccountID);
                if (oldAccount != null &&
                    oldAccount.AccountID != null)
                {
                    innerEntry.Properties.Add("ACCOUNT_NAME", oldAccount.AccountName);
                    innerEntry.Properties.Add("ACCOUNT_SUBNAME", oldAccount.AccountSubName);
                }
                else
                {
                    innerEntry.Properties.Add("ACCOUNT_NAME", value.AccountID);

                    if (value.AccountID == "Other")
                        innerEntry.Properties.Add("ACCOUNT_SUBNAME", "");
                    else
                        innerEntry.Properties.Add("ACCOUNT_SUBNAME", value.AccountID);

                }

            }


            // For an MFP with the Total balance pattern, copies are not counted separately: the
            // COPY_* columns get -1 and PRINT_* come from the total-print counters. Otherwise copy
            // and printer counters are stored apart, and PRINT_SINGLECOLOR gets -1.
            if (isTotal && isMFP)
            {
                innerEntry.Properties.Add("COPY_TOTAL", -1);
                innerEntry.Properties.Add("COPY_FULLCOLOR", -1);
                innerEntry.Properties.Add("COPY_MONOCOLOR", -1);
                innerEntry.Properties.Add("COPY_SINGLECOLOR", -1);

                innerEntry.Properties.Add("PRINT_TOTAL", value.Count_TotalPrint);
                innerEntry.Properties.Add("PRINT_FULLCOLOR", value.Count_TotalFullColorPrint);
                innerEntry.Properties.Add("PRINT_MONOCOLOR", value.Count_TotalBlackWhite);
                innerEntry.Properties.Add("PRINT_SINGLECOLOR", value.Count_TotalMonoColorPrint);
            }
            else
            {
                innerEntry.Properties.Add("COPY_TOTAL", value.Count_CopyTotal);
                innerEntry.Properties.Add("COPY_FULLCOLOR", value.Count_CopyFullColor);
                innerEntry.Properties.Add("COPY_MONOCOLOR", value.Count_CopyBlackWhite);
                innerEntry.Properties.Add("COPY_SINGLECOLOR", value.Count_CopyMonoColor);

                innerEntry.Properties.Add("PRINT_TOTAL", value.Count_PrinterTotal);
                innerEntry.Properties.Add("PRINT_FULLCOLOR", value.Count_PrinterFullColor);
                innerEntry.Properties.Add("PRINT_MONOCOLOR", value.Count_PrinterBlackWhite);
                innerEntry.Properties.Add("PRINT_SINGLECOLOR", -1);
            }

            innerEntry.Properties.Add("SCAN_COPY", value.Count_ScanCopy);
            innerEntry.Properties.Add("SCAN_FAX", value.Count_ScanFax);
            innerEntry.Properties.Add("SCAN_OTHER", value.Count_ScanOther);
            innerEntry.Properties.Add("SCAN_TOTAL", value.Count_ScanTotal);

            innerEntry.Properties.Add("FAX_RECEIVE", value.Count_FaxReceivePrint);
            innerEntry.Properties.Add("FAX_TRANSMISSION_PAGES", value.Count_FaxSend);
            innerEntry.Properties.Add("FAX_TRANSMISSION_TIME", value.FaxSendTime);

            innerEntry.Properties.Add("COMBINE_4_IN_1", value.Count_NupFourInOne);
            innerEntry.Properties.Add("COMBINE_2_IN_1", value.Count_NupTwoInOne);
            innerEntry.Properties.Add("COMBINE_NONE", value.Count_NupNone);

            innerEntry.Properties.Add("DUPLEX_2_SIDED", value.Count_Duplex);
            innerEntry.Properties.Add("DUPLEX_1_SIDED", value.Count_Simplex);

            innerEntry.Properties.Add("PS_1", value.Count_Media1);
            innerEntry.Properties.Add("PS_2", value.Count_Media2);
            innerEntry.Properties.Add("PS_3", value.Count_Media3);
            innerEntry.Properties.Add("PS_4", value.Count_Media4);
            innerEntry.Properties.Add("PS_5", value.Count_Media5);
            innerEntry.Properties.Add("PS_OTHER", value.Count_MediaOther);

            innerEntry.Properties.Add("UPDATED", DateTime.Now);   
         
            
            innerEntry.TableName = "ACC_COUNTERS";

            entry.InnerObjects.Add(innerEntry);
            #endregion

            if (value.BalItemValue != null && value.BalLimitValue != null)
            {
                // On WC3 devices, a balance of -1 on a counter whose limit is OFF is replaced by
                // 999999 before it goes into the restriction strings.
                if (japanMetric)
                {
                    if (value.BalLimitValue.BalLim_CopyFullColor == balanceLimits.OFF &&
                        value.BalItemValue.BalItem_CopyFullColor == -1)
                        value.BalItemValue.BalItem_CopyFullColor = 999999;
                    if (value.BalLimitValue.BalLim_CopyMonoColor == balanceLimits.OFF &&
                        value.BalItemValue.BalItem_CopyMonoColor == -1)
                        value.BalItemValue.BalItem_CopyMonoColor = 999999;
                    if (value.BalLimitValue.BalLim_CopyTotal == balanceLimits.OFF &&
                        value.BalItemValue.BalItem_CopyTotal == -1)
                        value.BalItemValue.BalItem_CopyTotal = 999999;
                    if (value.BalLimitValue.BalLim_FaxSend == balanceLimits.OFF &&
                        value.BalItemValue.BalItem_FaxSend == -1)
                        value.BalItemValue.BalItem_FaxSend = 999999;
                    if (value.BalLimitValue.BalLim_PrinterFullColor == balanceLimits.OFF &&
                        value.BalItemValue.BalItem_PrinterColor == -1)
                        value.BalItemValue.BalItem_PrinterColor = 999999;
                    if (value.BalLimitValue.BalLim_PrinterTotal == balanceLimits.OFF &&
                        value.BalItemValue.BalItem_PrinterTotal == -1)
                        value.BalItemValue.BalItem_PrinterTotal = 999999;
                    if (value.BalLimitValue.BalLim_ScanOther == balanceLimits.OFF &&
                        value.BalItemValue.BalItem_ScanOther == -1)
                        value.BalItemValue.BalItem_ScanOther = 999999;
                    if (value.BalLimitValue.BalLim_ScanTotal == balanceLimits.OFF &&
                        value.BalItemValue.BalItem_ScanTotal == -1)
                        value.BalItemValue.BalItem_ScanTotal = 999999;
                    if (value.BalLimitValue.BalLim_TotalFullColorPrint == balanceLimits.OFF &&
                        value.BalItemValue.BalItem_TotalFullColorPrint == -1)
                        value.BalItemValue.BalItem_TotalFullColorPrint = 999999;
                    if (value.BalLimitValue.BalLim_TotalMonoColorPrint == balanceLimits.OFF &&
                        value.BalItemValue.BalItem_TotalMonoColorPrint == -1)
                        value.BalItemValue.BalItem_TotalMonoColorPrint = 999999;
                    if (value.BalLimitValue.BalLim_TotalPrint == balanceLimits.OFF &&
                        value.BalItemValue.BalItem_TotalPrint == -1)
                        value.BalItemValue.BalItem_TotalPrint = 999999;
                }

                #region Save an accounting restrictions and counters

                innerEntry = new ObjectE(deviceID, value.AccountID);

                // Each restriction is stored as the limit enum's int value followed by the balance
                // in parentheses; a limit of 1 with a balance of 500 gives 1(500). Columns that do
                // not apply to the chosen pattern get -1(-1).
                if (isTotal && isMFP)
                {
                    innerEntry.Properties.Add("PRINT_TOTAL_R", ((int)(value.BalLimitValue.BalLim_TotalPrint) + "(" + value.BalItemValue.BalItem_TotalPrint + ")"));
                    innerEntry.Properties.Add("PRINT_FULLCOLOR_R", ((int)(value.BalLimitValue.BalLim_TotalFullColorPrint) + "(" + value.BalItemValue.BalItem_TotalFullColorPrint + ")"));
                    innerEntry.Properties.Add("PRINT_SINGLECOLOR_R", ((int)(value.BalLimitValue.BalLim_TotalMonoColorPrint) + "(" + value.BalItemValue.BalItem_TotalMonoColorPrint + ")"));
                    innerEntry.Properties.Add("COPY_TOTAL_R", "-1(-1)");
                    innerEntry.Properties.Add("COPY_FULLCOLOR_R", "-1(-1)");
                    innerEntry.Properties.Add("COPY_SINGLECOLOR_R", "-1(-1)");
                }
                else
                {
                    innerEntry.Properties.Add("PRINT_TOTAL_R", ((int)(value.BalLimitValue.BalLim_PrinterTotal) + "(" + value.BalItemValue.BalItem_PrinterTotal + ")"));
                    innerEntry.Properties.Add("PRINT_FULLCOLOR_R", ((int)(value.BalLimitValue.BalLim_PrinterFullColor) + "(" + value.BalItemValue.BalItem_PrinterColor + ")"));
                    innerEntry.Properties.Add("PRINT_SINGLECOLOR_R", "-1(-1)");
                    innerEntry.Properties.Add("COPY_TOTAL_R", ((int)(value.BalLimitValue.BalLim_CopyTotal) + "(" + value.BalItemValue.BalItem_CopyTotal + ")"));
                    innerEntry.Properties.Add("COPY_FULLCOLOR_R", ((int)(value.BalLimitValue.BalLim_CopyFullColor) + "(" + value.BalItemValue.BalItem_CopyFullColor + ")"));
                    innerEntry.Properties.Add("COPY_SINGLECOLOR_R", ((int)(value.BalLimitValue.BalLim_CopyMonoColor) + "(" + value.BalItemValue.BalItem_CopyMonoColor + ")"));
                }
                innerEntry.Properties.Add("SCAN_TOTAL_R", ((int)(value.BalLimitValue.BalLim_ScanTotal) + "(" + value.BalItemValue.BalItem_ScanTotal + ")"));
                innerEntry.Properties.Add("SCAN_OTHER_R", ((int)(value.BalLimitValue.BalLim_ScanOther) + "(" + value.BalItemValue.BalItem_ScanOther + ")"));
                innerEntry.Properties.Add("FAX_TRANSMISSION_R", ((int)(value.BalLimitValue.BalLim_FaxSend) + "(" + value.BalItemValue.BalItem_FaxSend + ")"));

                // Only the fax port restriction is stored as a bare int, with no balance.
                innerEntry.Properties.Add("FAX_TRANSMISSION_PORT_R", ((int)value.FaxPortRestriction).ToString());
                innerEntry.TableName = "ACC_RESTRICTIONS";

                entry.InnerObjects.Add(innerEntry);
                #endregion Save an accounting restrictions and counters
            }
            // The parent entry is marked ACC_DEVICE here as well, so it is correct even when
            // DoPolling skipped the settings step that also sets it.
            entry.TableName = "ACC_DEVICE";
            logger.DebugFormat("AccountInfoPolling.PollingManager.SaveAccount. End save account to database.");
        }
        
        /// <summary>
        /// Returns null when the handle or its ConnInfo is missing. Otherwise asks
        /// AccountController for a controller that matches the connection's parameters, model name
        /// and device ID.
        /// </summary>
        private IAccountController GetController(AccessHandle accessHandle)
        {
            IAccountController controller = null;
            if (accessHandle != null)
            {
                ConnectionInfo connInfo = null;
                if (accessHandle.ConnInfo != null)
                {
                    connInfo = accessHandle.ConnInfo;
                    controller = AccountController.GetController(
                        accessHandle.Params, connInfo.ModelName, connInfo.DeviceId);
                }
            }
            return controller;
        }
        
        /// <summary>
        /// Returns false without contacting the device when either argument is null. Otherwise
        /// returns the result of UnlockSecurity. Callers relock with LockSecurity when they are
        /// done.
        /// </summary>
        private bool Unlock(ConnectionInfo connInfo, IAccountController controller)
        {
            bool lockResult = false;
            if (connInfo != null && controller != null)
            {
                AccountModel.DeviceGenerations generation = controller.GetModelInfo().DeviceGeneration;
                lockResult = controller.UnlockSecurity();
            }
            return lockResult;
        }

        /// <summary>
        /// Logs in with the credentials stored on the primary connection, without a prompt. Returns
        /// null on success and the localized authenticationError text when Login returns false. Any
        /// exception is swallowed and also yields null, which DoPolling treats as a successful
        /// login.
        /// </summary>
        public string LoginWithoutAuthDialog(string deviceID,
            LoginController.LoginLevel loginLevel,
            LoginController.LoginLevel wsdlLoginLevel)
        {
            string reason = null;
            try
            {
                ConnectionInfo connInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceID);

                // The stored login and password are copied into the user-access fields before the
                // login controller is built from the connection's adaptor parameters.
                connInfo.Login.UserAccessLogin = connInfo.Login.GetLogin;
                connInfo.Login.UserAccessPassword = connInfo.Login.GetPassword;

                Core.Adaptors.AdaptorParams aParams = connInfo.GetAdaptorParams();
                ILoginController login = LoginController.GetLoginController(aParams, connInfo.ModelName, connInfo.DeviceId);

                if (!login.Login(loginLevel, wsdlLoginLevel))
                    reason = AccountUtilites.GetLocalized("authenticationError");
            }
            catch (Exception)
            {
            }

            return reason;
        }
    }
}
