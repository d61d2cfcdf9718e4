/*
 * Runs account add, remove and create operations and counter resets on a set of devices behind a
 * modal progress window, then brings the in-memory account database in line with the results.
 * DoOperation configures a LoadingWindow and passes DoOperationThread the operation, the account
 * list and the device list. That worker checks login for each device and fans the reachable ones
 * out to thread-pool workers (PerformingSpecificOperations), joined through one ManualResetEvent
 * per device. It then re-polls devices through AccountPolling, patches the database directly with
 * AccountManager-built rows, or resets counters in AccountInfoMemoryDB. Device work unlocks the
 * controller's security first and locks it again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using log4net;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Data.DeviceInfoData;
using ICSharpCode.Core;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
    /// <summary>
    /// Holds one account list and one device list, shared by the UI-thread entry points and the
    /// background workers they start; the workers read the lists while they run, so replacing them
    /// mid-operation changes what later steps see.
    /// </summary>
    public class UIController
    {
        #region Private fields

        /// <summary>
        /// Fallback account list: whenever a DeviceContent has no Accounts of its own, the
        /// operation, the progress count and the database updates use this list for that device
        /// instead.
        /// </summary>
        private ICollection<AccountContent> accContL;
        /// <summary>
        /// Devices to operate on. GetOperationCount enumerates it without a null check, so it must
        /// be set before DoOperation is called; ResetCounters returns early when it is null.
        /// </summary>
        private ICollection<DeviceContent> devContL;
        private static ILog logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Fallback threshold for IsRefreshDbFromDevice, used when the property named by
        /// ACCOUNT_CRITICAL_UPDATE_COUNT is not set in PropertyService.
        /// </summary>
        private const int DEFAULT_ACCOUNT_UPDATE = 50;
        /// <summary>
        /// PropertyService key holding the projected account count at which the user is asked
        /// whether the devices should be polled again.
        /// </summary>
        private const string ACCOUNT_CRITICAL_UPDATE_COUNT = "AccountCriticalCountUpdate";

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes an instance of ControllerUI class
        /// </summary>
        /// <param name="accContL">Account Content List</param>
        /// <param name="devContL">Device Content List</param>
        public UIController(ICollection<AccountContent> accContL, ICollection<DeviceContent> devContL)
        {
            // Assigns through the properties without validation; either list may be null here and
            // is checked or replaced later, for example in DoOperation and ResetCounters.
            AccountContentL = accContL;
            DeviceContentL = devContL;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets account controller for specified device
        /// </summary>
        /// <param name="deviceId">Device Id</param>
        /// <returns>Account controller for specified device</returns>
        public static IAccountController GetController(string deviceId)
        {
            // Requests XmlIP access by device id and builds a controller from the handle's
            // parameters plus the model name and device id in its connection info.
            AccessHandle accessHandle = DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.XmlIP);
            IAccountController retController = null;
            // A null handle or a handle without ConnInfo yields a null controller rather than an
            // exception, so callers must test the result.
            if (accessHandle != null)
            {
                ConnectionInfo connInfo;
                if (accessHandle.ConnInfo != null)
                {
                    connInfo = accessHandle.ConnInfo;

                    retController = AccountController.GetController(accessHandle.Params, connInfo.ModelName, connInfo.DeviceId);
                }
            }

            return retController;
        }

        /// <summary>
        /// Gets account controller for specified device
        /// </summary>
        /// <param name="accessHandle">Access handle of the device</param>
        /// <returns>Account controller for specified device</returns>
        public IAccountController GetController(AccessHandle accessHandle)
        {
            // Same construction as the static overload, for callers that already hold an access
            // handle; ResetCounters and PerformingSpecificOperations request the handle themselves
            // and then call this.
            IAccountController retController = null;
            if (accessHandle != null)
            {
                ConnectionInfo connInfo;
                if (accessHandle.ConnInfo != null)
                {
                    connInfo = accessHandle.ConnInfo;

                    retController = AccountController.GetController(accessHandle.Params, connInfo.ModelName, connInfo.DeviceId);
                }
            }

            return retController;
        }

        /// <summary>
        /// Gets and sets AccountContent List
        /// </summary>
        public ICollection<AccountContent> AccountContentL
        {
            get
            {
                return accContL;
            }
            set
            {
                accContL = value;
            }
        }

        /// <summary>
        /// Gets and sets DeviceContent List
        /// </summary>
        public ICollection<DeviceContent> DeviceContentL
        {
            get
            {
                return devContL;
            }
            set
            {
                devContL = value;
            }
        }

        /// <summary>
        /// Do specifed Account Operation
        /// </summary>
        /// <param name="operation"></param>
        public void DoOperation(AccountOperations operation)
        {
            // By default, cancelling neither closes the window nor stops waiting, so the worker
            // can finish its current device and report; only the two reset operations switch this
            // to close immediately on cancel.
            LoadingWindow lw = new LoadingWindow();
            lw.IsCloseOnCancel(false);
            lw.IsWaitAfterCancel(true);
            lw.SetProgressType(ProgressBarStyle.Continuous);
            // Sets only the caption and header text for the operation; each of the nine enum
            // values has a case, and the AddDevice caption is a literal string rather than a
            // localized one.
            switch (operation)
            {
                case AccountOperations.NewAccount:
                    lw.SetWindowCaption(LocalizeManager.GetLocalized("tool_new_account"));
                    lw.SetHeaderText(LocalizeManager.GetLocalized("creating_account") + "...");
                    break;
                case AccountOperations.AddAccount:
                    lw.SetWindowCaption(LocalizeManager.GetLocalized("add_accounts"));
                    lw.SetHeaderText(LocalizeManager.GetLocalized("adding_accounts") + "...");
                    break;
                case AccountOperations.RemoveAccount:
                    lw.SetWindowCaption(LocalizeManager.GetLocalized("remove_accounts"));
                    lw.SetHeaderText(LocalizeManager.GetLocalized("removing_accounts") + "...");
                    break;
                case AccountOperations.AddRemAccount:
                    lw.SetWindowCaption(LocalizeManager.GetLocalized("add_remove_accounts"));
                    lw.SetHeaderText(LocalizeManager.GetLocalized("add_remove_accounts") + "...");
                    break;
                case AccountOperations.AddDevice:
                    lw.SetWindowCaption("Add Devices");
                    lw.SetHeaderText(LocalizeManager.GetLocalized("mes_add_devices") + "...");
                    break;
                case AccountOperations.RemoveDevice:
                    lw.SetWindowCaption(LocalizeManager.GetLocalized("remove_devices"));
                    lw.SetHeaderText(LocalizeManager.GetLocalized("remove_devices") + "...");
                    break;
                case AccountOperations.AddRemDevice:
                    lw.SetWindowCaption(LocalizeManager.GetLocalized("add_remove_devices"));
                    lw.SetHeaderText(LocalizeManager.GetLocalized("add_remove_devices") + "...");
                    break;
                case AccountOperations.ResetAccountCounters:
                    lw.SetWindowCaption(LocalizeManager.GetLocalized("mes_reset_counters"));
                    lw.SetHeaderText(LocalizeManager.GetLocalized("mes_reset_counters") + "...");
                    // Counter resets close the window on cancel without waiting for the worker,
                    // unlike the add and remove operations above.
                    lw.IsCloseOnCancel(true);
                    lw.IsWaitAfterCancel(false);
                    break;
                case AccountOperations.ResetDeviceCountersForAllAccounts:
                    lw.SetWindowCaption(LocalizeManager.GetLocalized("mes_reset_counters"));
                    lw.SetHeaderText(LocalizeManager.GetLocalized("mes_reset_counters") + "...");
                    lw.IsCloseOnCancel(true);
                    lw.IsWaitAfterCancel(false);
                    break;
            }
            // The bar has two halves of GetOperationCount units each: the device operation adds
            // 100 per account, and the refresh or database phase fills the rest. Example: two
            // devices with three accounts each give 6 × 100 = 600, so the maximum is 1200.
            lw.SetProgressMaximum(GetOperationCount(operation) * 2);
            // DoOperationThread requires the parameters in exactly this order and with these
            // types: operation, account collection, device collection.
            lw.ProcessParamsDelegate = this.DoOperationThread;
            lw.AddParameter(operation);
            // A null account list is replaced by an empty one because DoOperationThread's type
            // test fails on null and would close the window without doing anything. A null
            // DeviceContentL ends the same way.
            if (AccountContentL == null)
                lw.AddParameter(new List<AccountContent>());
            else
                lw.AddParameter(AccountContentL);

            lw.AddParameter(DeviceContentL);
            CoperUtilites.SetProgressStandardColumns(lw);
            // Blocks the caller until the window closes; the work runs on the window's worker
            // through ProcessParamsDelegate.
            lw.ShowDialog();
        }

        /// <summary>
        /// Counts progress units for the device-operation half of the bar. A device-wide reset
        /// counts one per device; every other operation sums each device's account count, using its
        /// own Accounts or else accContL. The sum is scaled by 100.
        /// </summary>
        private int GetOperationCount(AccountOperations operation)
        {
            int count = 0;

            if (operation == AccountOperations.ResetDeviceCountersForAllAccounts)
            {
                // Example: resetting all counters on four devices gives 4 × 100 = 400 units,
                // matching the single IncrementProgress(100) per device in
                // ResetDeviceAllAccountCounters.
                count = devContL.Count;
            }
            else
            {
                ICollection<AccountContent> acl;
                // Example: device A with two accounts of its own and device B with null Accounts
                // while accContL holds three accounts gives (2 + 3) × 100 = 500.
                foreach (DeviceContent dc in devContL)
                {
                    acl = dc.Accounts;
                    if (acl == null)
                        acl = accContL;

                    // A device contributes nothing when both its own list and the fallback list
                    // are null.
                    if (acl != null)
                        count = count + acl.Count;
                }
            }

            return count * 100;
        }

        /// <summary>
        /// Fire-and-forget counter reset with no progress window: the work is queued to the thread
        /// pool and this returns at once, so outcomes appear only in the log.
        /// </summary>
        public void ResetCounters(AccountOperations operation)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(ResetCounters), operation);
        }

        /// <summary>
        /// Processes devices one after another on a pool thread: request access, get the
        /// controller, unlock, reset, lock, then ask AccountPolling to refresh. An exception for
        /// one device is logged by the per-device catch and the loop moves on to the next device.
        /// </summary>
        private void ResetCounters(object obj)
        {
            // The object must be a boxed AccountOperations; any other argument, or a null device
            // list, ends the work silently.
            if (devContL == null || !(obj is AccountOperations))
                return;

            string deviceId = null;
            AccountOperations operation = (AccountOperations)obj;

            foreach (DeviceContent dc in DeviceContentL)
            {
                try
                {
                    deviceId = dc.DeviceId;

                    AccessHandle accessHandle = DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.XmlIP);
                    IAccountController controller = this.GetController(accessHandle);

                    if (controller != null)
                    {
                        if (Unlock(controller))
                        {
                            // For a device-wide reset, the controller is locked before
                            // RefreshDevice so the polling started next can get access to the same
                            // device; the lock attempted after the branch repeats it.
                            if (operation == AccountOperations.ResetDeviceCountersForAllAccounts)
                            {
                                try
                                {
                                    logger.Debug("UIController.ResetCounters() (1) Starting to reset all counters on deviceID = " + deviceId);
                                    controller.ResetAllAccountCounters();

                                    logger.Debug("UIController.ResetCounters() (2) Reset is done. Starting to refresh deviceID = " + deviceId);

                                    try
                                    {
                                        controller.LockSecurity(); //just in a case if new process account polling for same deviceId.
                                    }
                                    catch { }

                                    AccountPolling.RefreshDevice(deviceId);

                                }
                                catch (Exception ex)
                                {
                                    logger.Debug("UIController.ResetCounters(). (1)", ex);
                                }
                            }
                            else if (operation == AccountOperations.ResetAccountCounters)
                            {
                                // Each device resets every account in accContL rather than the
                                // device's own Accounts list. One failing account is logged and
                                // the loop continues with the next.
                                foreach (AccountContent ac in accContL)
                                {
                                    try
                                    {
                                        AccountsValue accValue = new AccountsValue(ac.AccountId);
                                        accValue.AccountName = ac.AccountName;
                                        accValue.AccountSubName = ac.AccountSubName;

                                        logger.Debug("UIController.ResetCounters() (1) Starting to reset counters on deviceID = " + deviceId + " for accountID = " + ac.AccountId);
                                        controller.ResetAccountCounter(accValue);
                                        logger.Debug("UIController.ResetCounters() (2) Reset is done on deviceID = " + deviceId + " for accountID = " + ac.AccountId);
                                    }
                                    catch (Exception ex)
                                    {
                                        logger.Debug("UIController.ResetCounters(). (1)", ex);
                                    }
                                }

                                // Lock before refreshing, for the same reason as in the
                                // device-wide branch; a failure here is ignored and the lock is
                                // attempted again below.
                                try
                                {
                                    controller.LockSecurity(); //just in a case if new process account polling for same deviceId.
                                }
                                catch { }

                                // Collects the ids of the accounts just reset so that only those
                                // accounts are polled again on this device.
                                List<string> accounts = new List<string>();
                                foreach (AccountContent ac in accContL)
                                {
                                    accounts.Add(ac.AccountId);
                                }

                                IEventManager eventManager = EventManagerFactory.GetEventManager();
                                // Logs one of three outcomes for each REFRESH_ACCOUNT_RESULT
                                // event: success, timeout or other failure. It does not filter by
                                // device, so results for other devices raised while it is
                                // registered are logged too.
                                GlobalEventHandler handler = (senderE, e) =>
                                    {
                                        AccountPollingResult accountPollingResult = e["REFRESH_ACCOUNT_RESULT"] as AccountPollingResult;
                                        if (accountPollingResult != null)
                                        {
                                            if (accountPollingResult.Result)
                                            {
                                                logger.DebugFormat(
                                                    "UIController.ResetCounters(): Refreshing accountID={0} on deviceID={1} was successfully", accountPollingResult.AccountID,
                                                    accountPollingResult.DeviceID);
                                            }
                                            else if (accountPollingResult.IsTimeout)
                                            {
                                                logger.DebugFormat(
                                                    "UIController.ResetCounters(): Can not refresh accountID={0} on deviceID={1} because was timed out",
                                                    accountPollingResult.AccountID, accountPollingResult.DeviceID);
                                            }
                                            else
                                            {
                                                logger.DebugFormat(
                                                    "UIController.ResetCounters(): Can not refresh accountID={0} on deviceID={1}", accountPollingResult.AccountID,
                                                    accountPollingResult.DeviceID);
                                            }

                                        }
                                    };
                                // The handler is attached only for the duration of
                                // RefreshAccounts; results raised after that call returns are not
                                // logged by it.
                                eventManager.AddHandler("REFRESH_ACCOUNT_RESULT", handler);
                                AccountPolling.RefreshAccounts(deviceId, accounts);
                                eventManager.RemoveHandler("REFRESH_ACCOUNT_RESULT", handler);
                            }
                        }
                        else
                        {
                            logger.Error("UIController.ResetCounters(). Cannot Unlock account table.");
                        }

                        // Lock is attempted whether or not the unlock and the reset succeeded; a
                        // failure is only logged, and the empty true branch has no effect.
                        if (controller.LockSecurity())
                        {
                        }
                        else
                        {
                            logger.Error("UIController.ResetCounters(). Cannot Lock account table.");
                        }
                    }
                    else
                    {
                        logger.Error("UIController.ResetCounters(). Cannot get account controller.");
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("UIController.ResetCounters(). (1)", ex);
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Performm specified Account Operation
        /// </summary>
        /// <param name="sender">Progress sender</param>
        /// <param name="prms">Operation parameters</param>
        private void DoOperationThread(IProgressSender sender, object[] prms)
        {
            // Any exception escaping the phases below is only logged; in that case ThreadFinished
            // and CloseProgress are not reached.
            try
            {
                bool wasErrors = false, refreshNeeded = false;
                string operation = string.Empty;

                string deviceId = null;
                AccountOperations curOperation;
                ICollection<AccountContent> accountContents = null;
                ICollection<DeviceContent> deviceContents = null;
                List<DeviceContent> devices = new List<DeviceContent>();
                List<string> refreshDevs = new List<string>();

                // Validates the parameter contract set up by DoOperation; a short array or a wrong
                // type, including a null collection, closes the window and returns.
                if (prms != null && prms.Length > 2 && prms[0] is AccountOperations && prms[1] is ICollection<AccountContent> && prms[2] is ICollection<DeviceContent>)
                {
                    curOperation = (AccountOperations)prms[0];
                    accountContents = (ICollection<AccountContent>)prms[1];
                    deviceContents = (ICollection<DeviceContent>)prms[2];
                }
                else
                {
                    sender.CloseProgress();
                    return;
                }

                // Decided before any device is touched because it may show a Yes/No question on
                // the window's thread; true means the devices are polled again afterwards, false
                // means the database is patched directly.
                refreshNeeded = IsRefreshDbFromDevice(sender, curOperation, deviceContents, accountContents);

                foreach (DeviceContent deviceContent in deviceContents)
                {

                    // Cancelling returns without ThreadFinished or CloseProgress; how the window
                    // then closes depends on the cancel settings chosen in DoOperation.
                    if (sender.IsCanceled)
                        return;

                    // Logins are checked one device at a time; a device that fails is left out of
                    // every later phase, and wasErrors keeps the window open so its message stays
                    // readable.
                    deviceId = deviceContent.DeviceId;

                    //Check if we can connect to the devices before reading acount lists from them
                    if (!GuiCheckLogin.Login(sender, deviceId, GuiCheckLogin.LoginLevel.COUNTER_READING))
                    {
                        wasErrors = true;

                        // Choosing Cancel in the login dialog aborts the whole operation, not just
                        // this device.
                        if (sender.Result is DialogResult)
                        {
                            if ((DialogResult)sender.Result == DialogResult.Cancel)
                            {
                                sender.ThreadFinished(false);
                                sender.CloseProgress();
                                return;
                            }
                        }
                        // Error text comes from the login result: an Exception's message is
                        // localized, a string is used as is, and anything else falls back to the
                        // generic authentication error.
                        string error = LocalizeManager.GetLocalized("authenticationError");
                        if (sender.Result is Exception)
                            error = LocalizeManager.GetLocalized(((Exception)sender.Result).Message);
                        else if (sender.Result is string)
                            error = (string)sender.Result;

                        CoperUtilites.AddExtendedMessage(sender, deviceId, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("Failed"), error, ProgressSenderIconList.Error, false);
                        sender.OpenDetails();
                    }
                    else
                    {
                        devices.Add(deviceContent);
                        refreshDevs.Add(deviceContent.DeviceId);
                    }
                }

                if (sender.IsCanceled) return;

                // Starts one pool worker per reachable device, each with its own event and State,
                // then waits on every event with no timeout; PerformingSpecificOperations sets its
                // event in a finally block, so each worker signals even when it fails or sees a
                // cancel.
                List<ManualResetEvent> evs = new List<ManualResetEvent>();
                List<State> states = new List<State>();
                foreach (DeviceContent deviceContent in devices)
                {
                    var ev = new ManualResetEvent(false);
                    evs.Add(ev);
                    var state = new State(sender, deviceContent, curOperation, ev);
                    states.Add(state);
                    ThreadPool.QueueUserWorkItem(this.PerformingSpecificOperations, state);
                }
                foreach (var resEv in evs)
                    resEv.WaitOne();

                // A device with a failed operation marks the whole run as failed, added to any
                // login failures already recorded.
                foreach (var state in states)
                {
                    wasErrors = wasErrors || state.WasErrors;
                }

                List<string> refreshNeededDevs = new List<string>();
                List<string> devices4CountersReset = new List<string>();
                Dictionary<string, List<string>> devices4AccCountersReset = new Dictionary<string, List<string>>();
                // Sorts devices for the follow-up phase. Successful device-wide resets and
                // successful account resets go to the in-memory counter resets; every other
                // device, including those whose reset failed, goes to the refresh list.
                foreach (var state in states)
                {
                    if (curOperation == AccountOperations.ResetDeviceCountersForAllAccounts && !state.WasErrors)
                        devices4CountersReset.Add(state.DeviceContent.DeviceId);
                    else if (curOperation == AccountOperations.ResetAccountCounters && !state.WasErrors)
                    {
                        // Example: a successful ResetAccountCounters on device D with null
                        // Accounts maps D to the ids of every account in accountContents.
                        var accs = new List<string>();

                        ICollection<AccountContent> acl = state.DeviceContent.Accounts;
                        if (acl == null)
                            acl = accountContents;

                        foreach (var acc in acl)
                            accs.Add(acc.AccountId);

                        devices4AccCountersReset[state.DeviceContent.DeviceId] = accs;
                    }
                    else
                        refreshNeededDevs.Add(state.DeviceContent.DeviceId);
                }


                if (sender.IsCanceled) return;

                if (refreshNeededDevs.Count > 0)
                {
                    if (refreshNeeded)
                    {
                        sender.SetHeaderText(LocalizeManager.GetLocalized("Refreshing device..."));

                        // Scales the second half of the bar to the share of devices refreshed,
                        // multiplying before dividing in integer arithmetic. Example:
                        // GetOperationCount of 600 with two of three devices needing refresh gives
                        // 600 × 2 / 3 = 400. deviceContents includes devices that failed login.
                        int refreshMaxProgress = GetOperationCount(curOperation) * refreshNeededDevs.Count / deviceContents.Count;

                        // Polls every listed device at once; wasErrors is passed by reference and
                        // becomes true if any device reports a failed refresh.
                        RefreshDevices(sender, refreshNeededDevs, AccountPolling.AccountPollingProperties.All, ref wasErrors, refreshMaxProgress);
                    }
                    else
                    {
                        // Patches the database from the local lists instead of polling; only new,
                        // add and remove operations change anything there.
                        UpdateDbWithNoRefreshFromDevice(states, sender);
                    }
                }

                // Zeroes the stored counters only for devices whose reset succeeded, so the
                // in-memory view matches the devices without polling them.
                if (devices4CountersReset.Count > 0)
                    AccountInfoMemoryDB.ResetCounters(devices4CountersReset);

                if (devices4AccCountersReset.Count > 0)
                    AccountInfoMemoryDB.ResetCounters(devices4AccCountersReset);


                if (sender.IsCanceled) return;

                // After the main update, copies account names and subnames from the UI list into
                // existing counter rows for devices without errors whose model has Caption false.
                // This runs after either the refresh path or the direct-update path.
                foreach (State state in states)
                {
                    if (state.WasErrors)
                        continue;

                    deviceId = state.DeviceContent.DeviceId;

                    try
                    {
                        AccountModel model = AccountController.GetDeviceModel(DeviceInfoMemoryDB.GetCorrectModelName(deviceId));
                        if (model != null)
                        {
                            if (model.Caption == false)
                            {
                                ObjectE oE = new ObjectE(new object[] { deviceId });
                                oE.TableName = AccountInfoDBConstant.TableToUpdate.ACC_DEVICE.ToString();

                                ICollection<AccountContent> acl = state.DeviceContent.Accounts;
                                if (acl == null)
                                    acl = accountContents;

                                foreach (AccountContent acc in acl)
                                {
                                    try
                                    {
                                        // Inside the switch, continue applies to the foreach, so
                                        // unchecked accounts are skipped for the add-type
                                        // operations and every account is skipped for all other
                                        // operations.
                                        switch (curOperation)
                                        {
                                            case AccountOperations.AddAccount:
                                            case AccountOperations.AddRemAccount:
                                            case AccountOperations.NewAccount:
                                                if (!acc.IsChecked)
                                                {
                                                    continue;
                                                }
                                                break;
                                            default:
                                                continue;
                                        }
                                        string accId = acc.AccountId;
                                        Fenvevo.Account.Data.AccountInfoData.Account ae = AccountInfoMemoryDB.GetAccountObject(deviceId, accId);

                                        // Only accounts already present in the memory database are
                                        // updated; ids that are not found add no row.
                                        if (ae != null && ae.AccountID !=null)
                                        {
                                            ObjectE oe = new ObjectE(new object[] { deviceId, ae.AccountID });
                                            oe.Properties.Add(AccountInfoDBConstant.TableFields.ACCOUNT_NAME.ToString(), acc.AccountName);
                                            oe.Properties.Add(AccountInfoDBConstant.TableFields.ACCOUNT_SUBNAME.ToString(), acc.AccountSubName);
                                            oe.TableName = AccountInfoDBConstant.TableToUpdate.ACC_COUNTERS.ToString();
                                            oE.InnerObjects.Add(oe);
                                        }
                                    }
                                    catch { }
                                }

                                // The device entry is written only when at least one account row
                                // was collected, so a run that matched nothing leaves the database
                                // untouched.
                                if (oE.InnerObjects.Count > 0)
                                    AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceId, oE, true);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("UIController.DoOperationThread(). (internal arror) (1) Exception catch : ", ex);
                    }
                }
                // The window closes by itself only when nothing failed; otherwise it stays open on
                // the collected messages.
                sender.ThreadFinished();
                if (!wasErrors)
                    sender.CloseProgress();
            }
            catch (Exception ex)
            {
                logger.Error("UIController.DoOperationThread(). (global try catch) Exception catch : ", ex);
            }
        }

        /// <summary>
        /// Refreshes a single device immediately and turns its ACCOUNT_POLLING_RESULT events into
        /// progress of exactly refreshMaxProgress units in total. Example with 400: 25% adds 100,
        /// 60% adds 140 (addedPoints 240), and 100% adds 400 − 240 = 160. The handler does not
        /// filter by device id.
        /// </summary>
        private void RefreshDevice(IProgressSender sender, string deviceID, AccountPolling.AccountPollingProperties pollingType, ref bool wasErrors, int refreshMaxProgress)
        {
            IEventManager eventManager = EventManagerFactory.GetEventManager();
            GlobalEventHandler onAccPollingRes;
            GlobalEventHandler onLoadingWindowCanceled;
            int addedPercents = 0;
            int addedPoints = 0;
            // Failures are collected in a local, because a ref parameter cannot be used inside the
            // lambda, and copied back once the refresh call returns.
            bool isError = wasErrors;

            onAccPollingRes = (senderE, e) =>
            {
                AccountPollingResult accountPollingResult = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;

                if (accountPollingResult != null)
                {
                    if (accountPollingResult.Result)
                    {
                        int progress = 0;
                        if (accountPollingResult.Progress == 100)
                        {
                            CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("readingAccountList"), LocalizeManager.GetLocalized("Success"),
                                                             string.Empty, ProgressSenderIconList.Ok, false);
                            progress = refreshMaxProgress - addedPoints;
                        }
                        else
                        {
                            // addedPercents moves forward only when the step is worth at least one
                            // unit, so small percentages accumulate instead of being lost to
                            // rounding. Example with 50 units: 1% gives 0.5, truncated to 0, so
                            // nothing is recorded; at 2% the step gives 1.
                            progress = (int)(((double)refreshMaxProgress) * (accountPollingResult.Progress - addedPercents) / 100);
                            if (progress != 0)
                                addedPercents = accountPollingResult.Progress;

                            addedPoints += progress;
                        }

                        sender.IncrementProgress(progress);
                    }
                    else
                    {
                        // A failed result is shown with its reason, opens the details pane and
                        // sets the sender's result to false.
                        CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("readingAccountList"), LocalizeManager.GetLocalized("Failed"),
                                                         accountPollingResult.Reason, ProgressSenderIconList.Error, false);
                        isError = true;
                        sender.OpenDetails();
                        sender.Result = false;
                    }
                }
            };

            // Forwards a cancel of the loading window as ACCOUNT_POLLING_CANCLE_EVENT so the
            // running poll can stop; it fires only when the sender really reports IsCanceled.
            onLoadingWindowCanceled = (senderE, e) =>
                {
                    if (sender.IsCanceled)
                    {
                        GlobalEventArgs ge = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, ge);
                    }
                };

            eventManager.AddHandler("ACCOUNT_POLLING_RESULT", onAccPollingRes);
            eventManager.AddHandler("LOADING_WINDOW_CANCELED", onLoadingWindowCanceled);

            // Both handlers are attached only while RefreshDeviceImmediate runs; events raised
            // after it returns do not update progress or wasErrors.
            AccountPolling.RefreshDeviceImmediate(deviceID, pollingType);
            wasErrors = isError;

            eventManager.RemoveHandler("ACCOUNT_POLLING_RESULT", onAccPollingRes);
            eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", onLoadingWindowCanceled);
        }

        /// <summary>
        /// Polls several devices at once and spreads refreshMaxProgress over the combined
        /// TotalProgress reported in the polling results. Per-device success and failure messages
        /// are added only for ids in deviceIDs, and any failure sets wasErrors once the call
        /// returns.
        /// </summary>
        private void RefreshDevices(IProgressSender sender, List<string> deviceIDs, AccountPolling.AccountPollingProperties pollingType, ref bool wasErrors, int refreshMaxProgress)
        {
            IEventManager eventManager = EventManagerFactory.GetEventManager();
            GlobalEventHandler onAccPollingRes;
            GlobalEventHandler onLoadingWindowCanceled;
            int addedPercents = 0;
            int addedPoints = 0;
            bool isError = wasErrors;

            onAccPollingRes = (senderE, e) =>
            {
                AccountPollingResult accountPollingResult = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;

                if (accountPollingResult != null)
                {
                    // Ignores results for devices outside this batch, so other polling activity
                    // cannot move this bar or mark errors.
                    if (deviceIDs.Contains(accountPollingResult.DeviceID))
                    {
                        if (accountPollingResult.Result)
                        {
                            // A device is reported as refreshed only on its final 100% event;
                            // intermediate successful events only move the bar.
                            if (accountPollingResult.Progress == 100)
                            {
                                CoperUtilites.AddExtendedDeviceMessage(sender, accountPollingResult.DeviceID, LocalizeManager.GetLocalized("Refresh device"), LocalizeManager.GetLocalized("Success"),
                                                                       "", ProgressSenderIconList.Ok);
                            }
                        }
                        else
                        {
                            CoperUtilites.AddExtendedDeviceMessage(sender, accountPollingResult.DeviceID, LocalizeManager.GetLocalized("Refresh device"), LocalizeManager.GetLocalized("Failed"),
                                                                   accountPollingResult.Reason, ProgressSenderIconList.Error);
                            isError = true;
                        }

                        int progress = 0;
                        // TotalProgress is taken as covering the whole batch, so one addedPercents
                        // and addedPoints pair serves all devices; reaching 100 closes any
                        // rounding gap, as in RefreshDevice.
                        if (accountPollingResult.TotalProgress == 100)
                            progress = refreshMaxProgress - addedPoints;
                        else
                        {
                            progress = (int)((refreshMaxProgress) * (double)(accountPollingResult.TotalProgress - addedPercents) / 100);
                            if (progress != 0)
                                addedPercents = accountPollingResult.TotalProgress;

                            addedPoints += progress;
                        }

                        sender.IncrementProgress(progress);
                    }
                }
            };

            onLoadingWindowCanceled = (senderE, e) =>
            {
                if (sender.IsCanceled)
                {
                    GlobalEventArgs ge = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
                    EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, ge);
                }
            };

            eventManager.AddHandler("ACCOUNT_POLLING_RESULT", onAccPollingRes);
            eventManager.AddHandler("LOADING_WINDOW_CANCELED", onLoadingWindowCanceled);

            // Handlers are attached only while RefreshDevices runs and removed right after;
            // wasErrors is copied back between those two steps.
            AccountPolling.RefreshDevices(deviceIDs, pollingType);
            wasErrors = isError;

            eventManager.RemoveHandler("ACCOUNT_POLLING_RESULT", onAccPollingRes);
            eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", onLoadingWindowCanceled);
        }

        /// <summary>
        /// Thread-pool worker for one device: get the controller, unlock it, run the reset or
        /// add/remove, then lock it again. Progress messages go to the shared sender. The outcome
        /// is recorded in the State, and its event is set in every exit path, including cancel,
        /// early return and exception.
        /// </summary>
        private void PerformingSpecificOperations(object state)
        {
            // The argument is always the State created in DoOperationThread; its event must be set
            // at the end or that method waits forever.
            State perfState = state as State;
            IProgressSender sender = perfState.Sender;

            DeviceContent deviceContent = perfState.DeviceContent;
            AccountOperations curOperation = perfState.Operation;

            bool wasErrors = false;
            string operation = string.Empty;

            try
            {
                if (sender.IsCanceled)
                {
                    return;
                }

                string deviceId = deviceContent.DeviceId;

                //Getting account controller
                IAccountController controller = null;
                IEventManager eventManager = EventManagerFactory.GetEventManager();
                // While this device is being processed, a window cancel is forwarded as
                // ACCOUNT_CONTROLLER_CANCLE_EVENT carrying device_id, so only the controller for
                // this device is asked to stop.
                GlobalEventHandler onLoadingWindowCanceled = (senderE, e) =>
                {
                    if (sender.IsCanceled)
                    {
                        GlobalEventArgs ge = new GlobalEventArgs("ACCOUNT_CONTROLLER_CANCLE_EVENT");
                        ge["device_id"] = deviceId;
                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_CANCLE_EVENT", this, ge);
                    }


                };
                // Registered for the whole controller session and removed in the inner finally, so
                // returns and exceptions do not leave it attached.
                eventManager.AddHandler("LOADING_WINDOW_CANCELED", onLoadingWindowCanceled);

                try
                {
                    if (sender.IsCanceled) return;

                    operation = LocalizeManager.GetLocalized("mes_getting_account_controller");

                    try
                    {
                        // A null controller is turned into an exception so that it goes through
                        // the same reporting path as a failed connection.
                        AccessHandle accessHandle = DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.XmlIP);
                        controller = this.GetController(accessHandle);

                        if (controller == null)
                            throw new Exception("UnknownError");
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("UIController.DoOperationThread(). (getting account controller) Exception catch : ", ex);
                        string error;
                        // Maps the failure to a user message: a connection failure, found by
                        // substring, becomes the localized not-connected status; an
                        // AccountControllerException keeps its own message; anything else is
                        // UnknownError.
                        if (ex.Message.Contains("Cannot connect to the device"))
                            error = String.Format(LocalizeManager.GetLocalized("deviceStatusError"), LocalizeManager.GetLocalized("Not Connected"));
                        else
                            error = ex is AccountControllerException ? ex.Message : "UnknownError";

                        CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, operation, "Failed", error, ProgressSenderIconList.Error);// Cannot get controller
                        controller = null;
                        wasErrors = true;
                        // This return passes through both finally blocks, so the cancel handler is
                        // removed and the State is flagged and signalled.
                        return;
                    }


                    //Doing some specific operation by account controller
                    if (sender.IsCanceled) return;

                    operation = LocalizeManager.GetLocalized("mes_connecting_to_device");
                    try
                    {
                        // No lock is attempted after a failed unlock because the controller was
                        // never unlocked.
                        if (!Unlock(controller))
                            throw new AccountControllerException(LocalizeManager.GetLocalized("authenticationError"));
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("UIController.DoOperationThread(). (connecting to device ) Exception catch : ", ex);
                        string error = ex is AccountControllerException ? ex.Message : "UnknownError";
                        CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, operation, "Failed", error, ProgressSenderIconList.Error);
                        wasErrors = true;
                        return;
                    }
                    if (sender.IsCanceled) return;

                    // A device-wide reset is one controller call; its success or failure message
                    // is added inside ResetDeviceAllAccountCounters, so here the failure is only
                    // logged and flagged.
                    if (curOperation == AccountOperations.ResetDeviceCountersForAllAccounts)
                    {
                        try
                        {
                            ResetDeviceAllAccountCounters(controller, deviceContent, sender);
                        }
                        catch (Exception ex)
                        {
                            logger.Debug("UIController.DoOperationThread(). (1)", ex);
                            wasErrors = true;
                        }
                    }
                    else
                    {
                        // The device's own accounts take priority over the shared list, matching
                        // GetOperationCount and the database steps in DoOperationThread.
                        ICollection<AccountContent> accountContents = deviceContent.Accounts;
                        if (accountContents == null)
                            accountContents = AccountContentL;

                        if (curOperation == AccountOperations.ResetAccountCounters)
                        {
                            // A failed account is flagged and the loop moves on to the next
                            // account; a cancel stops the loop but still reaches the lock below.
                            foreach (AccountContent acc in accountContents)
                            {
                                try
                                {
                                    if (sender.IsCanceled)
                                    {
                                        break;
                                    }

                                    ResetAccountCounters(controller, deviceContent, acc, sender);
                                }
                                catch (Exception ex)
                                {
                                    logger.Debug("UIController.DoOperationThread(). (2)", ex);
                                    wasErrors = true;
                                }
                            }
                        }

                        // The two reset operations are neither account nor device operations, so
                        // they skip this; a false result from AddRemoveAccounts adds to any
                        // earlier error.
                        if (IsAccountOperation(curOperation) || IsDeviceOperation(curOperation))
                            wasErrors = wasErrors || !AddRemoveAccounts(controller, curOperation, deviceContent, accountContents, sender);
                    }

                    //Disconnecting from account controller
                    try
                    {
                        // Locks after the operation whatever its outcome; a lock failure is only
                        // logged and does not mark the device as failed.
                        if (!controller.LockSecurity())
                            logger.Error("UIController.DoOperationThread(). Cannot Lock account table.");
                    }
                    catch (Exception ex)
                    {
                        logger.Error("UIController.DoOperationThread(). (locking controller) Exception catch : ", ex);
                    }

                }
                finally
                {
                    eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", onLoadingWindowCanceled);
                }
            }
            catch (Exception ex)
            {
                // Any unexpected exception becomes a generic internal-error message for this
                // device.
                logger.Error("UIController.DoOperationThread(). (internal arror) Exception catch : ", ex);
                operation = LocalizeManager.GetLocalized("mes_performing_operation");
                CoperUtilites.AddExtendedDeviceMessage(sender, deviceContent.DeviceId, operation, "Failed", "err_internal_error", ProgressSenderIconList.Error);
                wasErrors = true;
            }
            finally
            {
                // Written before Set so that DoOperationThread, waking from WaitOne, reads the
                // final error flag for this device.
                perfState.WasErrors = wasErrors;
                perfState.ResEv.Set();
            }

        }

        /// <summary>
        /// Operations where each account's own check box decides add or remove.
        /// </summary>
        private static bool IsAccountOperation(AccountOperations operation)
        {
            return operation == AccountOperations.AddAccount ||
                    operation == AccountOperations.RemoveAccount ||
                    operation == AccountOperations.AddRemAccount ||
                    operation == AccountOperations.NewAccount;
        }

        /// <summary>
        /// Operations where the device's check box decides add or remove for all accounts on it;
        /// the two reset operations fall into neither group.
        /// </summary>
        private static bool IsDeviceOperation(AccountOperations operation)
        {
            return operation == AccountOperations.AddDevice ||
                    operation == AccountOperations.RemoveDevice ||
                    operation == AccountOperations.AddRemDevice;
        }

        /// <summary>
        /// Splits the accounts into add and remove lists, then calls AddAccounts before
        /// RemoveAccounts; both are attempted even if the first fails. Returns false when either
        /// call threw. Controller results for this device are reported through the
        /// ACCOUNT_CONTROLLER_RESULT event while the calls run.
        /// </summary>
        private static bool AddRemoveAccounts(IAccountController controller, AccountOperations operation, DeviceContent deviceContent, IEnumerable<AccountContent> accountContents, IProgressSender sender)
        {
            // Null arguments are a programming error and throw; PerformingSpecificOperations
            // catches this in its outer handler and reports an internal error.
            if (controller == null || deviceContent == null || accountContents == null)
            {
                logger.Error("UIController.AddRemoveAccount(). Controller or device content or account content is null.");
                throw new Exception(LocalizeManager.GetLocalized("UIController.AddRemoveAccount(). Controller or device content or account content is null."));
            }

            bool retValue = true;


            IEventManager eventManager = EventManagerFactory.GetEventManager();

            string deviceId = deviceContent.DeviceId;
            List<AccountsValue> accountsToAdd = new List<AccountsValue>();
            List<AccountsValue> accountsToRemove = new List<AccountsValue>();

            foreach (AccountContent ac in accountContents)
            {
                AccountsValue acValue = new AccountsValue(ac.AccountId);
                acValue.AccountName = ac.AccountName;
                acValue.AccountSubName = ac.AccountSubName;

                // For account operations, including RemoveAccount, checked accounts are added and
                // unchecked ones removed. Example: AddRemAccount with a1 checked and a2 unchecked
                // gives add [a1] and remove [a2].
                if (IsAccountOperation(operation))
                {
                    if (ac.IsChecked)
                    {
                        logger.Debug(String.Format("UIController.AddRemoveAccounts() account to add : ID {0} Name {1}", acValue.AccountID, acValue.AccountName));
                        accountsToAdd.Add(acValue);
                    }
                    else
                        accountsToRemove.Add(acValue);
                }
                else if (IsDeviceOperation(operation))
                {
                    // For device operations the whole list follows the device: AddDevice with the
                    // device unchecked puts every account into the remove list.
                    if (deviceContent.IsChecked)
                        accountsToAdd.Add(acValue);
                    else
                        accountsToRemove.Add(acValue);
                }

            }

            // Reports each controller result for this device unless the run is cancelled. The
            // label is the removing one whenever the remove list is non-empty, for add and remove
            // results alike. Progress advances by 100 per account reported, matching
            // GetOperationCount's units.
            GlobalEventHandler onAccountControllerResult = (senderE, e) =>
            {
                AccountsControllerResult acr = e["ACCOUNT_CONTROLLER_RESULT"] as AccountsControllerResult;
                if (acr == null)
                    return;

                if (!acr.DeviceID.Equals(deviceId) || sender.IsCanceled)
                    return;

                CoperUtilites.AddExtendedMessage(sender, acr.DeviceID, String.Format((accountsToRemove.Count > 0 ? LocalizeManager.GetLocalized("mes_removing_account_id") : LocalizeManager.GetLocalized("mes_adding_account_id")), acr.Account != null ? acr.Account.AccountID : ""), acr.Result ? LocalizeManager.GetLocalized("Success") : LocalizeManager.GetLocalized("Failed"), acr.Reason, acr.Result ? ProgressSenderIconList.Ok : ProgressSenderIconList.Error, false);
                sender.IncrementProgress(acr.Count * 100);
            };


            // Attached before the controller calls and removed in the finally block, so an
            // exception cannot leave the handler attached to the global event manager.
            eventManager.AddHandler("ACCOUNT_CONTROLLER_RESULT", onAccountControllerResult);

            try
            {
                if (accountsToAdd.Count > 0)
                {
                    try
                    {
                        logger.Debug("UIController.AddRemoveAccounts() controller.AddAccounts called");

                        controller.AddAccounts(accountsToAdd.ToArray());
                    }
                    catch (AccountControllerException accEx)
                    {
                        logger.Error("UIController.AddRemoveAccounts(). Can't add accounts.", accEx);
                        CoperUtilites.AddExtendedMessage(sender, deviceId, String.Format(LocalizeManager.GetLocalized("mes_adding_account_id"), ""), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized(accEx.Message), ProgressSenderIconList.Error, false);
                        retValue = false;
                    }
                    catch (Exception ex)
                    {
                        logger.Error("UIController.AddRemoveAccounts(). Can't add accounts.", ex);
                        // Exceptions of other types are shown with a generic write-to-device label
                        // and their localized message.
                        CoperUtilites.AddExtendedMessage(sender, deviceId, LocalizeManager.GetLocalized("dateWroteToDevice"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized(ex.Message), ProgressSenderIconList.Error, false);
                        retValue = false;
                    }
                }

                if (accountsToRemove.Count > 0)
                {
                    try
                    {
                        controller.RemoveAccounts(accountsToRemove.ToArray());
                    }
                    catch (AccountControllerException accEx)
                    {
                        logger.Error("UIController.AddRemoveAccount(). Can't remove account.", accEx);
                        CoperUtilites.AddExtendedMessage(sender, deviceId, String.Format(LocalizeManager.GetLocalized("mes_removing_account_id"), ""), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized(accEx.Message), ProgressSenderIconList.Error, false);
                        retValue = false;
                    }
                    catch (Exception ex)
                    {
                        logger.Error("UIController.AddRemoveAccount(). Can't remove account.", ex);
                        CoperUtilites.AddExtendedMessage(sender, deviceId, LocalizeManager.GetLocalized("dateWroteToDevice"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized(ex.Message), ProgressSenderIconList.Error, false);
                        retValue = false;
                    }
                }
            }
            finally
            {
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_RESULT", onAccountControllerResult);
            }

            return retValue;
        }

        /// <summary>
        /// Resets one account's counters and adds one success line plus 100 progress units. On
        /// failure it adds a failure line and rethrows, so the caller flags the device and
        /// continues with the next account.
        /// </summary>
        private static void ResetAccountCounters(IAccountController controller, DeviceContent deviceContent, AccountContent accountContent, IProgressSender sender)
        {
            if (controller == null || deviceContent == null || accountContent == null)
            {
                logger.Error("UIController.ResetAccountCounters() (0) Controller or device content or account content is null.");
                throw new Exception(LocalizeManager.GetLocalized("err_internal_error"));
            }

            string deviceId = deviceContent.DeviceId;

            // The controller receives an AccountsValue built from the UI entry; only id, name and
            // subname are carried over.
            AccountsValue accValue = new AccountsValue(accountContent.AccountId);
            accValue.AccountName = accountContent.AccountName;
            accValue.AccountSubName = accountContent.AccountSubName;

            string accLabel = String.Format(LocalizeManager.GetLocalized("mes_resetting_id_account_counters"), accountContent.AccountId);
            try
            {
                logger.Debug("UIController.ResetAccountCounters() (1) Starting to reset counters on deviceID = " + deviceId + " for accountID = " + accountContent.AccountId);
                controller.ResetAccountCounter(accValue);
                logger.Debug("UIController.ResetAccountCounters() (2) Reset is done. Starting to refresh accountID = " + accountContent.AccountId + " on deviceID = " + deviceId);
                CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, accLabel, "Success", string.Empty, ProgressSenderIconList.Ok);
                sender.IncrementProgress(100);
            }
            catch (AccountControllerException accEx)
            {
                logger.Error("UIController.ResetAccountCounters() (3) Can't reset account.", accEx);
                CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, accLabel, "Failed", accEx.Message, ProgressSenderIconList.Error);
                throw accEx;
            }
            catch (Exception ex)
            {
                logger.Error("UIController.ResetAccountCounters() (4) Can't reset account.", ex);
                // AccountControllerException is handled by the previous catch, so this branch
                // reports UnknownError.
                string error = ex is AccountControllerException ? ex.Message : "UnknownError";
                CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, accLabel, "Failed", error, ProgressSenderIconList.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Resets every account counter on the device in one controller call and adds 100 progress
        /// units, which matches GetOperationCount's one-per-device count for this operation;
        /// failures are reported and rethrown.
        /// </summary>
        private static void ResetDeviceAllAccountCounters(IAccountController controller, DeviceContent deviceContent, IProgressSender sender)
        {
            if (controller == null || deviceContent == null)
            {
                logger.Error("UIController.ResetDeviceAllAccountCounters() (0) Controller or device content is null.");
                throw new Exception(LocalizeManager.GetLocalized("err_internal_error"));
            }

            string deviceId = deviceContent.DeviceId;

            string accLabel = LocalizeManager.GetLocalized("mes_resetting_all_account_counters");
            try
            {
                logger.Debug("UIController.ResetDeviceAllAccountCounters() (1) Starting to reset all counters on deviceID = " + deviceId);
                controller.ResetAllAccountCounters();
                logger.Debug("UIController.ResetDeviceAllAccountCounters() (2) Reset is done. Starting to refresh deviceID = " + deviceId);
                CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, accLabel, "Success", string.Empty, ProgressSenderIconList.Ok);
                sender.IncrementProgress(100);
            }
            catch (AccountControllerException accEx)
            {
                logger.Error("UIController.ResetDeviceAllAccountCounters() (3) Can't reset account.", accEx);
                CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, accLabel, "Failed", accEx.Message, ProgressSenderIconList.Error);
                throw;
            }
            catch (Exception ex)
            {
                logger.Error("UIController.ResetDeviceAllAccountCounters() (4) Can't reset account.", ex);
                string error = ex is AccountControllerException ? ex.Message : "UnknownError";
                CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, accLabel, "Failed", error, ProgressSenderIconList.Error);
                throw;
            }
        }

        /// <summary>
        /// Unlocks the controller's account table security; the result and any exception pass
        /// straight to the caller.
        /// </summary>
        private bool Unlock(IAccountController controller)
        {
            return controller.UnlockSecurity();
        }

        /// <summary>
        /// Adds every account in the device's list (or the shared list) to the memory database as
        /// zeroed counter rows under the device entry, and raises its stored account count by the
        /// number added. Runs only when the model lookup succeeds; every failure is logged and
        /// swallowed.
        /// </summary>
        void AddAccountToDB(State state)
        {
            logger.DebugFormat("UIController.UpdateDbWithNoRefreshFromDevice.AddAccountToDB()");

            if (state == null)
                throw new ArgumentNullException("state", "state should be non null value");

            string deviceId = state.DeviceContent.DeviceId;

            try
            {
                AccountModel model = AccountController.GetDeviceModel(DeviceInfoMemoryDB.GetCorrectModelName(deviceId));
                if (model != null)
                {
                    // The manager reads the device, model, media list and fax/scan support once
                    // here, so all rows built below share the same capability decisions.
                    AccountManager manager = new AccountManager(deviceId);

                    ObjectE oE = new ObjectE(new object[] { deviceId });
                    oE.TableName = AccountInfoDBConstant.TableToUpdate.ACC_DEVICE.ToString();
                    ICollection<AccountContent> acl = state.DeviceContent.Accounts;
                    if (acl == null)
                        acl = accContL;

                    int accCount = 0;
                    foreach (AccountContent acc in acl)
                    {
                        try
                        {
                            // An account whose row fails to build is skipped and not counted, so
                            // the stored total counts only rows actually added.
                            oE.InnerObjects.Add(manager.CreateObjectE(acc));
                            accCount++;
                            logger.DebugFormat("UIController.UpdateDbWithNoRefreshFromDevice.AddAccountToDB() added Account {0}: {1}", acc.AccountId, acc.AccountName);
                        }
                        catch (Exception ex)
                        {
                            logger.Error("UIController.UpdateDbWithNoRefreshFromDevice.AddAccountToDB() added Account. Exception catch : ", ex);
                        }
                    }

                    try
                    {
                        AccountingDevice ad = AccountInfoMemoryDB.GetDeviceAccountObject(deviceId, false, true);
                        // Example: the stored NumberAccounts is "12" and three rows were built, so
                        // 15 is written. If the value cannot be parsed, no count is written but
                        // the rows are still inserted.
                        int curCount = accCount + int.Parse(ad.NumberAccounts);

                        logger.DebugFormat("UIController.UpdateDbWithNoRefreshFromDevice.AddAccountToDB() AccCount Old:{0}; New:{1}",
                            ad.NumberAccounts, curCount);

                        oE.Properties.Add(AccountInfoDBConstant.TableFields.NUMBER_ACCOUNTS.ToString(), curCount);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("UIController.UpdateDbWithNoRefreshFromDevice.AddAccountToDB() AccCount. Exception catch : ", ex);
                    }

                    // Nothing is written when no row was built.
                    if (oE.InnerObjects.Count > 0)
                    {
                        AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceId, oE, true);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("UIController.UpdateDbWithNoRefreshFromDevice.AddAccountToDB(). Exception catch : ", ex);
            }
        }

        /// <summary>
        /// Deletes the listed account ids for the device from the memory database, then writes
        /// NUMBER_ACCOUNTS as the count read after the deletion minus the number of ids. Example:
        /// "10" read and two ids gives 8. Any failure, including an unparsable count, is logged and
        /// the update is skipped.
        /// </summary>
        void DeleteAccountFromDB(State state)
        {
            logger.DebugFormat("UIController.UpdateDbWithNoRefreshFromDevice.DeleteAccountFromDB()");

            if (state == null)
                throw new ArgumentNullException("state", "state should be non null value");
            try
            {
                string deviceId = state.DeviceContent.DeviceId;

                ObjectE oE = new ObjectE(new object[] { deviceId });
                oE.TableName = AccountInfoDBConstant.TableToUpdate.ACC_DEVICE.ToString();

                List<string> accsID = new List<string>();
                ICollection<AccountContent> acl = state.DeviceContent.Accounts;
                if (acl == null)
                    acl = accContL;
                foreach (AccountContent acc in acl)
                    accsID.Add(acc.AccountId);

                AccountInfoMemoryDB.DeleteAccounts(deviceId, accsID);

                AccountingDevice ad = AccountInfoMemoryDB.GetDeviceAccountObject(deviceId, false, true);

                oE.Properties.Add(AccountInfoDBConstant.TableFields.NUMBER_ACCOUNTS.ToString(), int.Parse(ad.NumberAccounts) - accsID.Count);

                AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceId, oE, true);
            }
            catch (Exception ex)
            {
                logger.Error("UIController.UpdateDbWithNoRefreshFromDevice.DeleteAccountFromDB(). Exception catch : ", ex);
            }
        }

        /// <summary>
        /// Direct database path used instead of polling. Only NewAccount, AddAccount and
        /// RemoveAccount change the database, each adding 100 progress units per device; the other
        /// operations and failed devices leave it unchanged.
        /// </summary>
        void UpdateDbWithNoRefreshFromDevice(List<State> states, IProgressSender progressSender)
        {
            foreach (State state in states)
            {
                if (state.WasErrors)
                    continue;

                switch (state.Operation)
                {
                    case AccountOperations.NewAccount:
                        AddAccountToDB(state);
                        progressSender.IncrementProgress(100);
                        break;
                    case AccountOperations.AddAccount:
                        AddAccountToDB(state);
                        progressSender.IncrementProgress(100);
                        break;
                    case AccountOperations.RemoveAccount:
                        DeleteAccountFromDB(state);
                        progressSender.IncrementProgress(100);
                        break;
                    case AccountOperations.AddRemAccount:
                        break;
                    case AccountOperations.AddDevice:
                        break;
                    case AccountOperations.RemoveDevice:
                        break;
                    case AccountOperations.AddRemDevice:
                        break;
                    case AccountOperations.ResetAccountCounters:
                        break;
                    case AccountOperations.ResetDeviceCountersForAllAccounts:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true (poll the devices again) unless the projected account count on some device
        /// reaches the critical threshold; then the user decides. Example with threshold 50 and
        /// five accounts added to devices holding 30 and 48: the maximum is 53, so the user is
        /// asked. Removing five gives 43, so it polls.
        /// </summary>
        bool IsRefreshDbFromDevice(IProgressSender sender, AccountOperations operation, ICollection<DeviceContent> devCon, ICollection<AccountContent> accCon)
        {
            // Missing inputs fall back to polling, which is the conservative choice.
            if (devCon == null || accCon == null || sender == null)
                return true;

            try
            {
                logger.DebugFormat("UIController.IsRefreshDbFromDevice() {0} {1} {2}", operation, devCon.Count, accCon.Count);
            }
            catch { }

            try
            {
                // Threshold comes from PropertyService under ACCOUNT_CRITICAL_UPDATE_COUNT,
                // defaulting to DEFAULT_ACCOUNT_UPDATE.
                int criticalCount = PropertyService.Get(ACCOUNT_CRITICAL_UPDATE_COUNT, DEFAULT_ACCOUNT_UPDATE);
                int accCount = accCon.Count;
                int curCount = 0;

                logger.DebugFormat("UIController.IsRefreshDbFromDevice() Operation: {1}; CriticalCount: {0}", criticalCount, operation);

                switch (operation)
                {
                    case AccountOperations.NewAccount:
                    case AccountOperations.AddAccount:
                        foreach (DeviceContent dev in devCon)
                        {
                            int devAccCount = AccountInfoMemoryDB.GetAccountsCount(dev.DeviceId);
                            if (devAccCount + accCount > curCount)
                                curCount = devAccCount + accCount;
                        }
                        break;
                    case AccountOperations.RemoveAccount:
                        foreach (DeviceContent dev in devCon)
                        {
                            int devAccCount = AccountInfoMemoryDB.GetAccountsCount(dev.DeviceId);
                            // For removals curCount starts at 0, so devices whose projected count
                            // would be negative do not lower the maximum.
                            if (devAccCount - accCount > curCount)
                                curCount = devAccCount - accCount;
                        }
                        break;
                    // Every other operation always polls.
                    default:
                        return true;
                }

                if (curCount < criticalCount)
                    return true;

                // The question is routed through the progress sender's InvokeMethod so the message
                // box comes from the window rather than this worker thread.
                bool ret = (bool)sender.InvokeMethod(new DoPoolingDelegate(ShouldPoolingBeDone), null);
                logger.DebugFormat("UIController.IsRefreshDbFromDevice() Do pooling: {0}", ret);
                return ret;
            }
            catch (Exception ex)
            {
                logger.DebugFormat("UIController.IsRefreshDbFromDevice() Exeption: {0}", ex.ToString());
                logger.Debug("UIController.IsRefreshDbFromDevice() Do pooling (exeption): true");
                // Any failure while estimating falls back to polling.
                return true;
            }
        }

        /// <summary>
        /// Yes means poll the devices; No means patch the database locally.
        /// </summary>
        bool ShouldPoolingBeDone()
        {
            return (MessageBox.Show(LocalizeManager.GetLocalized("msDoPooling"), LocalizeManager.GetLocalized("msDoPoolingCap"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
        }

        delegate DialogResult cancelMessageDelegate(string message, string caption);
        /// <summary>
        /// Delegate type that lets ShouldPoolingBeDone be passed to the sender's InvokeMethod.
        /// </summary>
        delegate bool DoPoolingDelegate();

        #endregion

        public enum AccountOperations
        {
            NewAccount = 0,
            AddAccount,
            RemoveAccount,
            AddRemAccount,
            AddDevice,
            RemoveDevice,
            AddRemDevice,
            ResetAccountCounters,
            ResetDeviceCountersForAllAccounts
        }

        /// <summary>
        /// Per-device handoff between DoOperationThread and a pool worker: the inputs are
        /// read-only, WasErrors is written by the worker before it sets ResEv, and it is read by
        /// the dispatcher after WaitOne.
        /// </summary>
        private class State
        {
            private IProgressSender sender;
            private DeviceContent deviceContent;
            private AccountOperations operation;
            private ManualResetEvent resEv;
            private bool wasErrors = false;

            public State(IProgressSender sender, DeviceContent deviceContent, AccountOperations operation, ManualResetEvent resEv)
            {
                this.sender = sender;
                this.deviceContent = deviceContent;
                this.operation = operation;
                this.resEv = resEv;
            }

            public IProgressSender Sender
            {
                get
                {
                    return sender;
                }
            }

            public DeviceContent DeviceContent
            {
                get
                {
                    return deviceContent;
                }
            }

            public AccountOperations Operation
            {
                get
                {
                    return operation;
                }
            }

            public ManualResetEvent ResEv
            {
                get
                {
                    return resEv;
                }
            }

            public bool WasErrors
            {
                get
                {
                    return wasErrors;
                }
                set
                {
                    wasErrors = value;
                }
            }
        }

        /// <summary>
        /// Builds memory-database row objects for one device without polling it. The constructor
        /// captures the device record, its model, its media list and fax/scan support.
        /// IsSupportedCounter uses these to decide which counter columns a new account row gets.
        /// </summary>
        private class AccountManager
        {
            /// <summary>
            /// Counter identifiers used only as keys in IsSupportedCounter and CreateObjectE; their
            /// values are compared and never stored.
            /// </summary>
            public const int ACCOUNT_ID = 0x0101;
            public const int ACCOUNT_NAME = 0x0102;
            public const int ACCOUNT_SUBNAME = 0x0103;

            public const int ACCOUNT_ID_R = 0x0601;
            public const int ACCOUNT_NAME_R = 0x0602;
            public const int ACCOUNT_SUBNAME_R = 0x0603;

            public const int PRINT_TOTAL = 0x0201;
            public const int PRINT_FULLCOLOR = 0x0202;
            public const int PRINT_SINGLECOLOR = 0x0203;
            public const int PRINT_MONOCOLOR = 0x0204;
            public const int COPY_TOTAL = 0x0205;
            public const int COPY_FULLCOLOR = 0x0206;
            public const int COPY_SINGLECOLOR = 0x0207;
            public const int COPY_MONOCOLOR = 0x0208;
            public const int FAX_RECEIVE = 0x0209;
            public const int SCAN_TOTAL = 0x0210;
            public const int SCAN_COPY = 0x0211;
            public const int SCAN_FAX = 0x0212;
            public const int SCAN_OTHER = 0x0213;
            public const int FAX_TRANSMISSION_PAGES = 0x0214;
            public const int FAX_TRANSMISSION_TIME = 0x0215;

            public const int DUPLEX_1_SIDED = 0x0301;
            public const int DUPLEX_2_SIDED = 0x0302;
            public const int COMBINE_NONE = 0x0303;
            public const int COMBINE_2_IN_1 = 0x0304;
            public const int COMBINE_4_IN_1 = 0x0305;

            public const int PS_1 = 0x0401;
            public const int PS_2 = 0x0402;
            public const int PS_3 = 0x0403;
            public const int PS_4 = 0x0404;
            public const int PS_5 = 0x0405;
            public const int PS_OTHER = 0x0406;
            public const int PS_MEDIAS = 0x0407;
            public const int PS_MEDIASIZE = 0x0408;
            public const int TIMESTAMP = 0x0409;

            public const int PS_MEDIALIST = 0x0410;

            public const int PRINT_TOTAL_ITEM = 0x0502;
            public const int PRINT_FULLCOLOR_ITEM = 0x0504;
            public const int PRINT_SINGLECOLOR_ITEM = 0x0506;
            public const int COPY_TOTAL_ITEM = 0x0508;
            public const int COPY_FULLCOLOR_ITEM = 0x0510;
            public const int COPY_SINGLECOLOR_ITEM = 0x0512;
            public const int SCAN_TOTAL_ITEM = 0x0514;
            public const int SCAN_OTHER_ITEM = 0x0516;
            public const int FAX_TRANSMISSION_ITEM = 0x0518;
            public const int FAX_TRANSMISSION_PORT = 0x0520;

            public const int PRINT_TOTAL_LIMIT = 0x0501;
            public const int PRINT_FULLCOLOR_LIMIT = 0x0503;
            public const int PRINT_SINGLECOLOR_LIMIT = 0x0505;
            public const int COPY_TOTAL_LIMIT = 0x0507;
            public const int COPY_FULLCOLOR_LIMIT = 0x0509;
            public const int COPY_SINGLECOLOR_LIMIT = 0x0511;
            public const int SCAN_TOTAL_LIMIT = 0x0513;
            public const int SCAN_OTHER_LIMIT = 0x0515;
            public const int FAX_TRANSMISSION_LIMIT = 0x0517;

            /// <summary>
            /// Restriction value written verbatim into restriction columns by CreataObjectR.
            /// </summary>
            public const string MAX_LIMIT_RESTRICTION = "0(9999999)";

            public const int LIMIT_RANGE = 0x0601;

            AccountingDevice deviceToRead;
            AccountModel model;
            DeviceMediaList deviceMediaList;
            string deviceId;

            bool isSF;
            bool isMfp;
            bool isFaxSupport;
            bool isScanSupport;
            bool isTotal;

            private ILog log = LogManager.GetLogger("fenvevo.log");

            public AccountManager(string deviceId)
            {
                if (string.IsNullOrEmpty(deviceId))
                    throw new ArgumentNullException("deviceId", "deviceId should be non null value");

                this.deviceId = deviceId;
                // Snapshot taken once; later changes to the memory database are not seen by this
                // instance.
                deviceToRead = AccountInfoMemoryDB.GetDeviceAccountObject(deviceId, true, true);
                model = AccountController.GetDeviceModel(DeviceInfoMemoryDB.GetCorrectModelName(deviceId));

                deviceMediaList = (DeviceMediaList)AccountInfoMemoryDB.GetDeviceMediaList(deviceId);

                isTotal = false;
                int ct;
                // isTotal is true only when CopyCounter parses to exactly 1; a missing device
                // record, a non-numeric value or 0 leave it false.
                if (deviceToRead != null && int.TryParse(deviceToRead.CopyCounter, out ct))
                    isTotal = ct == 1;

                // The model is dereferenced without a null check; AddAccountToDB constructs a
                // manager only after its own lookup of the same model returned non-null.
                isSF = model.DeviceGeneration == AccountModel.DeviceGenerations.SF;
                isMfp = model.IsMFP;

                isFaxSupport = false;
                isScanSupport = false;
                object fax = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, DeviceInfoDBConstant.TableFields.SUPPORT_FAX.ToString());
                object scan = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, DeviceInfoDBConstant.TableFields.SUPPORT_SCANNER.ToString());

                // Support flags are true only when the stored property text equals "yes" in any
                // letter case.
                if (fax != null)
                    if (fax.ToString().ToLower() == "yes")
                        isFaxSupport = true;
                if (scan != null)
                    if (scan.ToString().ToLower() == "yes")
                        isScanSupport = true;

                try
                {
                    log.DebugFormat("UIController.AccountManager.Constructor({0}): isTotal:{1}; isSF:{2}; isMfp:{3}; isFaxSup:{4}; isScanSup:{5}",
                        deviceId, isTotal, isSF, isMfp, isFaxSupport, isScanSupport);
                }
                catch { }
            }

            /// <summary>
            /// Returns false for any id not listed and for any exception, such as a missing media
            /// slot or a null device record. The answers depend on the model's supported balance
            /// list, the MFP and total-counter flags and the device's fax and scan support.
            /// </summary>
            public bool IsSupportedCounter(int id)
            {
                bool ret = false;
                try
                {
                    // PRINT_MONOCOLOR is set true by itself; the if-else chain that follows
                    // matches none of its other ids for this value, so the result stays true.
                    if (id == UIController.AccountManager.PRINT_MONOCOLOR)
                    {
                        ret = true;
                    }
                    if (id == UIController.AccountManager.COPY_MONOCOLOR)
                    {
                        ret = true;
                    }
                    else if (id == ACCOUNT_ID)
                    {
                        ret = true;
                    }
                    else if (id == ACCOUNT_NAME || id == ACCOUNT_SUBNAME)
                    {
                        ret = true;
                    }
                    else if (id == ACCOUNT_ID_R)
                    {
                        ret = true;
                    }
                    else if (id == ACCOUNT_NAME_R || id == ACCOUNT_SUBNAME_R)
                    {
                        ret = true;
                    }
                    else if (id == PRINT_TOTAL_ITEM || id == PRINT_TOTAL_LIMIT || id == PRINT_TOTAL)
                    {
                        // When the device keeps total counters and is an MFP, print support is
                        // checked under the Total* names; otherwise under the Printer* names.
                        ret = (isTotal && isMfp) ? model.Supportlist_balance.Contains("TotalPrint") : model.Supportlist_balance.Contains("PrinterTotal");
                    }
                    else if (id == PRINT_FULLCOLOR_ITEM || id == PRINT_FULLCOLOR_LIMIT || id == PRINT_FULLCOLOR)
                    {
                        ret = (isTotal && isMfp) ? model.Supportlist_balance.Contains("TotalFullColorPrint") : model.Supportlist_balance.Contains("PrinterFullColor");
                    }
                    else if (id == PRINT_SINGLECOLOR_ITEM || id == PRINT_SINGLECOLOR_LIMIT || id == PRINT_SINGLECOLOR)
                    {
                        ret = (isTotal && isMfp) ? model.Supportlist_balance.Contains("TotalMonoColorPrint") : false;
                    }
                    else if (id == COPY_TOTAL_ITEM || id == COPY_TOTAL_LIMIT || id == COPY_TOTAL)
                    {
                        // Separate copy counters exist only for MFPs that do not keep total
                        // counters, the reverse of the single-color print case above.
                        ret = (!isTotal && isMfp) ? model.Supportlist_balance.Contains("CopyTotal") : false;
                    }
                    else if (id == COPY_FULLCOLOR_ITEM || id == COPY_FULLCOLOR_LIMIT || id == COPY_FULLCOLOR)
                    {
                        ret = (!isTotal && isMfp) ? model.Supportlist_balance.Contains("CopyFullColor") : false;
                    }
                    else if (id == COPY_SINGLECOLOR_ITEM || id == COPY_SINGLECOLOR_LIMIT || id == COPY_SINGLECOLOR)
                    {
                        ret = (!isTotal && isMfp) ? model.Supportlist_balance.Contains("CopyMonoColor") : false;
                    }
                    else if (id == SCAN_OTHER_ITEM || id == SCAN_OTHER_LIMIT)
                    {
                        ret = model.Supportlist_balance.Contains("ScanOther") && isScanSupport;
                    }
                    else if (id == SCAN_OTHER)
                    {
                        ret = ((!isSF && isMfp) ? true : false);
                    }
                    else if (id == SCAN_TOTAL_ITEM || id == SCAN_TOTAL_LIMIT)
                    {
                        ret = model.Supportlist_balance.Contains("ScanTotal") && isScanSupport;
                    }
                    else if (id == SCAN_TOTAL)
                    {
                        ret = isMfp;
                    }
                    else if (id == SCAN_FAX)
                    {
                        // Scan-to-fax additionally requires that the generation has no bit in
                        // common with CSorAbove.
                        ret = ((!isSF && isMfp && isFaxSupport && (model.DeviceGeneration & AccountModel.DeviceGenerations.CSorAbove) == 0) ? true : false);
                    }
                    else if (id == SCAN_COPY)
                    {
                        ret = (!isSF && isMfp ? true : false);
                    }
                    else if (id == FAX_TRANSMISSION_ITEM || id == FAX_TRANSMISSION_LIMIT || id == FAX_TRANSMISSION_PORT)
                    {
                        // Fax transmission needs FaxSend in the model, fax support on the device
                        // and at least one port; the per-port column needs exactly two ports.
                        // Example: MaxFaxPortNum 1 gives true for item and limit but false for
                        // port.
                        if (model.Supportlist_balance.Contains("FaxSend") && isFaxSupport && model.MaxFaxPortNum > 0)
                        {
                            if (id == FAX_TRANSMISSION_PORT && model.MaxFaxPortNum != 2)
                                ret = false;
                            else
                                ret = true;
                        }
                        else
                            ret = false;
                    }
                    else if (id == FAX_TRANSMISSION_PAGES || id == FAX_TRANSMISSION_TIME)
                    {
                        ret = (isMfp && isFaxSupport);
                    }
                    else if (id == FAX_RECEIVE)
                    {
                        ret = (isMfp && isFaxSupport);
                    }
                    else if (id == DUPLEX_1_SIDED || id == DUPLEX_2_SIDED)
                    {
                        ret = (!isSF);
                    }
                    else if (id == COMBINE_NONE || id == COMBINE_2_IN_1 || id == COMBINE_4_IN_1)
                    {
                        ret = model.DeviceGeneration == AccountModel.DeviceGenerations.WC3;
                    }
                    else if (id == PS_MEDIAS)
                    {
                        ret = (deviceToRead == null) || (deviceToRead.Medias == null) || (deviceToRead.Medias.Count == 0) ? false : true;
                    }
                    else if (id == PS_1)
                    {
                        // Slots PS_1 to PS_5 index Medias directly; a shorter list throws, which
                        // the catch turns into false, and a slot whose PaperSize is "none" in any
                        // case is unsupported.
                        ret = deviceToRead.Medias[0].PaperSize.ToLower() != "none";
                    }
                    else if (id == PS_2)
                    {
                        ret = deviceToRead.Medias[1].PaperSize.ToLower() != "none";
                    }
                    else if (id == PS_3)
                    {
                        ret = deviceToRead.Medias[2].PaperSize.ToLower() != "none";
                    }
                    else if (id == PS_4)
                    {
                        ret = deviceToRead.Medias[3].PaperSize.ToLower() != "none";
                    }
                    else if (id == PS_5)
                    {
                        ret = deviceToRead.Medias[4].PaperSize.ToLower() != "none";
                    }
                    else if (id == PS_OTHER)
                    {
                        // PS_OTHER is true when any media entry has a real paper size.
                        ret = (from m in deviceToRead.Medias where m.PaperSize.ToLower() != "none" select m).Any();
                    }
                    else if (id == PS_MEDIALIST)
                    {
                        // The media list counter is supported when either the device's Medias or
                        // the separate media list has at least one entry.
                        ret = (((deviceToRead == null) || (deviceToRead.Medias == null) || (deviceToRead.Medias.Count == 0)) &&
                                ((deviceMediaList == null) || (deviceMediaList.MediaTypes == null) || (deviceMediaList.MediaTypes.Count == 0))) ? false : true;
                    }
                    else if (id == TIMESTAMP)
                    {
                        ret = true;
                    }

                    log.DebugFormat("UIController.AccountManager.IsSupportedCounter({0}): {1}", id, ret);
                }
                catch (Exception ex)
                {
                    log.DebugFormat("UIController.AccountManager.IsSupportedCounter({0}): exception: {1}", id, ex.ToString());
                    return false;
                }
                return ret;
            }

            /// <summary>
            /// Builds a new ACC_COUNTERS row keyed by device id and account id, with status 0 and
            /// the matching status text, zero for each supported counter and UPDATED set to the
            /// local time. A null account gives null.
            /// </summary>
            public ObjectE CreateObjectE(AccountContent accCon)
            {
                if (accCon == null)
                    return null;

                try
                {
                    log.DebugFormat("UIController.AccountManager.CreateObjectE(): id:{0}; name:{1}; subname:{2};",
                        accCon.AccountId, accCon.AccountName, accCon.AccountSubName);
                }
                catch { }
                int accStatus = 0;
                ObjectE oE = new ObjectE(new object[] { deviceId, accCon.AccountId });
                oE.Properties.Add(AccountInfoDBConstant.TableFields.ACCOUNT_NAME.ToString(), accCon.AccountName);
                oE.Properties.Add(AccountInfoDBConstant.TableFields.ACCOUNT_SUBNAME.ToString(), accCon.AccountSubName);
                oE.Properties.Add(AccountInfoDBConstant.TableFields.ACCOUNT_STATUS_INT.ToString(), accStatus);
                oE.Properties.Add(AccountInfoDBConstant.TableFields.ACCOUNT_STATUS.ToString(), AccountInfoDBConstant.GetAccountStatusByInt(accStatus));
                oE.TableName = AccountInfoDBConstant.TableToUpdate.ACC_COUNTERS.ToString();

                if (IsSupportedCounter(UIController.AccountManager.PRINT_TOTAL))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.PRINT_TOTAL.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.PRINT_FULLCOLOR))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.PRINT_FULLCOLOR.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.PRINT_SINGLECOLOR))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.PRINT_SINGLECOLOR.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.PRINT_MONOCOLOR))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.PRINT_MONOCOLOR.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.COPY_TOTAL))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.COPY_TOTAL.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.COPY_FULLCOLOR))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.COPY_FULLCOLOR.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.COPY_SINGLECOLOR))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.COPY_SINGLECOLOR.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.COPY_MONOCOLOR))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.COPY_MONOCOLOR.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.FAX_RECEIVE))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.FAX_RECEIVE.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.SCAN_TOTAL))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.SCAN_TOTAL.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.SCAN_COPY))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.SCAN_COPY.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.SCAN_FAX))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.SCAN_FAX.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.SCAN_OTHER))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.SCAN_OTHER.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.FAX_TRANSMISSION_PAGES))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.FAX_TRANSMISSION_PAGES.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.FAX_TRANSMISSION_TIME))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.FAX_TRANSMISSION_TIME.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.DUPLEX_1_SIDED))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.DUPLEX_1_SIDED.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.DUPLEX_2_SIDED))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.DUPLEX_2_SIDED.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.COMBINE_NONE))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.COMBINE_NONE.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.COMBINE_2_IN_1))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.COMBINE_2_IN_1.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.COMBINE_4_IN_1))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.COMBINE_4_IN_1.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.PS_1))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.PS_1.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.PS_2))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.PS_2.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.PS_3))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.PS_3.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.PS_4))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.PS_4.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.PS_5))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.PS_5.ToString(), 0);
                if (IsSupportedCounter(UIController.AccountManager.PS_OTHER))
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.PS_OTHER.ToString(), 0);
                oE.Properties.Add(AccountInfoDBConstant.TableFields.UPDATED.ToString(), DateTime.Now);

                return oE;
            }

            /// <summary>
            /// Builds an ACC_RESTRICTIONS row for a new account. isTotal together with isMfp
            /// decides whether single-color print or the three copy columns get
            /// MAX_LIMIT_RESTRICTION, while the other side gets the literal "-1(-1)". The print,
            /// scan and fax columns always get MAX_LIMIT_RESTRICTION.
            /// </summary>
            public ObjectE CreataObjectR(AccountContent accCon)
            {
                if (accCon == null)
                    return null;

                try
                {
                    log.DebugFormat("UIController.AccountManager.CreateObjectR(): id:{0}; name:{1}; subname:{2};",
                        accCon.AccountId, accCon.AccountName, accCon.AccountSubName);
                }
                catch { }

                ObjectE oE = new ObjectE(new object[] { deviceId, accCon.AccountId });
                oE.TableName = AccountInfoDBConstant.TableToUpdate.ACC_RESTRICTIONS.ToString();

                if (isTotal && isMfp)
                {
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.PRINT_SINGLECOLOR_R.ToString(), MAX_LIMIT_RESTRICTION);
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.COPY_TOTAL_R.ToString(), "-1(-1)");
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.COPY_FULLCOLOR_R.ToString(), "-1(-1)");
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.COPY_SINGLECOLOR_R.ToString(), "-1(-1)");
                }
                else
                {
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.PRINT_SINGLECOLOR_R.ToString(), "-1(-1)");
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.COPY_TOTAL_R.ToString(), MAX_LIMIT_RESTRICTION);
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.COPY_FULLCOLOR_R.ToString(), MAX_LIMIT_RESTRICTION);
                    oE.Properties.Add(AccountInfoDBConstant.TableFields.COPY_SINGLECOLOR_R.ToString(), MAX_LIMIT_RESTRICTION);
                }
                oE.Properties.Add(AccountInfoDBConstant.TableFields.PRINT_TOTAL_R.ToString(), MAX_LIMIT_RESTRICTION);
                oE.Properties.Add(AccountInfoDBConstant.TableFields.PRINT_FULLCOLOR_R.ToString(), MAX_LIMIT_RESTRICTION);
                oE.Properties.Add(AccountInfoDBConstant.TableFields.SCAN_TOTAL_R.ToString(), MAX_LIMIT_RESTRICTION);
                oE.Properties.Add(AccountInfoDBConstant.TableFields.SCAN_OTHER_R.ToString(), MAX_LIMIT_RESTRICTION);
                oE.Properties.Add(AccountInfoDBConstant.TableFields.FAX_TRANSMISSION_R.ToString(), MAX_LIMIT_RESTRICTION);
                oE.Properties.Add(AccountInfoDBConstant.TableFields.FAX_TRANSMISSION_PORT_R.ToString(), MAX_LIMIT_RESTRICTION);
                return oE;
            }
        }
    }
}
