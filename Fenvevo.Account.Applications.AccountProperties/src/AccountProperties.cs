/*
 * Shows the account properties dialog for one device account and saves the edited values once the
 * dialog closes with OK. ShowDialogForDeviceAccount collects the account, device-account and model
 * data and builds an AccountPropertyController from them. It opens the dialog either modally or as
 * a modeless window registered with the window manager under a key, so a second request for the
 * same address and account reactivates the open window. On OK, a LoadingWindow runs
 * SaveAccountProperties, which logs in, unlocks device security, edits the account and locks it
 * again, then updates the cached accounting entry or polls the device. The two Handle methods let
 * a global event open the modeless variant on the UI thread.
 */
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceSettings;
using ICSharpCode.Core;
using log4net;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Fenvevo.Account.Applications.AccountProperties.Gui {
    public partial class AccountProperties : SectionsDialog {
        /// <summary>
        /// One static logger is shared by every dialog instance and by the static show and save
        /// routines.
        /// </summary>
        public static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Property for account properties during editing the account suntax and signature
        /// </summary>
        public static DataTable Table;

        /// <summary>
        /// Additional caption text - used for showing modification information
        /// </summary>
        private string additionalCaptionText = null;

        /// <summary>
        /// Key under which a modeless dialog is registered in the window manager; it stays null for
        /// modal dialogs, so closing them unregisters nothing.
        /// </summary>
        private string dialogKey = null;
        /// <summary>
        /// Fallback for the account-count threshold when the ACCOUNT_CRITICAL_UPDATE_COUNT property
        /// is not set: with fewer accounts than this, a full account-list poll starts without
        /// asking the user.
        /// </summary>
        private const int DEFAULT_ACCOUNT_UPDATE = 50; //Count of accounts from which critical count of accounts
        /// <summary>
        /// Name of the setting read through PropertyService that overrides DEFAULT_ACCOUNT_UPDATE.
        /// </summary>
        private const string ACCOUNT_CRITICAL_UPDATE_COUNT = "AccountCriticalCountUpdate";

        /// <summary>
        /// Constructor of the Dialog
        /// </summary>
        /// <param name="controller">class whose properties should be edited</param>
        public AccountProperties(IPropertyController controller, bool multiSet, params string[] ids)
            : base("/Fenvevo/AccountProperties/Sections", ids, controller, multiSet) {
            // The designer setup applies the resource caption and wires the help handler before
            // the dialog hides its own buttons.
            InitializeComponent();

            ShowIcon = false;
            ShowInTaskbar = false;

            //hide refresh and apply buttons
            HideRefreshButton();

            // Only OK/Cancel remain visible, so edits are either kept through the OK result or
            // dropped.
            HideApplyButton();

            // The closing handlers only log, except FormClosed, which also unregisters a modeless
            // dialog from the window manager.
            FormClosed += new FormClosedEventHandler(AccountProperties_FormClosed);
            FormClosing += new FormClosingEventHandler(AccountProperties_FormClosing);
        }

        /// <summary>
        /// Passes the extra caption text on to the main constructor, which applies the resource
        /// caption before that text is known.
        /// </summary>
        public AccountProperties(IPropertyController controller, bool multiSet, string additionalCaptionText, params string[] ids)
            : this(controller, multiSet, ids)
        {
            this.additionalCaptionText = additionalCaptionText;
            // Recomputes the caption now that additionalCaptionText is set, because the base
            // constructor built the title before this field had a value.
            UpdateWindowText(); 
        }

        public string DialogKey {
            get { return dialogKey; }
            set { dialogKey = value; }
        }

        /// <summary>
        /// Builds the caption from the resource string "$this.Text" and appends the extra text
        /// after a space, for example "&lt;caption&gt; &lt;model&gt; (&lt;ip&gt;)"; a null or empty
        /// extra text leaves the resource caption unchanged.
        /// </summary>
        protected override string GetWindowText() {
            var resources = new ComponentResourceManager(typeof(AccountProperties));
            var currCaption = resources.GetString("$this.Text");
            if(!String.IsNullOrEmpty(additionalCaptionText))
                currCaption +=" " + additionalCaptionText;
            return currCaption;
        }

        /// <summary>
        /// Logs the close reason and call stack, and does not cancel the close.
        /// </summary>
        void AccountProperties_FormClosing(object sender, FormClosingEventArgs e) {
            logger.Debug("AccountProperties.AccountProperties_FormClosing() DialogKey = " + DialogKey
                                                 + "   CloseReason = " + e.CloseReason
                                                 + "\n   StackTrace = " + Environment.StackTrace);            
        }

        /// <summary>
        /// Logs the close, then frees the window-manager slot so a later request for the same
        /// account opens a new dialog rather than finding this closed one.
        /// </summary>
        void AccountProperties_FormClosed(object sender, FormClosedEventArgs e) {
            logger.Debug("AccountProperties.AccountProperties_FormClosed() DialogKey = " + DialogKey
                                                 + "    CloseReason = " + e.CloseReason
                                                 + "\n   StackTrace = " + Environment.StackTrace);            
            // Only modeless dialogs get a key, so modal dialogs skip the removal.
            if (!String.IsNullOrEmpty(DialogKey)) {
                IWindowManager wManager = WindowManager.Instance();
                wManager.RemoveDialogWindow(DialogKey);
            }
        }

        /// <summary>
        /// Only adds a log entry with the stack trace; closing behaviour comes unchanged from the
        /// base class.
        /// </summary>
        protected override void OnClosed(EventArgs e) {
            logger.Debug("AccountProperties.OnClosed() DialogKey = " + DialogKey + "    StackTrace = " + Environment.StackTrace); 
            base.OnClosed(e);            
        }

        /// <summary>
        /// Only logs and lets the base class handle the closing, including any cancellation.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            logger.Debug("AccountProperties.OnClosing() DialogKey = " + DialogKey + "    StackTrace = " + Environment.StackTrace);
            base.OnClosing(e);
        }

        private void EditItemForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        /// <summary>
        /// This function will be called by panel. You should check again in you presentation engine
        /// for changes (which you will use in IsAnyPropChanged()).
        /// For Example if some proprtie was moved out from IsChanged method.
        /// </summary>
        /// <param name="entity">Entity of property which was changed</param>
        public override void NotifyAboutPropertyChanged(PropertyEntity entity)
        {
            // Recomputes the changed flag from the whole properties panel rather than from the one
            // entity passed in, so reverting a value can clear the flag again.
            IsAnyProprtyChanged = pnlProperties.IsChanged();
        }

        internal void RefreshExpandedSections() {
            // Reuses the update button's click handler, passing this dialog as sender, to reload
            // the expanded sections.
            btnUpdate_Click(this, new EventArgs());
        }

        /// <summary>
        /// Defaults to no extra caption and a modal dialog that saves before this call returns.
        /// </summary>
        public static void ShowDialogForDeviceAccount(string deviceId, string accountId) {
            ShowDialogForDeviceAccount(deviceId, accountId, false, true);
        }

        public static void ShowDialogForDeviceAccount(string deviceId, string accountId, bool showCaption, bool showModal) {
            
            try
            {
                // Reads the account and device-account objects from the in-memory account store;
                // errors from these lookups end in the catch blocks below and are only logged.
                var accountObj = AccountInfoMemoryDB.GetAccountObject(deviceId, accountId);
                var devAccountObj = AccountInfoMemoryDB.GetDeviceAccountObject(deviceId, true, true);
                var baseModel = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "BASE_MODEL_NAME");
                var modelName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME");
                var displayName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "DISPLAY_NAME");
                var ipAddress = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "IP_ADDRESS");
                // The base model name wins when present, otherwise the model name selects the
                // account model, for example a null base model falls back to MODEL_NAME.
                var model = ModelHandler.GetModelHandler().GetAccountModelGroupHandler().GetAcconutModel(baseModel ?? modelName);
                var faxSupported = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_FAX");
                var scannerSupported = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_SCANNER");
                // Fax and scanner support count as true only when the stored value, lowercased,
                // equals "yes"; a null value or any other text gives false.
                var mainController = new AccountPropertyController(model, accountObj, false,
                                                                   faxSupported != null && faxSupported.ToString().ToLower().Equals("yes"),
                                                                   scannerSupported != null && scannerSupported.ToString().ToLower().Equals("yes"), devAccountObj);
                // Caption suffix is model name and address, for example "<model> (<ip>)"; it is
                // dropped when showCaption is false.
                var additionalCaptionText = modelName + " (" + ipAddress + ")";
                if (!showCaption)
                    additionalCaptionText = null;
                string key = null;
                var windowManager = WindowManager.Instance();
                // Only modeless dialogs are deduplicated; the key combines the dialog type, the
                // device address and the account id.
                if(windowManager != null && !showModal)
                {
                    key = windowManager.GenerateKey(typeof(AccountProperties), ipAddress, accountId);
                    var existDialog = windowManager.GetDialogWindow(key);
                    if(existDialog != null)
                    {
                        // A matching open dialog is brought to the front and no second dialog or
                        // save is started.
                        existDialog.Activate();
                        return;
                    }                    
                }
                var accountProperties = new AccountProperties(mainController, false, additionalCaptionText, deviceId);
                if(showModal)
                {
                    // The modal branch blocks here; only an OK result starts saving, and Cancel
                    // discards the edits.
                    if(accountProperties.ShowDialog() == DialogResult.OK)
                    {
                        var loadingWnd  = new LoadingWindow();
                        loadingWnd.SetWindowCaption(accountProperties.Text);
                        loadingWnd.IsCloseOnCancel(true);
                        loadingWnd.ProcessParamsDelegate = new ProgressRoutineDelegateParams(SaveAccountProperties);
                        // Parameters are added in the order SaveAccountProperties reads them:
                        // value, model, device id, refresh flag at indexes 0 to 3.
                        loadingWnd.AddParameter(mainController.ValueToSave);
                        loadingWnd.AddParameter(model);
                        loadingWnd.AddParameter(deviceId);
                        loadingWnd.AddParameter(mainController.IsNeedToRefresh);
                        loadingWnd.SetHeaderText(LocalizeManager.GetLocalized("Saving_account_properties___"));
                        // Cancel is disabled so the device edit cannot be left half done;
                        // cancellation checks inside the save still react to IsCanceled.
                        loadingWnd.DisableCancelButton = true;
                        CoperUtilites.SetProgressStandardColumns((IProgressSender)loadingWnd);
                        loadingWnd.ShowDialog();
                    }
                }else
                {                    
                    // Modeless branch: the dialog is centred on the workbench and registered under
                    // its key before showing, so repeated requests find it.
                    windowManager.CenterFormTo(accountProperties, WorkbenchForm.Instance);
                    windowManager.SetDialogWindow(key, accountProperties);
                    accountProperties.DialogKey = key;
                    // Saving for a modeless dialog runs from its Closed event with the same steps
                    // as the modal branch, using the controller, model and key captured by this
                    // closure.
                    accountProperties.Closed += (sender, e) => {
                                                  logger.Debug("AccountProperties.ShowDialogForDeviceAccount() DialogKey = " + key
                                                      + "    StackTrace = " + Environment.StackTrace);
                      if (accountProperties.DialogResult == DialogResult.OK) {
                          var loadingWnd = new LoadingWindow();
                          loadingWnd.SetWindowCaption(accountProperties.Text);
                          loadingWnd.IsCloseOnCancel(true);
                          loadingWnd.ProcessParamsDelegate = new ProgressRoutineDelegateParams(SaveAccountProperties);
                          loadingWnd.AddParameter(mainController.ValueToSave);
                          loadingWnd.AddParameter(model);
                          loadingWnd.AddParameter(deviceId);
                          loadingWnd.AddParameter(mainController.IsNeedToRefresh);
                          loadingWnd.SetHeaderText(LocalizeManager.GetLocalized("Saving_account_properties___"));
                          loadingWnd.DisableCancelButton = true;
                          CoperUtilites.SetProgressStandardColumns((IProgressSender) loadingWnd);
                          loadingWnd.ShowDialog();
                      }
                                                };
                    // Show returns at once, so this method ends before the user finishes editing.
                    accountProperties.Show();
                }
                
            }catch(AccountControllerException ex){
                // Controller errors are only logged; the user gets no dialog and no message.
                logger.Debug("AccountProperties.ShowDialogForDeviceAccount", ex);
                
            }catch(Exception ex){
                // Any other failure while preparing or showing the dialog is likewise only logged.
                logger.Debug("AccountProperties.ShowDialogForDeviceAccount", ex);
                
            }
        }
        /// <summary>
        /// Runs inside the LoadingWindow with prms = value, model, device id, refresh flag. It logs
        /// in, unlocks security, edits the account and relocks, then either updates the cached
        /// accounting entry or refreshes from the device. The finally block reports the thread
        /// finished, closes the window when wasErrors stayed false, and otherwise leaves it open
        /// with an error header so the details stay readable.
        /// </summary>
        private static void SaveAccountProperties(IProgressSender progSender, object[] prms)
        {
            // Fewer than four parameters ends the routine before the try block, so none of the
            // finally steps run.
            if (prms == null || prms.Length < 4) return;
            var valueToSave = prms[0] as AccountsValue;
            var model = prms[1] as AccountModel;
            var deviceId = prms[2] as string;
            var needToRefresh = (bool)prms[3];
            var wasErrors = false;
            try
            {
                // An account id equal to "Other", in any letter case, is not written; returning
                // inside try still runs the finally, which closes the window as a success.
                if(valueToSave != null && 
                    "Other".Equals(valueToSave.AccountID, StringComparison.InvariantCultureIgnoreCase))
                {
                    return;
                }

                var guiCheckLoginText = LocalizeManager.GetLocalized("mes_editing_dev_acc_sett");
                // Login needs security level; on failure, progSender.Result tells how it failed.
                if (!GuiCheckLogin.Login(progSender, deviceId, GuiCheckLogin.LoginLevel.LevelSecurity))
                {
                    wasErrors = true;
                    if (progSender.Result is DialogResult)
                    {
                        // A cancelled login closes the progress window quietly, and the finally
                        // block still runs afterwards.
                        if ((DialogResult) progSender.Result == DialogResult.Cancel)
                        {
                            progSender.ThreadFinished(false);
                            progSender.CloseProgress();
                            return;
                        }
                    }
                    // The error text shown is the exception message when Result is an exception,
                    // the string when Result is a string, and the localized authentication error
                    // otherwise.
                    var loginError = LocalizeManager.GetLocalized("authenticationError");
                    if(progSender.Result is Exception)
                        loginError = ((Exception) progSender.Result).Message;
                    else if(progSender.Result is string)
                        loginError = (string) progSender.Result;

                    CoperUtilites.AddExtendedMessage(progSender, deviceId,
                                                     LocalizeManager.GetLocalized("connectingToDevice"),
                                                     LocalizeManager.GetLocalized("Failed"),
                                                     loginError,
                                                     ProgressSenderIconList.IconError, false);
                    // Opens the details list so the failed connection entry is visible at once.
                    progSender.OpenDetails();
                    
                    return;
                }

                // With no controller for the device or no value to save, nothing is edited and the
                // finally block closes the window as a success.
                var accountController = UIController.GetController(deviceId);
                if (accountController != null && valueToSave != null)
                {
                    var operationText = String.Format(LocalizeManager.GetLocalized("mes_editing_acc_prop"), valueToSave.AccountID);
                    try
                    {
                        // Security stays unlocked only around the edit; the inner finally relocks
                        // it even when EditAccount throws.
                        if (accountController.UnlockSecurity())
                        {
                            // The change is logged before the edit is sent to the device.
                            AccountUtilites.AddLogForAccountsValue(deviceId, valueToSave);
                            // Cancellation is checked once more before the edit is sent.
                            if (progSender.IsCanceled) return;
                            try
                            {
                                accountController.EditAccount(valueToSave);
                            }
                            finally
                            {
                                accountController.LockSecurity();
                            }
                        }else
                        {
                            // A refused unlock counts as an error, which also forces the refresh
                            // step below.
                            wasErrors = true;
                            CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, operationText, "Failed", "UNEXPECTED_RESPONSE",
                                                                   ProgressSenderIconList.IconError);
                        }
                    }catch(AccountControllerException ex)
                    {
                        logger.Debug("AccountProperties.SaveAccountProperties", ex);
                        // Controller errors keep their own message in the details list.
                        CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, operationText, "Failed", ex.Message,
                                                               ProgressSenderIconList.IconError);
                        wasErrors = true;
                    }catch (Exception ex)
                    {
                        logger.Debug("AccountProperties.SaveAccountProperties", ex);
                        // Other exceptions are reported with the fixed text UnknownError rather
                        // than their message.
                        var message = ex is AccountControllerException ? ex.Message : "UnknownError";
                        CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, operationText, "Failed", message,
                                                               ProgressSenderIconList.IconError);
                        wasErrors = true;
                    }

                    // && binds tighter than ||, so this reads ((model != null && !model.Caption)
                    // || !needToRefresh) && !wasErrors; for example, with no errors, a refresh
                    // flag of false updates the cache whatever the model, and a refresh flag of
                    // true does so only when the model's Caption is false.
                    if((model != null && !model.Caption || !needToRefresh) && !wasErrors)
                    {
                        //if should update only account name on display, but should not refresh page,
                        //need to update accounting table entry
                        var devAccObj = new ObjectE(new object[] { deviceId, valueToSave.AccountID });
                        devAccObj.Properties.Add("ACCOUNT_NAME", valueToSave.AccountName);
                        devAccObj.Properties.Add("ACCOUNT_SUBNAME", valueToSave.AccountSubName);
                        devAccObj.TableName = "ACC_COUNTERS";
                        // Writes the new name and subname into the cached ACC_COUNTERS entry so
                        // the displayed name changes without a device poll.
                        AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceId, devAccObj, true);
                    }

                    if (progSender.IsCanceled) return;
                    // A refresh also runs after an error, so the cache is reloaded from the device
                    // rather than keeping values that may not have been written.
                    if (needToRefresh || wasErrors)
                    {
                        var shouldPool = false;
                        // With the default of 50, a device holding 30 accounts is polled at once,
                        // while one holding 80 triggers the yes/no question through the progress
                        // sender's InvokeMethod.
                        var criticalCount = PropertyService.Get(ACCOUNT_CRITICAL_UPDATE_COUNT, DEFAULT_ACCOUNT_UPDATE);
                        var countOfAccounts = AccountInfoMemoryDB.GetAccountsCount(deviceId);
                        if(countOfAccounts < criticalCount)
                        {
                            //start pooling
                            shouldPool = true;
                        }else
                        {
                            //ask user
                            shouldPool = (bool) progSender.InvokeMethod(new DoPoolingDelegate(ShouldPoolingBeDone), null);
                        }
                        logger.DebugFormat("AccountProperties.SaveAccountProperties() Do pooling: {0}", shouldPool);

                        //do polling for user                        
                        if (shouldPool)
                        {
                            // Switches the progress bar to a 0 to 100 block bar that the polling
                            // results fill through SendProgress.
                            progSender.SetHeaderText(LocalizeManager.GetLocalized("Refreshing all accounts..."));
                            progSender.SetProgressType(ProgressBarStyle.Blocks);
                            progSender.SetProgressMaximum(100);
                            var eventManager = EventManagerFactory.GetEventManager();
                            // Receives polling results while the refresh runs: a success adds a
                            // message only at Progress 100, a failure adds the reason, opens
                            // details and sets Result to false. Every result forwards
                            // TotalProgress. Setting wasErrors here changes the captured local, so
                            // the finally block keeps the window open.
                            var eventHandler = new GlobalEventHandler(
                                (senderE, e) =>
                                   {
                                       var result = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;
                                       if(result != null)
                                       {
                                           if(result.Result)
                                           {
                                               if (result.Progress == 100)
                                               {
                                                   CoperUtilites.AddExtendedDeviceMessage(progSender, result.DeviceID,
                                                                                          LocalizeManager.GetLocalized("Refresh device"),
                                                                                          LocalizeManager.GetLocalized("Success"), "",
                                                                                          ProgressSenderIconList.IconOk);
                                               }
                                           }
                                           else
                                           {
                                               CoperUtilites.AddExtendedDeviceMessage(progSender, result.DeviceID,
                                                                                      LocalizeManager.GetLocalized("Refresh device"),
                                                                                      LocalizeManager.GetLocalized("Failed"),
                                                                                      result.Reason,
                                                                                      ProgressSenderIconList.IconError);
                                               wasErrors = true;
                                               progSender.OpenDetails();
                                               progSender.Result = false;
                                           }

                                           progSender.SendProgress(result.TotalProgress);
                                       }                               
                                   });
                            // Handlers must be added before the refresh starts so results fired
                            // during the call are received.
                            eventManager.AddHandler("ACCOUNT_POLLING_RESULT", eventHandler);
                            // When the loading window reports cancellation and the sender is
                            // cancelled, this fires ACCOUNT_POLLING_CANCLE_EVENT to ask the
                            // polling to stop.
                            var stopPollingHandler = new GlobalEventHandler(
                                (senderE, e) =>
                                {
                                    if (progSender.IsCanceled)
                                    {
                                        var args = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
                                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT",
                                                                                        null, args);
                                    }
                                });
                            eventManager.AddHandler("LOADING_WINDOW_CANCELED", stopPollingHandler);
                            // The refresh is called synchronously here; both handlers are removed
                            // only after it returns.
                            AccountPolling.RefreshDeviceImmediate(deviceId,
                                                                  AccountPolling.AccountPollingProperties.AccountList);
                            eventManager.RemoveHandler("ACCOUNT_POLLING_RESULT", eventHandler);
                            eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", stopPollingHandler);
                        }else
                        {
                            // Refreshes just the edited account; a non-null return is an error
                            // text and marks the save as failed.
                            progSender.SetHeaderText(LocalizeManager.GetLocalized("Refreshing account..."));
                            var error = AccountPolling.RefreshAccount(deviceId, valueToSave.AccountID);                            
                            if (error != null)
                            {
                                logger.DebugFormat("AccountProperties.SaveAccountProperties", error);
                                CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, operationText, "Failed", error,
                                                                       ProgressSenderIconList.IconError);
                                wasErrors = true;
                            }
                        }
                    }
                }
            }
            catch (ConnectException ex)
            {
                // A connection failure is shown as the device status Not Connected rather than as
                // the exception text.
                logger.Debug("AccountProperties.SaveAccountProperties ConnectException", ex);
                CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId,
                                                       LocalizeManager.GetLocalized("accPropError"), "Failed",
                                                       String.Format(LocalizeManager.GetLocalized("deviceStatusError"),
                                                                     LocalizeManager.GetLocalized("Not Connected")),
                                                       ProgressSenderIconList.IconError);
                wasErrors = true;
            }
            catch(Exception ex)
            {
                // Any other failure is reported with its exception message under the
                // account-properties error heading.
                logger.Debug("AccountProperties.SaveAccountProperties", ex);
                CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId,
                                                       LocalizeManager.GetLocalized("accPropError"), "Failed", ex.Message,
                                                       ProgressSenderIconList.IconError);
                wasErrors = true;
            }
            finally
            {
                // ThreadFinished(true) is sent on every path through the try block, including the
                // early returns inside it.
                progSender.ThreadFinished(true);                
                if (!wasErrors)
                    progSender.CloseProgress();
                else
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));
                }
            }
        }

        /// <summary>
        /// Asks the user with a yes/no box whether to poll all accounts; only Yes returns true.
        /// </summary>
        private static bool ShouldPoolingBeDone()
        {
            return MessageBox.Show(LocalizeManager.GetLocalized("msDoPooling"), LocalizeManager.GetLocalized("msDoPoolingCap"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// May be called off the UI thread, so the work is marshalled onto the active form's
        /// thread; when no form is active, ActiveForm is null and the resulting exception is only
        /// logged.
        /// </summary>
        public static void HandleClickedDeviceAccountProperties(object sender, GlobalEventArgs args){
            logger.Debug("HandleClickedDeviceAccountProperties Started...");
            try {
                // Invoke blocks until the UI-thread handler has finished, so the "Ended" log
                // follows the dialog being shown.
                Form.ActiveForm.Invoke(new GlobalEventHandler(HandleClickedDeviceAccountPropertiesInMainThread), new[] {sender, args});
            }catch (Exception e) {
                logger.Debug("HandleClickedDeviceAccountProperties() Exception catch :", e);
            }
            logger.Debug("HandleClickedDeviceAccountProperties Ended");            
        }

        public static void HandleClickedDeviceAccountPropertiesInMainThread(object sender, GlobalEventArgs args) {
            logger.Debug("HandleClickedDeviceAccountPropertiesInMainThread Started...");
            try {
                // The event must carry DEVICE_ID and ACCOUNT_ID as strings; a missing or
                // non-string value throws and is only logged.
                var deviceId = (string) args["DEVICE_ID"];
                var accountId = (string) args["ACCOUNT_ID"];
                logger.Debug("HandleClickedDeviceAccountPropertiesInMainThread " +
                             " deviceId = " + deviceId +
                             "  accountId = " + accountId);
                // Event-driven requests open a modeless dialog with the model and address in the
                // caption, so repeated clicks reuse the open window.
                ShowDialogForDeviceAccount(deviceId, accountId, true, false);
            } catch (Exception e) {
                logger.Debug("HandleClickedDeviceAccountPropertiesInMainThread() Exception catch :", e);
            }
            logger.Debug("HandleClickedDeviceAccountPropertiesInMainThread Ended");            
        }
        
        /// <summary>
        /// Lets SaveAccountProperties run ShouldPoolingBeDone through InvokeMethod and read its
        /// bool result.
        /// </summary>
        private delegate bool DoPoolingDelegate();

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only designer components; the dialog itself is released by the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AccountProperties));
            this.SuspendLayout();
            // 
            // AccountProperties
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Name = "AccountProperties";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.EditItemForm_HelpRequested);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
