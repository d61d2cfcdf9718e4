/*
 * Serves as the single shared entry point through which the workbench drives the accounts and
 * accounting-devices views. Instance lazily creates one object, together with a FlowController and
 * a MainForm held in static fields, and nearly every member forwards to those two. Display changes
 * converge on UpdateDisplay, which pushes criteria, columns and sort settings into the
 * FlowController and then redraws MainForm. _Show, ClickViewItem, Search, RemoveFromView and
 * DisplaySum each obtain or build a filter before calling it, often an OR chain of id equality
 * tests. Quick-view settings round-trip as string properties: GetViewProperties writes ';'-joined
 * values that _Show splits back. Most refresh, manage, reset and delete operations show a
 * confirmation or a modal progress window, then hand the work to the FlowController or the
 * in-memory databases.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.Text;
using log4net;

using ICSharpCode.Core;

using Fenvevo.Core.Workbench;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Common.Localization;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController;

using System.Data;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Applications.AccountInfo.Resources;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using System.Drawing;
using static Fenvevo.Account.Applications.AccountInfo.AddRemove.UIController;

namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    ///	Main class for the AccountInfo plugin.
    /// </summary>
    public sealed class AccountInfo
    {
        #region Data
        /// <summary>
        /// Single log4net logger shared by every member here. The catch blocks throughout write
        /// failures at debug level and then return a default, so a failing command or condition
        /// normally shows the user no error.
        /// </summary>
        internal static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Brush For total in list view
        /// </summary>
        public static readonly Color TotalRowBackColor = Color.FromArgb(254, 250, 199);

        /// <summary>
        /// Lazily created singleton, assigned only by InitializeAccountInfo while Instance holds
        /// the type lock; Inited reports whether it exists.
        /// </summary>
        private static AccountInfo instance;
        private System.Resources.ResourceManager commonResources;

        /// <summary>
        /// Manager view the plugin currently shows, set through ActiveManagerView. When it is null,
        /// _Show hides every view instead of loading data.
        /// </summary>
        private IManagerView pActiveManagerView;

        /// <summary>
        /// The form and flow controller are static, shared by the singleton and created together in
        /// InitializeAccountInfo. Many members dereference them without a null check, so they need
        /// Instance to have been read once.
        /// </summary>
        internal static MainForm frmMain;
        private static FlowController flowController;

        /// <summary>
        /// Detail-view style code. GetViewProperties always saves this style, and the
        /// ActiveManagerView setter forces the form back to it when a view reports another type.
        /// </summary>
        public const int VIEW_STYLE_DV = 0;

        /// <summary>
        /// Manager view ids. FindAccountingViews matches quick views whose ManagerView property
        /// contains one of the last two, and ClickViewItem builds ids with the same AccountInfo_MV
        /// prefix.
        /// </summary>
        public const string MGN_VIEW_ID_DEF = "AccountInfo";
        public const string MGN_VIEW_ID_ACCOUNTS = "AccountInfo_MV_Accounts";
        public const string MGN_VIEW_ID_ACCOUNTING_DEVICES = "AccountInfo_MV_Accounting_Devices";

        /// <summary>
        /// Values of flowController.ConstId for the two views. The same string is the quick-view
        /// property key that holds the ';'-separated id list, and DisplaySum picks one of them by
        /// view type.
        /// </summary>
        public const string ACCOUNTS = "Accounts";
        public const string ACCOUNTING_DEVICES = "AccountingDevices";
        /// <summary>
        /// Property key holding the hide-unmanaged flag as a Boolean string; it is written only for
        /// the accounting-devices view and read back by _Show.
        /// </summary>
        public const string HIDE_UNMANAGED_DEVICES = "HideUnmanagedDevices";

        public static string FEATURE_ACCOUNT = "Account";

        /// <summary>
        /// One more than the largest 8-digit account id (99999999). GenerateSortingValueByAccountID
        /// subtracts it once per leading zero, which pushes zero-prefixed ids below every plain id.
        /// </summary>
        const long MaxAccountIDValue = 100000000;

        /// <summary>
        /// These labels are localized once, when the type is initialized, so they keep the language
        /// active at that moment; GetAccountStatusLocalizedByInt returns one of them.
        /// </summary>
        public static readonly string ACC_CONSTANT_NORMAL_localized = LocalizeManager.GetLocalized("Normal");
        public static readonly string ACC_CONSTANT_WARNING_localized = LocalizeManager.GetLocalized("Warning");
        public static readonly string ACC_CONSTANT_EXCEEDED_localized = LocalizeManager.GetLocalized("Exceeded");

        #endregion Data


        #region Class GlobalEventHandler
        /// <summary>
        /// Raised through FireAccountListUpdatedEvent and FireSetDeviceBusyEvent with this instance
        /// as sender; when no handler is attached, nothing happens.
        /// </summary>
        public event GlobalEventHandler AccountListUpdatedEvent;
        public event GlobalEventHandler SetDeviceBusy;


        #endregion Class GlobalEventHandler

        /// <summary>
        /// Set true by every UpdateDisplay and false by _Show when there is no active view; Visible
        /// combines it with the form's existence.
        /// </summary>
        bool bVisible = false;

        /// <summary>
        /// Constructor.
        /// </summary>
        private AccountInfo()
        {
            // Common string resources are cached once per instance and exposed through
            // CommonResources.
            commonResources = CommonStringResourceManager.StringResourceManager;

            // on exit this plugin will disposed.
            System.Windows.Forms.Application.ThreadExit += new System.EventHandler(Application_ThreadExit);
        }

        /// <summary>
        /// Get the instance of the AccountInfo class. 
        /// </summary>
        /// <value>Current instance of AccountInfo class.</value>
        public static AccountInfo Instance
        {
            get
            {
                // Double-checked locking. The outer check skips the lock once the singleton
                // exists, and the inner check stops a thread that waited on the lock from creating
                // a second instance.
                if (instance == null)
                {
                    bool lockWasTaken = false;
                    try
                    {
                        // lockWasTaken records whether Monitor.Enter actually acquired the type
                        // lock, so the finally block releases the lock only in that case, even
                        // when Enter itself is interrupted.
                        Monitor.Enter(typeof(AccountInfo), ref lockWasTaken);

                        if (instance == null)
                        {
                            // When the caller is not on the workbench form's thread,
                            // initialization runs on that thread through a synchronous Invoke, so
                            // MainForm and its controls are created on the thread that owns the
                            // workbench. The caller keeps the type lock until Invoke returns.
                            logger.Debug("AccountInfo.Instance start");

                            // Check if we call this thread from Admin Button click handlers or Outlook Add-In 
                            if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.InvokeRequired)
                                WorkbenchForm.Instance.Invoke(new ThreadStart(InitializeAccountInfo));
                            else
                                InitializeAccountInfo();

                            logger.Debug("AccountInfo.Instance end");
                        }
                    }
                    finally
                    {
                        if (lockWasTaken)
                        {
                            Monitor.Exit(typeof(AccountInfo));
                        }
                    }
                }

                return instance;
            }

        }

        /// <summary>
        /// Creates the singleton first, then the FlowController, then MainForm, which receives that
        /// controller. Because instance is assigned before the form exists, Inited already reports
        /// true while the form is still being built.
        /// </summary>
        private static void InitializeAccountInfo()
        {
            logger.Debug("AccountInfo.InitializeAccountInfo() start");
            instance = new AccountInfo();

            ResourceManager stringResource = new ResourceManager(typeof(StringResource));

            flowController = new FlowController();
            frmMain = new MainForm(flowController);
            logger.Debug("AccountInfo.InitializeAccountInfo() end");
        }

        /// <summary>
        /// Determine if the AccountInfo class is initialized or not
        /// </summary>
        /// <value>True if AccountInfo class in initialized, False otherwise.</value>
        public static bool Inited
        {
            get { return instance != null; }
        }

        #region Refresh Device
        #region Refresh

        /// <summary>
        /// Enabled only when both evaluators accept their condition: the multi managed-device
        /// selection test and the accounting-devices exclusion test. Each condition is built with a
        /// fixed name and empty properties and is evaluated with a null caller. Any exception
        /// leaves the command disabled instead of propagating.
        /// </summary>
        public bool IsRefreshEnabled
        {
            get
            {
                try
                {
                    SelectedMultiManagedDeviceConditionEvaluator selectedMultiManagedDeviceConditionEvaluator = new SelectedMultiManagedDeviceConditionEvaluator();
                    AccountingDevicesViewExcludeCondition accountViewExcludeCondition = new AccountingDevicesViewExcludeCondition();

                    if (selectedMultiManagedDeviceConditionEvaluator.IsValid(null, new Condition("Device_RefreshDevice1", new ICSharpCode.Core.Properties())))
                        if (accountViewExcludeCondition.IsValid(null, new Condition("Device_RefreshDevice2", new ICSharpCode.Core.Properties())))
                            return true;
                }
                catch (Exception ex)
                {
                    logger.Debug("AccountInfo.IsRefreshEnabled", ex);
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Runs the refresh command for the current selection. Exceptions are logged and swallowed,
        /// so a failure just ends the action.
        /// </summary>
        public void RefreshCommand()
        {
            try
            {
                RefreshAccountingDeviceCommand refreshCommand = new RefreshAccountingDeviceCommand();
                refreshCommand.Run();
            }
            catch (Exception ex)
            {
                logger.Debug("AccountInfo.RefreshCommand()", ex);
            }
        }

        #endregion Refresh

        #region Refresh All
        /// <summary>
        /// Same pattern as IsRefreshEnabled, except that a single refresh-all state evaluator
        /// decides the result.
        /// </summary>
        public bool IsRefreshAllEnabled
        {
            get
            {
                try
                {
                    AccountingRefreshAllStatesConditionEvaluator accountingRefreshAllStatesConditionEvaluator = new AccountingRefreshAllStatesConditionEvaluator();

                    if (accountingRefreshAllStatesConditionEvaluator.IsValid(null, new Condition("Device_RefreshAll", new ICSharpCode.Core.Properties())))
                        return true;
                }
                catch (Exception ex)
                {
                    logger.Debug("AccountInfo.IsRefreshAllEnabled", ex);
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Runs the refresh-all command; exceptions are logged and swallowed.
        /// </summary>
        public void RefreshAllCommand()
        {
            try
            {
                RefreshAllAccountingDeviceCommand InvokeRefreshAll = new RefreshAllAccountingDeviceCommand();
                InvokeRefreshAll.Run();
            }
            catch (Exception ex)
            {
                logger.Debug("AccountInfo.RefreshAllCommand()", ex);
            }
        }
        #endregion Refresh All

        #endregion Refresh Device

        #region Remove from view

        /// <summary>
        /// The evaluator depends on which manager view is active, and views are told apart by view
        /// id prefix. The two prefixes differ right after "AccountInfo_MV_Account" ('s' versus
        /// 'i'), so neither test can match the other's views. Any other view, a missing workbench
        /// or active view, or an exception gives false.
        /// </summary>
        public bool IsRemoveFromViewEnabled
        {
            get
            {
                try
                {
                    if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.ActiveManagerView != null)
                    {
                        string viewID = WorkbenchForm.Instance.ActiveManagerView.ViewId;

                        if (viewID.StartsWith("Account|AccountInfo_MV_Accounts"))
                        {
                            RemoveFromViewAccountConditionEvaluator removeFromViewConditionEval = new RemoveFromViewAccountConditionEvaluator();

                            if (removeFromViewConditionEval.IsValid(null, new Condition("Account_IsRemoveFromViewEnabled", new ICSharpCode.Core.Properties())))
                                return true;
                        }
                        else if (viewID.StartsWith("Account|AccountInfo_MV_Accounting_Devices"))
                        {
                            RemoveFromViewConditionEvaluator removeFromViewConditionEval = new RemoveFromViewConditionEvaluator();

                            if (removeFromViewConditionEval.IsValid(null, new Condition("AccountingDevice_IsRemoveFromViewEnabled", new ICSharpCode.Core.Properties())))
                                return true;
                        }

                        return false;
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("AccountInfo.IsRemoveFromViewEnabled", ex);
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Dispatches to the account or device remove-from-view command using the same view id
        /// prefixes as IsRemoveFromViewEnabled. When no view matches, nothing runs.
        /// </summary>
        public void RemoveFromViewCommand()
        {
            try
            {
                if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.ActiveManagerView != null)
                {
                    string viewID = WorkbenchForm.Instance.ActiveManagerView.ViewId;

                    if (viewID.StartsWith("Account|AccountInfo_MV_Accounts"))
                    {
                        RemoveAccountFromViewCommand removeFromView = new RemoveAccountFromViewCommand();
                        removeFromView.Run();
                    }
                    else if (viewID.StartsWith("Account|AccountInfo_MV_Accounting_Devices"))
                    {
                        RemoveDeviceFromViewCommand removeFromView = new RemoveDeviceFromViewCommand();
                        removeFromView.Run();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Debug("DeviceInfo.RemoveFromViewCommand()", ex);
            }
        }
        #endregion


        #region Class Tools
        /// <summary>
        /// Event handler that moves the deletion onto the workbench form's thread with a
        /// synchronous Invoke. If the workbench form is already disposed, the event is dropped.
        /// </summary>
        private static void OnDeleteDevice(object sender, GlobalEventArgs e)
        {
            try
            {
                if (logger.IsDebugEnabled) logger.Debug("AccountInfo.MainForm.OnAccountInfoDataChagned() " + e.EventType);

                if (!WorkbenchForm.Instance.IsDisposed)
                    WorkbenchForm.Instance.Invoke(new GlobalEventHandler(DeleteDevice), sender, e);
            }
            catch (Exception ex)
            {
                logger.Debug("AccountInfo.MainForm.OnAccountInfoDataChagned()", ex);
            }
        }

        /// <summary>
        /// Expects the event properties to hold a collection under delete_devices_ids, the key that
        /// DeleteDeviceFromDB fills with a one-element list. Each non-null entry is turned into a
        /// string and removed from AccountInfoMemoryDB. If the value is not a collection, the cast
        /// yields null, the loop throws, and the exception is only logged.
        /// </summary>
        private static void DeleteDevice(object sender, GlobalEventArgs e)
        {
            try
            {
                IDictionary props = e.GetProperties();

                if (props != null && props.Contains("delete_devices_ids"))
                {
                    ICollection arrDeviceIDs = props["delete_devices_ids"] as ICollection;

                    foreach (object obj in arrDeviceIDs)
                    {
                        if (obj != null)
                            AccountInfoMemoryDB.DeleteDevice(obj.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Debug("AccountInfo.AccountInfo.DeleteDevice()", ex);
            }
        }

        /// <summary>
        /// Classifies the active manager view by the text of its Data, which is its column list.
        /// ACCOUNT_ID is tested first, so data naming both ids counts as the accounts view; data
        /// naming neither gives All. Unknown is only the initial value and is never returned. The
        /// workbench form and its active manager view must be non-null.
        /// </summary>
        public static AccountType TypeListView
        {
            get
            {
                AccountType type = AccountType.Unknown;                

                if (WorkbenchForm.Instance.ActiveManagerView.Data.Contains("ACCOUNT_ID"))
                    type = AccountType.AccountsView;
                else if (WorkbenchForm.Instance.ActiveManagerView.Data.Contains("DEVICE_ID"))
                    type = AccountType.AccountingDevicesView;
                else
                    type = AccountType.All;    

                return type;
            }
        }

        /// <summary>
        /// Maps a status text to a group through ordered, culture-invariant, case-insensitive
        /// tests, and the first match wins. The prefix tests catch whole families: "Low Toner"
        /// gives WARNING and "Add Paper" gives ERROR. Text that matches nothing falls back to
        /// READY, and so does null, whose Equals call throws and is caught.
        /// </summary>
        public static StatusGroup GetStatusGroup(string sStatus)
        {
            try
            {
                if (sStatus.Equals("Ready", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.READY;
                if (sStatus.Equals("Printing", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.READY;

                if (sStatus.StartsWith("Low", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.WARNING;

                if (sStatus.Equals("Paper Jam", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.ERROR;
                if (sStatus.Equals("Cover Open", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.ERROR;
                if (sStatus.Equals("Offline", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.ERROR;
                if (sStatus.Equals("Needs Attention", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.ERROR;
                if (sStatus.StartsWith("Add", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.ERROR;

                if (sStatus.Equals("Not Connected", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.NOT_CONNECTED;

                if (sStatus.Equals("Unmanage", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.UNMANAGED;

                if (sStatus.Equals("Upgrading", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.BUSY;
                if (sStatus.Equals("Configuring", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.BUSY;

                // "Limit Warning" does not start with "Low", so it passes the earlier prefix rule
                // and reaches this exact test.
                if (sStatus.Equals("Limit Warning", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.WARNING;
                if (sStatus.Equals("Limit Exceeded", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.ERROR;

                if (sStatus.Equals("Normal", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.ACCOUNT_NORMAL;
                if (sStatus.Equals("Warning", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.ACCOUNT_WARNING;
                if (sStatus.Equals("Exceeded", StringComparison.InvariantCultureIgnoreCase)) return StatusGroup.ACCOUNT_EXCEEDED;
            }
            catch(Exception ex)
            {
                if (logger.IsDebugEnabled) logger.Debug("AccountInfo.GetStatusGroup() sStatus = " + sStatus, ex);
                return StatusGroup.READY;
            }

            return StatusGroup.READY;
        }

        #endregion

        #region Class Properties


        public bool Visible
        {
            get 
            {
                return frmMain != null && bVisible; 
            }
        }

        public Control CurContentView
        {
            get { return frmMain.CurView; }
        }

        /// <summary>
        /// The new view is stored first. A view whose ViewType differs from VIEW_STYLE_DV switches
        /// the form to the detail style and resets its detail data source; a detail view or null
        /// changes nothing else.
        /// </summary>
        public IManagerView ActiveManagerView
        {
            get { return pActiveManagerView; }
            set
            {
                pActiveManagerView = value;

                if (pActiveManagerView != null)
                {
                    if (pActiveManagerView.ViewType == VIEW_STYLE_DV)
                    {
                    }
                    else
                    {
                        frmMain.ViewStyle = VIEW_STYLE_DV;
                        frmMain.ResetDetailViewDataSource();
                    }
                }
            }
        }

        /// <summary>
        /// Rows currently shown by the flow controller, as DataRowView items; RemoveFromView walks
        /// them.
        /// </summary>
        public IList ViewingAccountsList
        {
            get { return flowController.ViewingAccounts.List; }
        }

        public DataView GenerateCurrentTableWithAllColumns()
        {
            return flowController.GenerateTableWithAllColumnes();
        }

        public System.Collections.Generic.List<string> AvailableColumnIds
        {
            get
            {
                return frmMain.AvailableColumnIds;
            }
        }

        /// <summary>
        /// Joins DisplayColumns with ';', so {"A", "B"} becomes "A;B". GetViewProperties stores
        /// this string and _Show splits it back on ';', so a column id must not contain ';'.
        /// </summary>
        public string ColumnsString
        {
            get
            {
                StringBuilder str = new StringBuilder();
                for (int i = 0; i < flowController.DisplayColumns.Length; i++)
                {
                    if (str.Length > 0)
                        str.Append(';');

                    str.Append(flowController.DisplayColumns[i]);
                }

                return str.ToString();
            }
        }

        public string[] Columns
        {
            get
            {
                return flowController.DisplayColumns;
            }
        }

        public string SortColumn
        {
            get
            {
                return flowController.SortColumn;
            }
        }

        public bool SortAscending
        {
            get
            {
                return flowController.SortAscending;
            }
        }

        public string ColumnsWidth
        {
            get
            {
                return frmMain.ColumnsWidth;
            }
        }

        /// <summary>
        /// The count and id members return 0 or a fresh empty list when the form does not exist
        /// yet. The other pass-through members require the form.
        /// </summary>
        public int DisplayAccountTotalCount
        {
            get
            {
                return (frmMain == null) ? 0 : frmMain.TotalAccountCount;
            }
        }

        public int SelectedIDCount
        {
            get
            {
                return (frmMain == null) ? 0 : frmMain.SelectedIDCount;
            }
        }

        public System.Collections.Generic.List<string> SelectedIds
        {
            get
            {
                return (frmMain == null) ? new System.Collections.Generic.List<string>() : frmMain.SelectedIds;
            }
        }

        public System.Collections.Generic.List<string> AllIds
        {
            get
            {
                return (frmMain == null) ? new System.Collections.Generic.List<string>() : frmMain.AllIds;
            }
        }

        public System.Resources.ResourceManager CommonResources
        {
            get
            {
                return commonResources;
            }
        }

        public string DisplaySearchCriteria
        {
            get
            {
                return flowController.SearchCriteria;
            }
        }

        /// <summary>
        /// Criteria captured by _Show, ClickViewItem and Search. The getter turns null into an
        /// empty string, so GetViewProperties can store it directly.
        /// </summary>
        string sSearchCriteria;
        internal string SearchCriteria
        {
            get
            {
                return sSearchCriteria != null ? sSearchCriteria : string.Empty;
            }
        }

        /// <summary>
        /// OR-joined id filter that _Show builds for type 2 quick views and leaves empty otherwise;
        /// it is read back as never null.
        /// </summary>
        string sDisplayAccountingCriteria;
        internal string DisplayAccountingCriteria
        {
            get
            {
                return sDisplayAccountingCriteria != null ? sDisplayAccountingCriteria : string.Empty;
            }
        }

        /// <summary>
        /// Both quick-search getters map a null value from the form to an empty string; frmMain
        /// itself must exist.
        /// </summary>
        internal string QuickSearchCriteria
        {
            get
            {
                return frmMain.QuickSearchCriteria != null ? frmMain.QuickSearchCriteria : string.Empty;
            }
        }

        internal string QuickSearchText
        {
            get
            {
                return (frmMain.QuickSearchText ?? string.Empty);
            }
        }

        public bool IsUnmanagedDevicesHidden
        {
            get
            {
                return flowController.HideUnmanagedDevices;
            }
        }

        #endregion

        private void Application_ThreadExit(object sender, EventArgs e)
        {
        }

        #region RefreshXXX
        /// <summary>
        /// Refreshes every id whose flag is true in the dictionary from GetDevicesManageList(true).
        /// For example, {A: true, B: false} refreshes only A.
        /// </summary>
        public void RefreshAllManagedAccountingDevices()
        {
            System.Collections.Generic.Dictionary<string, bool> dicManagedDevices = flowController.GetDevicesManageList(true);

            System.Collections.Generic.List<string> lstManagedDevices = new System.Collections.Generic.List<string>();
            foreach (System.Collections.Generic.KeyValuePair<string, bool> pair in dicManagedDevices)
                if (pair.Value) lstManagedDevices.Add(pair.Key);

            RefreshAccountingDevices(lstManagedDevices);
        }

        /// <summary>
        /// Ids found as keys in GetDevicesManageList(true) go to the first list and all others to
        /// the second. Both lists are added, in that order, as parameters for
        /// flowController.RefreshIDs. The progress maximum is the total number of ids given: for
        /// ids [A, X] where only A is a key, the lists are [A] and [X] and the maximum is 2.
        /// </summary>
        public void RefreshAccountingDevices(System.Collections.Generic.List<string> arrDeviceIds)
        {
            // Sort refresh params
            System.Collections.Generic.List<string> lstDevicesIP = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> lstDevicesMac = new System.Collections.Generic.List<string>();

            System.Collections.Generic.Dictionary<string, bool> dctDevices = flowController.GetDevicesManageList(true);

            foreach (string sDeviceID in arrDeviceIds)
                if (dctDevices.ContainsKey(sDeviceID))
                    lstDevicesIP.Add(sDeviceID);
                else
                    lstDevicesMac.Add(sDeviceID);


            // The window runs the delegate with the added parameters. ShowDialog makes it modal,
            // so this method returns only after the window closes.
            LoadingWindow loadingWindow = new LoadingWindow();
            loadingWindow.SetWindowCaption(LocalizeManager.GetLocalized("caption_Refresh_Accounting_Devices"));
            loadingWindow.IsCloseOnCancel(true);
            loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("Loading"));
            loadingWindow.SetProgressMaximum(arrDeviceIds.Count);
            loadingWindow.SetProgressType(ProgressBarStyle.Continuous);

            loadingWindow.ProcessParamsDelegate = new ProgressRoutineDelegateParams(flowController.RefreshIDs);
            loadingWindow.AddParameter(lstDevicesIP);
            loadingWindow.AddParameter(lstDevicesMac);

            CoperUtilites.SetProgressStandardColumns(loadingWindow);
            loadingWindow.ShowDialog();
        }

        /// <summary>
        /// Pass-throughs to the flow controller that look up one row or one property value by id.
        /// </summary>
        public DataRow GetDataRow(string sDeviceID)
        {
            return flowController.GetCompleteDataRow(sDeviceID);
        }

        public string GetPropertyById(string sID, string sPropName)
        {
            return flowController.GetPropertyById(sID, sPropName);
        }
        #endregion

        #region View Section

        /// <summary>
        /// This method generates filter string for quick searching.
        /// </summary>
        /// <param name="sInput">sInput quick search text</param>
        /// <returns>Filter string</returns>
        public string GenerateQuickSearchCriteria(string sInput)
        {
            // Null or empty input means no filter. Otherwise the escaped text is wrapped in '*'
            // wildcards and matched as a substring. In the accounts view it is matched against
            // ACCOUNT_ID only; in the devices view against display name, IP address, host name and
            // model, joined with OR. For input ab in the devices view the result begins
            // DISPLAY_NAME like '*ab*' OR IP_ADDRESS like '*ab*'. The All view gets no filter.
            if (string.IsNullOrEmpty(sInput))
                return string.Empty;

            // Escaping happens before the wildcards are added, so a '*' or '%' typed by the user
            // is matched literally and a quote cannot end the string literal.
            sInput = EscapeLikeValue(sInput);

            switch (TypeListView)
            {
                case AccountType.AccountsView:
                    {
                        return new StringBuilder().Append("ACCOUNT_ID").Append(" like ").Append("'*" + sInput + "*'").ToString();
                    }
                case AccountType.AccountingDevicesView:
                    {
                        return new StringBuilder().Append("DISPLAY_NAME").Append(" like ").Append("'*" + sInput + "*'").
                                                        Append(" OR ").Append("IP_ADDRESS").Append(" like ").Append("'*" + sInput + "*'").
                                                        Append(" OR ").Append("HOST_NAME").Append(" like ").Append("'*" + sInput + "*'").
                                                        Append(" OR ").Append("MODEL_NAME").Append(" like ").Append("'*" + sInput + "*'").ToString();
                    }
                case AccountType.All:
                    return string.Empty;
            }

            return string.Empty;
        }


        /// <summary>
        /// Central redraw path. Null or empty arguments keep the flow controller's current
        /// criteria, columns and sort settings, except that an empty criteria string is stored and
        /// replaces the old one. A non-empty sSortAscending must read "True" or "False" in any
        /// letter case, or Boolean.Parse throws out of this method.
        /// </summary>
        public void UpdateDisplay(string sCriteria, string[] arrColumns, string sSortColumn, string sSortAscending, string[] arrColumnsWidth, int nViewStyle)
        {
            if (sCriteria != null)
                flowController.SearchCriteria = sCriteria;

            if (arrColumns != null && arrColumns.Length > 0)
            {
                flowController.DisplayColumns = arrColumns;
            }

            if (!string.IsNullOrEmpty(sSortColumn))
                flowController.SortColumn = sSortColumn;

            if (sSortAscending != null && sSortAscending.Length > 0)
                flowController.SortAscending = Boolean.Parse(sSortAscending);

            // The column header context menu reference is cleared before the data is rebuilt and
            // re-added only after the form redraws for the new style. The sort glyph is set last,
            // from the flow controller's values, which may be the unchanged previous ones.
            frmMain.CleanColumnHeaderContextMenuRef();
            flowController.UpdateDisplayAccounts(TypeListView);

            frmMain.ViewStyle = nViewStyle;
            frmMain.SetColumnWidth(arrColumnsWidth);

            // The view is marked visible before the form redraws, so Visible is already true while
            // UpdateDisplayByViewStyle runs.
            bVisible = true;

            frmMain.UpdateDisplayByViewStyle();

            frmMain.AddColumnHeaderContextMenuRef();

            frmMain.SetSortingGlyphForColumn(flowController.SortColumn, flowController.SortAscending);
        }

        /// <summary>
        /// This method 
        /// manages and unmanages selected device in accounting devices view.
        /// </summary>
        public void ManageUnmanageDevices(System.Collections.Generic.List<string> lstDeviceIds, bool manage)
        {
            // Keeps only the ids that are keys in GetDevicesManageList(!manage): managing looks
            // them up in the dictionary returned for false, unmanaging in the one for true. For
            // ids [A, B] where only B is a key, only B is passed on and the progress maximum is 1.
            // The flag and the filtered list go, in that order, to flowController.DoManageUmmanage
            // through a modal progress window.
            try
            {
                // Filter ids who need to be manged/unmanaged
                System.Collections.Generic.List<string> tillManageIDs = new System.Collections.Generic.List<string>();

                System.Collections.Generic.Dictionary<string, bool> dctExistDevices = flowController.GetDevicesManageList(!manage);

                foreach (string sDeviceID in lstDeviceIds)
                    if (dctExistDevices.ContainsKey(sDeviceID))
                        tillManageIDs.Add(sDeviceID);

                LoadingWindow loadingWindow = new LoadingWindow();
                string s = manage ? LocalizeManager.GetLocalized("caption_Manage_Accountin_Devices") : LocalizeManager.GetLocalized("caption_Unmanage_Accounting_Devices");
                loadingWindow.SetWindowCaption(s);
                loadingWindow.IsCloseOnCancel(true);
                loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("accounting_loading"));
                loadingWindow.SetProgressMaximum(tillManageIDs.Count);
                loadingWindow.SetProgressType(ProgressBarStyle.Continuous);

                loadingWindow.ProcessParamsDelegate = new ProgressRoutineDelegateParams(flowController.DoManageUmmanage);
                loadingWindow.AddParameter(manage);
                loadingWindow.AddParameter(tillManageIDs);

                CoperUtilites.SetProgressStandardColumns(loadingWindow);
                loadingWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled) logger.Debug("AccountInfo.ManageUnmanageDevices()", ex);
            }
        }
        #endregion View Section

        public void FireAccountListUpdatedEvent(GlobalEventArgs args)
        {
            if(AccountListUpdatedEvent != null)
                AccountListUpdatedEvent(this, args);
        }

        public void FireSetDeviceBusyEvent(GlobalEventArgs args)
        {
            if (SetDeviceBusy!=null)
                SetDeviceBusy(this, args);
        }

        #region Frame Properties G-XXX

        public string GetFormatedDataString(string sColumnId, string sDeviceId, string sValue)
        {
            return frmMain.GetFormatedDataString(sColumnId, sDeviceId, sValue);
        }


        /// <summary>
        /// Two columns are handled before normal formatting. IP_ADDRESS_FOR_SORTING yields the raw
        /// IP_ADDRESS value from the device database, or an empty string when that value is not a
        /// string. SCAN_FAX yields an empty string for a device whose SUPPORT_FAX is missing or
        /// equals "no" in any letter case. Everything else goes to the form's formatter, including
        /// SCAN_FAX for fax-capable devices or with an empty device id.
        /// </summary>
        public string GetFormatedDataStringAlternative(string sColumnId, string sDeviceId, string sValue)
        {
            if (sColumnId.Equals("IP_ADDRESS_FOR_SORTING"))
            {
                object ipAddress = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceId, "IP_ADDRESS");
                if (ipAddress is string)
                    return ipAddress as string;

                return string.Empty;
            }

            if (sColumnId.Equals("SCAN_FAX") && !string.IsNullOrEmpty(sDeviceId))
            {
                object supportFax = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceId, "SUPPORT_FAX");
                if (supportFax == null || supportFax.ToString().ToLower().Equals("no"))
                    return "";
            }

            return GetFormatedDataString(sColumnId, sDeviceId, sValue);
        }

        #endregion Frame Properties G-XXX

        /// <summary>
        /// True only when DEVICE_STATUS is Upgrading or Configuring, compared without case;
        /// GetStatusGroup maps the same two texts to BUSY. DBNull, null, a missing column or any
        /// other exception gives false.
        /// </summary>
        public bool IsDeviceUpgradingOrConfiguring(DataRow dataRow)
        {
            try
            {
                object obj = dataRow["DEVICE_STATUS"];
                if (obj is DBNull | obj == null)
                    return false;

                string sStatus = obj.ToString();

                if (sStatus.Equals("Upgrading", StringComparison.InvariantCultureIgnoreCase) ||
                    sStatus.Equals("Configuring", StringComparison.InvariantCultureIgnoreCase))
                    return true;

                return false;
            }
            catch (Exception ex)
            {
                logger.Debug("AccountInfo.IsDeviceUpgradingOrConfiguring()", ex);
                return false;
            }
        }

        #region Acct: Tool for RalvaNix event Acctinfo_show

        /// <summary>
        /// Clears both captured criteria and reloads the available columns. With no active manager
        /// view it hides every view; otherwise it loads the active one. Saved properties, when
        /// given, restore criteria, columns, sort, widths and style; without them everything is
        /// shown with default settings. Either loading path clears the quick-search box at the end.
        /// </summary>
        internal void _Show(ICSharpCode.Core.Properties props)
        {
            sSearchCriteria = string.Empty;
            sDisplayAccountingCriteria = string.Empty;

            frmMain.ReloadAvailableColumns();

            if (pActiveManagerView == null)
            {
                bVisible = false;
                frmMain.HideAllViews();
                UpdateToolbar();
            }
            else
            {
                string sConstId = flowController.DBConstID;
                string constId = flowController.ConstId;

                if (props != null)
                {
                    string sInput = string.Empty;

                    sSearchCriteria = props["Criteria"];

                    // Type 2 properties carry an explicit id list under the ConstId key, and each
                    // id becomes an equality test on the DBConstID column. For "12;34" and a
                    // DBConstID of ACCOUNT_ID, the filter is ACCOUNT_ID = '12' OR ACCOUNT_ID =
                    // '34'. An empty list gives an empty filter. Other types use the saved
                    // Criteria text.
                    if (props.Contains("Type") && Convert.ToInt32(props["Type"]) == 2)
                    {
                        StringBuilder s = new StringBuilder();
                        if (!string.IsNullOrEmpty(props[constId]))
                        {
                            string[] sIDs = props[constId].Split(';');
                            for (int i = 0; i < sIDs.Length; i++)
                            {
                                if (s.Length > 0)
                                    s.Append(" OR ");

                                s.Append(sConstId).Append(" = '").Append(sIDs[i]).Append("'");
                            }
                        }
                        sDisplayAccountingCriteria = s.ToString();

                        sInput = sDisplayAccountingCriteria;
                    }
                    else
                    {
                        sDisplayAccountingCriteria = string.Empty;

                        sInput = sSearchCriteria;
                    }

                    string[] columns = null;

                    // Saved columns take priority. When they are absent or empty, the manager
                    // view's Data, a ';'-separated column list, is used instead.
                    if (props["Columns"] == null || props["Columns"].Length <= 0)
                        columns = pActiveManagerView.Data.Split(';');
                    else
                        columns = props["Columns"].Split(';');

                    // ColumnWidth must be present because it is split without a null check. A
                    // missing Style converts to 0, which is VIEW_STYLE_DV.
                    UpdateDisplay(sInput, columns, props["SortColumn"], props["Ascending"], props["ColumnWidth"].Split(';'), Convert.ToInt32(props["Style"]));

                    // Hiding is applied only when the value parses as true. False, empty or
                    // unparsable text leaves the flow controller's current hide state unchanged.
                    if (props.Contains(HIDE_UNMANAGED_DEVICES))
                    {
                        bool bval;
                        if (!string.IsNullOrEmpty(props[HIDE_UNMANAGED_DEVICES])
                            && Boolean.TryParse(props[HIDE_UNMANAGED_DEVICES], out bval))
                            if (bval)
                            {
                                frmMain.HideUnmanagedDevices();
                                UpdateToolbar();
                            }
                    }
                }
                else
                {
                    // Without properties the view starts unfiltered, sorted ascending by the
                    // DBConstID column, in style 0, with unmanaged devices shown. A null or empty
                    // Data keeps the current columns.
                    string[] columns = null;
                    if (!string.IsNullOrEmpty(pActiveManagerView.Data))
                        columns = pActiveManagerView.Data.Split(';');

                    flowController.HideUnmanagedDevices = false;
                    UpdateDisplay(string.Empty, columns, sConstId, Boolean.TrueString, null, 0);
                }

                UpdateToolbar();
                frmMain.ClearQuickSearchCriteria();
            }
        }

        /// <summary>
        /// Writes the keys that _Show reads back. Type 2 saves the ids of the selected rows, or of
        /// all rows, joined with ';' under the ConstId key and clears Criteria. For selected ids
        /// [5, 7] the value is "5;7"; with no ids it is "none", which _Show turns into a filter on
        /// the literal id none. Other types save the current search criteria and an empty id list.
        /// On an exception, the properties written so far are returned.
        /// </summary>
        internal ICSharpCode.Core.Properties GetViewProperties(int nQVType, bool bSelectedDeviceOnly)
        {
            ICSharpCode.Core.Properties props = new ICSharpCode.Core.Properties();
            StringBuilder s = new StringBuilder();
            try
            {
                if (nQVType == 2)
                {
                    System.Collections.Generic.List<string> ids;
                    if (bSelectedDeviceOnly)
                        ids = SelectedIds;
                    else
                        ids = frmMain.AllIds;

                    if (ids.Count > 0)
                    {
                        for (int i = 0; i < ids.Count; i++)
                        {
                            if (s.Length > 0)
                                s.Append(";");

                            s.Append(ids[i]);
                        }
                    }
                    else
                        s.Append("none");

                    props["Criteria"] = string.Empty;
                    props[flowController.ConstId] = s.ToString();
                }
                else
                {
                    props["Criteria"] = SearchCriteria;
                    props[flowController.ConstId] = string.Empty;
                }

                // The hide flag is saved only for the accounting-devices view. The style is always
                // saved as VIEW_STYLE_DV, whatever style the form shows.
                if (flowController.ConstId == ACCOUNTING_DEVICES)
                    props[HIDE_UNMANAGED_DEVICES] = flowController.HideUnmanagedDevices.ToString();

                props["Style"] = string.Format("{0}", VIEW_STYLE_DV);
                props["Columns"] = ColumnsString;
                props["ColumnWidth"] = ColumnsWidth;
                props["SortColumn"] = SortColumn;
                props["Ascending"] = SortAscending.ToString();
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled) logger.Debug("AccountInfo.RemoveFromView()", ex);
            }

            return props;
        }

        /// <summary>
        /// Removes the selected rows from the selected quick view by rebuilding its id list from
        /// the rows still shown, skipping the selected ids and any row whose status column reads
        /// Total. With shown ids 1, 2 and 3 plus a total row, and 2 selected, the saved list is
        /// "1;3" and the filter is two equality tests on the DBConstID column joined with OR. Does
        /// nothing when no quick view is selected.
        /// </summary>
        internal void RemoveFromView()
        {
            try
            {
                QuickView qv = WorkbenchForm.Instance.SelectedQuickView;
                if (qv == null) return;

                string constId = flowController.ConstId;
                string sConstId = flowController.DBConstID;


                System.Collections.Generic.List<string> ids = SelectedIds;
                StringBuilder s = new StringBuilder();
                StringBuilder sIDs = new StringBuilder();
                System.Collections.IList list = ViewingAccountsList;
                for (int i = 0; i < list.Count; i++)
                {
                    DataRow row = ((DataRowView)list[i]).Row;
                    string sID = row[sConstId].ToString();
                    if (Convert.ToString(row[flowController.StatusConst]) == "Total"
                        || ids.Contains(sID))
                        continue;


                    if (s.Length > 0)
                    {
                        s.Append(";");
                        sIDs.Append(" OR ");
                    }

                    s.Append(sID);
                    sIDs.Append(sConstId).Append(" = '").Append(sID).Append("'");
                }

                // When every shown row is removed, the saved list and the filter both name the
                // literal id none instead of being left empty.
                if (sIDs.Length <= 0)
                {
                    s.Append("none");
                    sIDs.Append(sConstId).Append(" = 'none'");
                }

                if (qv.Properties.Contains(constId))
                    qv.Properties.Remove(constId);

                qv.Properties[constId] = s.ToString();

                // Resets the form's stored mouse-down row index to 0 before the list is reloaded
                // with fewer rows; DeleteAccount and DeleteDeviceFromDB do the same.
                frmMain.nRowIdxFromMouseDown = 0;

                UpdateDisplay(sIDs.ToString(), null, null, null, null, VIEW_STYLE_DV);
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled) logger.Debug("AccountInfo.RemoveFromView()", ex);
            }
        }

        /// <summary>
        /// Switches to the manager view named by the part of sMenuID from its last underscore, so
        /// "X_Accounts" selects AccountInfo_MV_Accounts. sMenuID must contain an underscore, or
        /// Substring throws. When the old view has display criteria, the new view is selected with
        /// highlighting only and redisplayed with them; otherwise it is simply selected. The
        /// quick-search text is restored only when the carried quick-search criteria are non-empty.
        /// </summary>
        internal void ClickViewItem(string sMenuID)
        {

            if (sMenuID == null)
                return;

            // The search state of the view being left is read before any selection change, because
            // the active manager view is replaced below.
            sSearchCriteria = WorkbenchForm.Instance.ActiveManagerView.SearchCriteria;
            sDisplayAccountingCriteria = WorkbenchForm.Instance.ActiveManagerView.DisplayItemsCriteria;

            frmMain.QuickSearchCriteria = WorkbenchForm.Instance.ActiveManagerView.QuickSearchCriteria;
            string sQuickSearchText = WorkbenchForm.Instance.ActiveManagerView.QuickSearchText;

            string sDisplaySearchCriteria = WorkbenchForm.Instance.ActiveManagerView.DisplaySearchCriteria;

            int idx = sMenuID.LastIndexOf('_');
            string newViewID = "AccountInfo_MV" + sMenuID.Substring(idx);

            if (WorkbenchForm.Instance.SelectedManagerView != null)
            {
                if (sDisplaySearchCriteria != null && sDisplaySearchCriteria.Length > 0)
                {
                    WorkbenchForm.Instance.HighlightManagerViewOnly = true;
                    WorkbenchForm.Instance.SelectManagerView(newViewID);
                    ActiveManagerView = WorkbenchForm.Instance.GetManagerView(newViewID);

                    WorkbenchForm.Instance.ActiveManagerView = ActiveManagerView;
                    UpdateDisplay(sDisplaySearchCriteria, pActiveManagerView.Data.Split(';'), null, null, null, VIEW_STYLE_DV);
                }
                else
                {
                    WorkbenchForm.Instance.SelectManagerView(newViewID);                    
                }
            }
            else
            {
                // With no selected manager view, the new view is made active directly and
                // redisplayed with the carried criteria. If those criteria are null, the flow
                // controller keeps its current ones.
                ActiveManagerView = WorkbenchForm.Instance.GetManagerView(newViewID);

                WorkbenchForm.Instance.ActiveManagerView = ActiveManagerView;

                UpdateDisplay(sDisplaySearchCriteria, pActiveManagerView.Data.Split(';'), null, null, null, VIEW_STYLE_DV);
            }

            if (frmMain.QuickSearchCriteria != null && frmMain.QuickSearchCriteria.Length > 0)
                frmMain.QuickSearchText = sQuickSearchText;
        }

        internal void SelectAll()
        {
            frmMain.SelectAll();
        }

        // When pressed Ctrl+X
        public void Cut()
        {
            frmMain.Cut();
        }

        // When pressed Ctrl+V.
        public void Paste()
        {
            frmMain.Paste();
        }

        // When pressed Ctrl+C.
        public void Copy()
        {
            frmMain.Copy();
        }

        // True if Ctrl+V is allowed
        public bool EnablePaste
        {
            get
            {
                return frmMain.EnablePaste;
            }
        }

        internal void FocusQuickSearch()
        {
            frmMain.FocusQuickSearch();
        }

        /// <summary>
        /// Stores the criteria, clears quick search and redisplays with the current columns. It
        /// then reselects the ids that were selected before the redisplay rebuilt the list, and
        /// marks the selected quick view as changed.
        /// </summary>
        internal void Search(string sSearchCriteria)
        {
            this.sSearchCriteria = sSearchCriteria;
            frmMain.ClearQuickSearchCriteria();

            System.Collections.Generic.List<string> sIDs = frmMain.SelectedIds;

            UpdateDisplay(sSearchCriteria, Columns, null, null, null, VIEW_STYLE_DV);
            frmMain.SelectDetailview(sIDs);

            WorkbenchForm.Instance.SetQuickViewChanged(true);
            UpdateToolbar();
        }

        /// <summary>
        /// Runs the toolbar update on the form's thread. Off that thread it goes through a
        /// synchronous Invoke of the form's toolbar event handler; otherwise it calls UpdateToolbar
        /// directly. With no form it does nothing.
        /// </summary>
        internal void UpdateToolbar()
        {
            if (frmMain == null)
                return;
            else if(frmMain.InvokeRequired)
            {
                GlobalEventArgs eventArg = new GlobalEventArgs("AccountInfo_UpdateToolbar");
                frmMain.Invoke(new GlobalEventHandler(frmMain.DeviceInfo_UpdateToolbar), this, eventArg);
            }
            else
                frmMain.UpdateToolbar();
        }

        internal bool IsDeviceBusy(string sDeviceId)
        {
            return flowController.IsDeviceBusy(sDeviceId);
        }

        /// <summary>
        /// Makes user text literal inside a quoted LIKE pattern of a DataColumn expression. Each
        /// '*', '%', '[' and ']' is enclosed in brackets, and a single quote is doubled, so 50%'s
        /// becomes 50[%]''s. The input must not be null.
        /// </summary>
        private string EscapeLikeValue(string valueWithoutWildcards)
        {
            // From: http://support.microsoft.com/?scid=kb%3Ben-us%3B303271&x=10&y=20
            // List of characters that needs to be escaped: *, %, [, ].
            var sb = new StringBuilder();
            for (int i = 0; i < valueWithoutWildcards.Length; i++)
            {
                char c = valueWithoutWildcards[i];
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append("[").Append(c).Append("]");
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Asks for Yes/No confirmation in a message box owned by the workbench form. Only Yes
        /// resets the counters for the given ids through the flow controller.
        /// </summary>
        public void ResetCounters(System.Collections.Generic.List<string> iDs)
        {
            if (System.Windows.Forms.MessageBox.Show(WorkbenchForm.Instance, LocalizeManager.GetLocalized("mes_reset_all_account_counters_on_selected_devices"),
                WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
               flowController.ResetCounters(iDs);
        }
        /// <summary>
        /// Same confirmation pattern. On Yes, the ids and the ResetAccountCounters operation go to
        /// the static FlowController helper.
        /// </summary>
        public void ResetAccountsCounters(System.Collections.Generic.List<string> iDs)
        {
            if (System.Windows.Forms.MessageBox.Show(WorkbenchForm.Instance, LocalizeManager.GetLocalized("mes_reset_selected_account_counters"),
                WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                FlowController.DoOperationForAllAccountsForAllDevices(iDs, AccountOperations.ResetAccountCounters);
        }

        /// <summary>
        /// On Yes, the stored mouse-down row index is reset before the RemoveAccount operation
        /// runs; No leaves everything untouched.
        /// </summary>
        public void DeleteAccount(System.Collections.Generic.List<string> iDs)
        {
            if (System.Windows.Forms.MessageBox.Show(WorkbenchForm.Instance, LocalizeManager.GetLocalized("mes_delete_selected_account"),
                WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
            {
                frmMain.nRowIdxFromMouseDown = 0;
                FlowController.DoOperationForAllAccountsForAllDevices(iDs, AccountOperations.RemoveAccount);
            }
        }

        /// <summary>
        /// The tool command argument is not used here. The form applies the hiding, and the toolbar
        /// is then refreshed to match.
        /// </summary>
        internal void HideUnmanagedDevices(AbstractKMToolCommand hideUnhideUnmanageToolCom)
        {
            frmMain.HideUnmanagedDevices();

            UpdateToolbar();
        }

        /// <summary>
        /// Appends the active view's selected items to a type 2 quick view that was dropped on. A
        /// new type 2 property set is requested from the active manager view, and its id list is
        /// concatenated after the drop target's existing list. Duplicates are kept, so "1;2" plus
        /// "2;3" gives "1;2;2;3". Nothing happens when there is no selection list or the target is
        /// missing or of another type.
        /// </summary>
        internal void AddItemToQV(QuickView qvDrop)
        {
            System.Collections.Generic.List<string> lstIdsToAddInQV = ActiveManagerView.SelectedItemIds;
            if (lstIdsToAddInQV != null)
            {
                if (qvDrop == null || qvDrop.ViewType != 2) return;

                ICSharpCode.Core.Properties properties = ActiveManagerView.AddQuickView(2);
                System.Collections.Generic.List<string> idsArr = new System.Collections.Generic.List<string>();
                string constId = flowController.ConstId;
                if (qvDrop.Properties.Contains(constId))
                {
                    idsArr.AddRange(qvDrop.Properties[constId].Split(';'));
                    qvDrop.Properties.Remove(constId);
                }

                idsArr.AddRange(properties[constId].Split(';'));
                StringBuilder s = new StringBuilder();
                foreach (string sId in idsArr)
                {
                    if (s.Length > 0)
                        s.Append(";");
                    s.Append(sId);
                }
                qvDrop.Properties[constId] = s.ToString();
            }
        }

        #region Display sum
        /// <summary>
        /// Find IDs, columns and sort settings from the selected view.
        /// Combine all IDs in the query of a SQL
        /// Switch to the view what is used for the selected view
        /// Display them.
        /// </summary>
        public void DisplaySum(AccountType type)
        {
            // The static listQuickView is cleared and refilled from the selected quick-view tree
            // node and all its descendants, so results of an earlier call never mix in.
            listQuickView.Clear();
            FindAccountingViews(WorkbenchForm.Instance.SelectedQVNode, type);

            // Accounting-devices sums use the device id key and column; any other type, including
            // All, uses the account ones.
            string constId = type == AccountType.AccountingDevicesView ? ACCOUNTING_DEVICES : ACCOUNTS;
            string sDBConstId = type == AccountType.AccountingDevicesView ? "DEVICE_ID" : "ACCOUNT_ID";

            System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> columns = new System.Collections.Generic.List<string>();
            string sortColumn = null;
            StringBuilder query = new StringBuilder();
            foreach (QuickView qv in listQuickView)
            {
                // Ids accumulate across the matching quick views, minus the first Total entry of
                // each list. A view of type 1, or one without an id list, clears everything
                // gathered so far, so only views after the last such view contribute. Columns come
                // from the first view that has them, and the sort column from the last.
                if (qv.ViewType != 1 && qv.Properties.Contains(constId))
                {
                    System.Collections.Generic.List<string> arrSubIds = new System.Collections.Generic.List<string>(qv.Properties[constId].Split(';'));

                    arrSubIds.Remove("Total");
                    ids.AddRange(arrSubIds);
                }
                else ids.Clear();

                if (qv.Properties.Contains("Columns") && columns.Count < 1)
                    columns.AddRange(qv.Properties["Columns"].Split(';'));

                if (qv.Properties.Contains("SortColumn"))
                    sortColumn = qv.Properties["SortColumn"];
            }

            // Each id becomes an equality test joined with OR. In the devices case, ids 3 and 8
            // give DEVICE_ID = '3' OR DEVICE_ID = '8'.
            for (int i = 0; i < ids.Count; i++)
            {
                if (query.Length > 0)
                    query.Append(" OR ");

                query.Append(sDBConstId).Append(" = '").Append(ids[i]).Append("'");
            }
            //Should change/update the view first and then change/update the data,
            //otherwise, the sequence is incorrect and always left one row.
            //change/update the view

            bool bSameView;
            // The view counts as the same when the selected manager view id starts with the part
            // before '|' of the first found view's id. With no found views, nothing is switched
            // and the data is redrawn with an empty query.
            if (listQuickView.Count > 0)
            {
                if (WorkbenchForm.Instance.SelectedManagerView != null)
                    bSameView = WorkbenchForm.Instance.SelectedManagerView.ViewId.StartsWith(listQuickView[0].ManagerView.ViewId.Split('|')[0]);
                else
                    bSameView = false;
            }
            else
                bSameView = true;

            if (!bSameView)
            {
                // A different view is selected through the workbench. The same view is just made
                // active on both the workbench and this class.
                WorkbenchForm.Instance.SelectManagerView(listQuickView[0].ManagerView.ViewId);
            }
            else if (listQuickView.Count > 0)
            {
                WorkbenchForm.Instance.ActiveManagerView = ActiveManagerView = listQuickView[0].ManagerView;
            }

            // change/update the data
            UpdateDisplay(query.ToString(), columns.ToArray(), sortColumn,
                null, null, VIEW_STYLE_DV);
        }
        /// <summary>
        /// Shared across calls and instances. DisplaySum clears it before each search, and
        /// FindAccountingViews only appends.
        /// </summary>
        static System.Collections.Generic.List<QuickView> listQuickView = new System.Collections.Generic.List<QuickView>();

        /// <summary>
        /// Depth-first walk from selectedNode. It appends each node's QuickView whose ManagerView
        /// property contains the accounts id when viewType is AccountsView, or the
        /// accounting-devices id for any other type. Parents are added before their children.
        /// </summary>
        private void FindAccountingViews(TreeNode selectedNode, AccountType viewType)
        {
            if (selectedNode != null)
            {
                QuickView qv = selectedNode.Tag as QuickView;

                if (qv != null)
                {
                    string sViewID = viewType == AccountType.AccountsView ? MGN_VIEW_ID_ACCOUNTS :
                                    MGN_VIEW_ID_ACCOUNTING_DEVICES;

                    if (qv.Properties["ManagerView"].Contains(sViewID))
                        listQuickView.Add(qv);
                }

                foreach (TreeNode child in selectedNode.Nodes)
                {
                    FindAccountingViews(child, viewType);
                }
            }
        }

        #endregion Display sum

        /// <summary>
        /// Maps a numeric account status to a localized label by thresholds: 4 and above is
        /// Exceeded, 2 or 3 is Warning, and anything lower, including negatives, is Normal.
        /// </summary>
        public static string GetAccountStatusLocalizedByInt(int status)
        {
            if (status >= 4)
                return ACC_CONSTANT_EXCEEDED_localized;

            if (status >= 2)
                return ACC_CONSTANT_WARNING_localized;

            return ACC_CONSTANT_NORMAL_localized;
        }

        /// <summary>
        /// Account IDS are integers. Also be integers. Only 8 digits are valid. 
        /// In sorting they have to be coverted to negative integers to be right in list. (from the perspective of sorting) 
        /// </summary>
        /// <param name="accountID"></param>
        /// <returns></returns>
        public static long GenerateSortingValueByAccountID(string accountID)
        {
            // OTHER sorts after every id and TOTAL before every id; both are matched without case.
            // Text that is not a 64-bit integer also gets long.MaxValue. accountID must not be
            // null.
            if (accountID.ToUpper() == "OTHER")
                return long.MaxValue;

            if (accountID.ToUpper() == "TOTAL")
                return long.MinValue;

            long sortingAccountIDValue = 0;
            
            if (!Int64.TryParse(accountID, out sortingAccountIDValue))
            {
                logger.Debug("AccountInfo.FlowController.GenerateSortingValueByAccountID() Cannot parse accountID = " + accountID);
                return long.MaxValue;
            }
            // Each leading zero subtracts 100000000. "12" stays 12, "012" becomes -99999988,
            // "0012" becomes -199999988 and "099999999" becomes -1. Ids with more leading zeros
            // therefore sort first, and any zero-prefixed id of up to 8 significant digits sorts
            // before every plain one. A leading sign stops the loop at once.
            foreach (char digit in accountID)
            {
                if (digit == '0')
                    sortingAccountIDValue -= MaxAccountIDValue; // If we have a "0" in front, the sorting.ID is frames as a negative number.
                else
                    break;
            }

            return sortingAccountIDValue;
        }

        /// <summary>
        /// Deletes list of devices from The Right Button Menu.
        /// </summary>
        public void DeleteDeviceFromDB(System.Collections.Generic.List<string> lstDeviceIds)
        {
            // A null list is logged and ignored; otherwise the user must answer Yes before
            // anything is deleted.
            if (lstDeviceIds == null)
            {
                logger.Debug("AccountInfo.DeleteDeviceFromDB() lstDeviceIds is null");
                return;
            }

            if (System.Windows.Forms.MessageBox.Show(WorkbenchForm.Instance, LocalizeManager.GetLocalized("acc_msg_confirm_del_device"), WorkbenchForm.Instance.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
                return;

            try
            {
                IEventManager eventMgr = EventManagerFactory.GetEventManager();
                if (logger.IsDebugEnabled) logger.Debug("DeviceInfo.DeleteDeviceFromDB() start deleting " + lstDeviceIds.Count + " devices from DB...");

                frmMain.nRowIdxFromMouseDown = 0;
                // Each device is handled in its own try block, so a failing device is logged and
                // the loop moves on to the next.
                foreach (string sDeviceID in lstDeviceIds)
                {
                    try
                    {
                        // Descriptive properties are read from the device database before the
                        // device row is deleted, because they travel with the event fired after
                        // the row is gone. Keys come from the property name lookups; values are
                        // the matching column values.
                        Hashtable props = new Hashtable();
                        props["DEVICE_ID"] = sDeviceID;
                        logger.Debug("DeviceInfo.DeleteDeviceFromDB(" + sDeviceID + ") get device data...");
                        string sKey = DeviceProperty.GetPropertyName(5070);
                        props[sKey] = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceID, "IP_ADDRESS");
                        sKey = DeviceProperty.GetPropertyName(5021);
                        props[sKey] = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceID, "HOST_NAME");
                        sKey = DeviceProperty.GetPropertyName(5003);
                        props[sKey] = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceID, "MODEL_NAME");
                        sKey = DeviceProperty.GetPropertyName(5016);
                        props[sKey] = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceID, "MAC_ADDRESS");
                        sKey = DeviceProperty.GetPropertyName(5012);
                        props[sKey] = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceID, "SERIAL_NUMBER");
                        sKey = DeviceInfoDBConstant.GetPropertyName("DESCRIPTION");
                        props[sKey] = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceID, "DESCRIPTION");

                        // The event arguments carry a one-element id list under
                        // delete_devices_ids, the key DeleteDevice reads, and the property table
                        // under the device id itself. One event is fired per device.
                        GlobalEventArgs arg = new GlobalEventArgs("delete_devices_event");
                        System.Collections.Generic.List<string> lstIDs = new System.Collections.Generic.List<string>();
                        lstIDs.Add(sDeviceID);
                        arg["delete_devices_ids"] = lstIDs;
                        arg[sDeviceID] = props;

                        if (logger.IsDebugEnabled) logger.Debug("DeviceInfoMemoryDB.DeleteDeviceInfo(" + sDeviceID + ")...");
                        DeviceInfoMemoryDB.DeleteDeviceInfo(sDeviceID);
                        if (logger.IsDebugEnabled) logger.Debug("eventMgr.FireEvent(delete_devices_event)...");
                        eventMgr.FireEvent("delete_devices_event", this, arg);
                        if (logger.IsDebugEnabled) logger.Debug("device '" + sDeviceID + "' is deleted from database and 'delete_devices_event' is fired");
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("DeviceInfo.DeleteDeviceFromDB(" + sDeviceID + ")", ex);
                    }
                }

                // The toolbar is refreshed once, after every device has been processed.
                UpdateToolbar();
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled) logger.Debug("DeviceInfo.DeleteDeviceFromDB()", ex);
            }
        }
        #endregion
    }
}
