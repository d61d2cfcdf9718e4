/*
 * Copies an account list, meaning account IDs, names, sub-names and per-function counters, from a
 * source device or an XML or CSV file to destination devices and an XML or CSV file. Binding a
 * source runs a worker thread behind a modal loading window that fills two shared fields: a
 * counters DataTable of ID, name and sub-name rows, and a list of Account objects holding
 * counters, matched to the rows by account ID. Copy starts a thread that writes each destination
 * device and the file on threads of their own and then joins them. Support answers are cached
 * until a source or destination setter resets isCheckSource or isCheckTarget.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using ICSharpCode.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Applications.DeviceAccounts.Gui;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Account.Applications.MultiSet.Copiers
{
    using Account = Fenvevo.Account.Data.AccountInfoData.Account;
    using AccountInfo = Fenvevo.Account.Applications.AccountInfo.AccountInfo;
    using DeviceAccounts = Fenvevo.Account.Applications.DeviceAccounts.Gui.DeviceAccounts;

    /// <summary>
    /// Copy account list
    /// </summary>
    public class AccountListCopier : AccountBaseCopier, IAddableSettingsCopier, IMapper
    {
        /// <summary>
        /// Copier name
        /// </summary>
        private const string name = "AccountList";

        /// <summary>
        /// Filter for XML files
        /// </summary>
        private const string sourceFileFilter = "MsXmlCsvAllFileFilter";

        /// <summary>
        /// XML main section constant
        /// </summary>
        private const string XML_MAIN_SECTION = "DeviceAccountsList_v5_2";

        /// <summary>
        /// XML account value constant
        /// </summary>
        private const string XML_ACCOUNT_VALUE = "AccountValue";

        /// <summary>
        /// XML value constant
        /// </summary>
        private const string XML_VALUE = "value";

        /// <summary>
        /// XML account ID constant
        /// </summary>
        private const string XML_ACCOUNT_ID = "AccountID";

        /// <summary>
        /// XML account name constant
        /// </summary>
        private const string XML_ACCOUNT_NAME = "AccountName";

        /// <summary>
        /// XML account subname constant
        /// </summary>
        private const string XML_ACCOUNT_SUB_NAME = "AccountSubName";

        /// <summary>
        /// XML print total constant
        /// </summary>
        private const string XML_PRINT_TOTAL = "PrintTotalR";

        /// <summary>
        /// XML print full-color constant
        /// </summary>
        private const string XML_PRINT_FULL_COLOR = "PrintFullColorR";

        /// <summary>
        /// XML print single-color constant
        /// </summary>
        private const string XML_PRINT_SINGLE_COLOR = "PrintSingleColorR";

        /// <summary>
        /// XML copy total constant
        /// </summary>
        private const string XML_COPY_TOTAL = "CopyTotalR";

        /// <summary>
        /// XML copy full-color constant
        /// </summary>
        private const string XML_COPY_FULL_COLOR = "CopyFullColorR";

        /// <summary>
        /// XML copy single-color constant
        /// </summary>
        private const string XML_COPY_SINGLE_COLOR = "CopySinglecolorR";

        /// <summary>
        /// XML scan total constant
        /// </summary>
        private const string XML_SCAN_TOTAL = "ScanTotalR";

        /// <summary>
        /// XML scan other constant
        /// </summary>
        private const string XML_SCAN_OTHER = "ScanOtherR";

        /// <summary>
        /// XML fax transmission constant
        /// </summary>
        private const string XML_FAX_TRANSMISSION = "FAXTransmissionR";

        /// <summary>
        /// XML fax transmission port constant
        /// </summary>
        private const string XML_FAX_TRANSMISSION_PORT = "FAXTransmissionPortR";

        /// <summary>
        /// XML total counter constant
        /// </summary>
        private const string XML_TOTAL_COUNTER = "TotalCounter";

        /// <summary>
        /// Schema file name 
        /// </summary>
        private const string SCHEMA_FILE_NAME = "\\XmlSchemas\\AccountListXMLSchema.xsd";

        /// <summary>
        /// Delegate for authentication
        /// </summary>
        /// <returns></returns>
        private delegate AccountsValue RequestUserDelegate();

        /// <summary>
        /// Lock for file writing
        /// </summary>
        private static readonly object lockObject = new object();

        /// <summary>
        /// Flag - delete previous settings
        /// </summary>
        private bool deletePreviousSettings = false;

        /// <summary>
        /// Supported by source flag
        /// </summary>
        private bool isSupportedBySource;

        /// <summary>
        /// Supported by destination flag
        /// </summary>
        private bool isSupportedByDestination;

        /// <summary>
        /// Source device ID
        /// </summary>
        private string sourceDeviceID;

        /// <summary>
        /// Source file path
        /// </summary>
        private string sourceFilePath;

        /// <summary>
        /// Target model name
        /// </summary>
        private string targetModelName;

        /// <summary>
        /// Target device IDs 
        /// </summary>
        private List<string> targetDeviceIDs;

        /// <summary>
        /// Target file path
        /// </summary>
        private string targetFilePath;

        /// <summary>
        /// Flag - is need identify characteristics of source
        /// </summary>
        private bool isCheckSource;

        /// <summary>
        /// Flag - is need identify characteristics of target
        /// </summary>
        private bool isCheckTarget;
        
        /// <summary>
        /// Parameters for copying
        /// </summary>
        private Hashtable parameters;

        /// <summary>
        /// Flag - source communication faild
        /// </summary>
        private bool isSourceCommunicationFaild;

        /// <summary>
        /// Source device controller
        /// </summary>
        private IAccountController sourceDeviceAccountController;

        /// <summary>
        /// Source accounts
        /// </summary>
        private AccountInfoDataSet.ACC_COUNTERSDataTable deviceAccountsTable;

        /// <summary>
        /// Source accounts table
        /// </summary>
        private List<Account> accounts;

        /// <summary>
        /// XML document (XML file)
        /// </summary>
        private XmlDocument document;

        /// <summary>
        /// acclst columns names
        /// </summary>
        private string[] acclstColumnIds = new string[]
        { 
            XML_ACCOUNT_ID, XML_ACCOUNT_NAME, XML_ACCOUNT_SUB_NAME,
            XML_PRINT_TOTAL, XML_PRINT_FULL_COLOR, XML_PRINT_SINGLE_COLOR,
            XML_COPY_TOTAL, XML_COPY_FULL_COLOR, XML_COPY_SINGLE_COLOR,
            XML_SCAN_TOTAL, XML_SCAN_OTHER, XML_FAX_TRANSMISSION,
            XML_FAX_TRANSMISSION_PORT 
        };

        /// <summary>
        /// Required column IDs
        /// </summary>
        private List<string> reqColumnIds = new List<string> { XML_ACCOUNT_ID, XML_ACCOUNT_NAME };

        /// <summary>
        /// Constructor
        /// </summary>
        public AccountListCopier()
        {
            // Both cache flags start set, so the first read of IsSupportedBySource or
            // IsSupportedByDestination computes the answer instead of returning the default false
            // of the backing fields.
            isCheckSource = true;
            isCheckTarget = true;
            isSourceCommunicationFaild = false;
            // Created here so AddDestinationDevice, IsSupportedDestination and StartCopy can use
            // the list before any destination is set; an empty list means there are no device
            // destinations.
            targetDeviceIDs = new List<string>();
        }
        
        /// <summary>
        /// Name
        /// </summary>
        public override string Name
        {
            get
            {
                // Fixed identifier of this copier; it does not depend on any bound source or
                // destination.
                return name;
            }
        }
        
        /// <summary>
        /// Source file filter
        /// </summary>
        public override string SourceFileFilter
        {
            get
            {
                // Returns the constant text itself; unlike DestinationFileFilter, nothing here is
                // resolved through ResourceService.
                return sourceFileFilter;
            }
        }

        /// <summary>
        /// Destination file filter
        /// </summary>
        public override string DestinationFileFilter
        {
            get
            {
                // Builds a two-entry dialog filter of label and pattern pairs joined by '|': the
                // localized XML label with *.xml, then the localized CSV label with *.csv. These
                // two extensions are the only ones StartCopy maps to a file writer.
                return ResourceService.GetString("xml_file_filter") + "|*.xml|" + ResourceService.GetString("csv_file_filter") + "|*.csv";
            }
        }

        /// <summary>
        /// If source supports this copier
        /// </summary>
        public override bool IsSupportedBySource
        {
            get
            {
                // IsSupportedSource clears isCheckSource and stores its answer, so repeated reads
                // reuse it until SetSourceDevice or SetSourceFile sets the flag again.
                if (isCheckSource)
                    IsSupportedSource();

                return isSupportedBySource;
            }
        }
        
        /// <summary>
        /// If source device supports this copier
        /// </summary>
        /// <param name="deviceId">Device ID</param>
        /// <returns>True - if supported</returns>
        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            // Any exception from the property or model lookups is caught below and reported as not
            // supported, so callers never see a failure from this check.
            try
            {
                // Check: Account is not supported for Local Connect device
                string isManage = AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE");
                // MANAGE must be exactly the string "1"; a missing property (null) or any other
                // text such as "0" or "true" rejects the device before its model is looked up.
                if (isManage == null || isManage != "1")
                    return false;

                string modelName = AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME");

                //if Device option = true then use base model name
                string baseModelName = AccountInfo.Instance.GetPropertyById(deviceId, "BASE_MODEL_NAME");
                // Any non-null BASE_MODEL_NAME, even an empty one, replaces MODEL_NAME for the
                // model lookup.
                if (baseModelName != null)
                    modelName = baseModelName;

                // A null result means the name is not a known model and sends the check to the
                // fallback branch below.
                AccountModel model = AccountController.GetDeviceModel(modelName);

                if (model != null)
                {
                    // The generation decides support: Unknown and any unlisted generation give
                    // false, SF models defer to their CanBeSource flag, and WC1, WC2 and WC3 are
                    // always accepted.
                    switch (model.DeviceGeneration)
                    {
                        case AccountModel.DeviceGenerations.Unknown:
                            return false;

                        case AccountModel.DeviceGenerations.SF:
                            return model.CanBeSource;

                        case AccountModel.DeviceGenerations.WC1:
                        case AccountModel.DeviceGenerations.WC2:
                        case AccountModel.DeviceGenerations.WC3:
                            return true;

                        default:
                            return false;
                    }
                }
                else
                {
                    // unknown model, so check using old style
                    string strManage = AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE");
                    // Reads MANAGE again and parses it with Convert.ToBoolean; an empty value
                    // gives false, and text the parser rejects throws into the catch below, which
                    // also gives false.
                    return ((!string.IsNullOrEmpty(strManage) && Convert.ToBoolean(strManage)) ? true : false);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// If destination devices support this copier
        /// </summary>
        public override bool IsSupportedByDestination
        {
            get
            {
                // Same caching as IsSupportedBySource: IsSupportedDestination clears
                // isCheckTarget, and each destination setter sets it again.
                if (isCheckTarget)
                    IsSupportedDestination();

                return isSupportedByDestination;
            }
        }

        /// <summary>
        /// Delete previous settings flag
        /// </summary>
        public bool DeletePreviousSettings
        {
            get
            {
                return deletePreviousSettings;
            }
            set
            {
                // SetDataToDevice reads this through the property on each writer thread, so it has
                // to be set before Copy is called to affect that run.
                deletePreviousSettings = value;
            }
        }

        /// <summary>
        /// Edit accounts
        /// </summary>
        public override void  ViewAndEdit()
        {
            // Empty data is created only when nothing is bound at all, giving the editor a new
            // list; with a bound file or device the loaded table and list are passed on as they
            // are, even if loading left them null.
            if ((deviceAccountsTable == null || accounts == null) && string.IsNullOrEmpty(sourceFilePath) && string.IsNullOrEmpty(sourceDeviceID))
            {
                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Creates new controller");

                deviceAccountsTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
                accounts = new List<Account>();
            }

            // The editor works with the source device ID and the target model name; host name, IP
            // and display name stay empty strings.
            string deviceID = sourceDeviceID;
            string deviceModel = targetModelName;
            string displayName = string.Empty;
            string ip = string.Empty;
            string hostName = string.Empty;

            List<DeviceContent> deviceList = new List<DeviceContent>();
            // A single entry describing the source device, with false as its first argument, is
            // the only device handed to UIController.
            deviceList.Add(new DeviceContent(false, deviceID, hostName, ip, displayName));
            UIController uiController = new UIController(null, deviceList);

            string modeText = string.Empty;
            // Mode text follows the binding: no file and no device gives "Newly Created", a file
            // alone gives "LoadedFromFile", and a device gives the "From Device" text formatted
            // with the target model name and the empty ip.
            if (string.IsNullOrEmpty(sourceFilePath) && string.IsNullOrEmpty(sourceDeviceID))
            {
                modeText = LocalizeManager.GetLocalized("Newly Created");
            }
            else if (string.IsNullOrEmpty(sourceDeviceID))
            {
                modeText = LocalizeManager.GetLocalized("LoadedFromFile");
            }
            else
            {
                modeText = string.Format(LocalizeManager.GetLocalized("From Device {0} ({1})"), deviceModel, ip);
            }

            // The dialog receives the shared deviceAccountsTable and accounts references, the same
            // objects that GetListToSet, WriteToXml and WriteToCsv read later.
            DeviceAccounts setting = new DeviceAccounts(uiController, targetModelName
                , deviceAccountsTable
                , modeText
                , accounts);

            // Modal: this method returns only after the user closes the editor.
            setting.ShowDialog();
        }

        /// <summary>
        /// Binds source device
        /// </summary>
        /// <param name="deviceId">Device ID</param>
        public override void SetSourceDevice(string deviceId)
        {
            // Binding a device unbinds any file, so IsSupportedSource and ViewAndEdit treat the
            // source as a device from now on.
            sourceDeviceID = deviceId;
            sourceFilePath = string.Empty;

            isCheckSource = true;
            sourceDeviceAccountController = null;
            // Cleared before loading because the check after ShowDialog treats a non-null table as
            // proof that the worker read the device; the accounts list is left as it was.
            deviceAccountsTable = null;

            // A null or empty ID just unbinds the source: no loading window is shown and no
            // exception is thrown.
            if (string.IsNullOrEmpty(deviceId))
                return; 

            LoadingWindow loadingWindow = new LoadingWindow();
            // SourceDeviceAuthentication runs as the window's worker thread and reports through
            // the progress sender it receives in its thread data.
            loadingWindow.ProcessTread = new Thread(SourceDeviceAuthentication);
            loadingWindow.Text = LocalizeManager.GetLocalized("loading");
            loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
            CoperUtilites.SetProgressStandardColumns(loadingWindow);
            loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
            loadingWindow.IsCloseOnCancel(true);
            // ShowDialog blocks until the worker or the user closes the window.
            loadingWindow.ShowDialog();

            // Failure is detected only by the worker leaving the table null (read error or cancel)
            // or by the window's cancel state; either becomes a SourceCommunicationException for
            // the caller.
            if (deviceAccountsTable == null || loadingWindow.IsCanceled)
                throw new SourceCommunicationException();
        }

        
        /// <summary>
        /// Binds source file - this file will be checked for proper format
        /// </summary>
        /// <param name="fileName">File name</param>
        public override void SetSourceFile(string fileName)
        {
            // Declared outside the try so the Result check after the catch can reach it; it stays
            // null when the name is empty and the method returns early.
            LoadingWindow loadingWindow = null;
            try
            {
                sourceFilePath = fileName;
                // Binding a file unbinds any device; deviceAccountsTable is not cleared here
                // because ReadFromXml and ReadFromCSV replace it when they read the file.
                sourceDeviceID = string.Empty;

                isCheckSource = true;
                sourceDeviceAccountController = null;

                // A null or empty name just unbinds the source without showing a window or
                // throwing.
                if (string.IsNullOrEmpty(fileName))
                    return;

                loadingWindow = new LoadingWindow();
                // The extension is lower-cased, so ".XML" and ".Csv" match too; only these two
                // extensions get a validation worker.
                switch (Path.GetExtension(fileName).ToLower())
                {
                    case ".xml":
                        loadingWindow.ProcessTread = new Thread(CheckSourceFile);
                        break;
                    case ".csv":
                        loadingWindow.ProcessTread = new Thread(CheckSourceFileCsv);
                        break;
                }

                loadingWindow.Text = LocalizeManager.GetLocalized("loading");
                loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("validetingSourceFile"));

                CoperUtilites.SetProgressFileColumns(loadingWindow);
                loadingWindow.SetProgressType(ProgressBarStyle.Marquee);
                loadingWindow.IsCloseOnCancel(true);
                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: SetSourceFile: Start validate file thread.");
                // Blocks while CheckSourceFile or CheckSourceFileCsv validates and loads the file
                // and sets the window's Result.
                loadingWindow.ShowDialog();
                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: SetSourceFile: End validate file thread.");
            }
            catch (Exception ex)
            {
                // Any failure while preparing or showing the window is logged with the file name
                // and rethrown as SourceCommunicationException, after the source controller is
                // dropped.
                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: SetSourceFile: " + fileName);
                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: SetSourceFile: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: SetSourceFile: " + ex.StackTrace);
                sourceDeviceAccountController = null;
                throw new SourceCommunicationException();
            }

            // The worker must report a Result of true: a null Result (never set), false, or a
            // cancelled window all raise SourceCommunicationException. The null test comes first
            // because the cast to bool would throw on null.
            if (loadingWindow != null && (loadingWindow.Result == null || !(bool)loadingWindow.Result || loadingWindow.IsCanceled))
                throw new SourceCommunicationException();
        }

        /// <summary>
        /// Check if file supports this copier
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <returns>True - if supported</returns>
        public override bool IsCorrectFileType(string fileName)
        {
            try
            {
                // Detects the format by parsing the whole file as XML and comparing the root
                // element name; a CSV file or any unreadable or malformed file ends in the catch
                // and returns false.
                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: IsCorrectFileType: Started: " + fileName);
                XmlDocument document = new XmlDocument();
                // With no resolver, DTDs and external entities referenced by the file are not
                // fetched while it loads.
                document.XmlResolver = null;
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    document.Load(stream);
                }

                XmlElement root = document.DocumentElement;

                if (root != null)
                {
                    CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: IsCorrectFileType: rootName: " + root.Name);

                    // Exact, case-sensitive match on the qualified name, so a root with a
                    // namespace prefix or another version name is rejected.
                    if (root.Name == XML_MAIN_SECTION)
                    {
                        return true;
                    }
                    else
                        return false;

                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: IsCorrectFileType: Ex.Nessage: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: IsCorrectFileType: Ex.StackTrace: " + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Creates new setting and bind device to it
        /// </summary>
        /// <param name="modelName">Device model</param>
        public override void SetDestinationType(string modelName)
        {
            // Only records the model and invalidates the cache; IsSupportedDestination checks this
            // model name before looking at any destination device.
            targetModelName = modelName;
            isCheckTarget = true;
        }

        /// <summary>
        /// Clear destination devices
        /// </summary>
        public override void ClearDestinationDevices()
        {
            // Leaves targetFilePath as it is; only device destinations are removed.
            targetDeviceIDs.Clear();
            isCheckTarget = true;
        }

        /// <summary>
        /// Binds destination device 
        /// </summary>
        /// <param name="devieceId">Device ID</param>
        public override void AddDestinationDevice(string devieceId)
        {
            // Duplicates are not filtered, so adding the same ID twice makes StartCopy start two
            // writer threads for that device.
            this.targetDeviceIDs.Add(devieceId);
            isCheckTarget = true;
        }

        /// <summary>
        /// Add destination devices
        /// </summary>
        /// <param name="deviceIds">Device IDs</param>
        public override void SetDestinationDevices(IEnumerable<string> deviceIds)
        {
            // Replaces the list instead of appending, so earlier destinations are dropped; a null
            // argument throws in the foreach below.
            targetDeviceIDs = new List<string>();

            foreach (string deviceId in deviceIds)
                targetDeviceIDs.Add(deviceId);

            isCheckTarget = true;
        }
        
        /// <summary>
        /// Sets destination file path
        /// </summary>
        /// <param name="fileName">File name</param>
        public override void SetDestinationFile(string fileName)
        {
            // The extension of this path, checked when StartCopy runs, selects WriteToXml or
            // WriteToCsv; a null or empty path means there is no file destination.
            targetFilePath = fileName;
            isCheckTarget = true;
        }
        
        /// <summary>
        /// Copy to target device/file
        /// </summary>
        public override void Copy()
        {
            // Copy returns at once: StartCopy runs on its own thread and joins the writer threads
            // itself, so the caller gets no completion signal from this method.
            Thread copyThread = new Thread(StartCopy);
            parameters = new Hashtable();
            // One ServiceMessageSaver is created per Copy call, and StartCopy passes it on to
            // every device and file writer thread.
            parameters["progress-sender"] = new Fenvevo.Device.Services.MultiSetService.ServiceMessageSaver();

            copyThread.Start(parameters);
        }

        /// <summary>
        /// Pre-Copy actions
        /// </summary>
        public override void PreCopy()
        { 
        }

        #region Private Functions

        /// <summary>
        /// Defines if this copier supports source
        /// </summary>
        private void IsSupportedSource()
        {
            // The flag is cleared first, so the result below is cached until a source setter sets
            // it again.
            isCheckSource = false; 

            // A bound file counts as supported without further checks; with neither a file nor a
            // device bound the answer is also true.
            if (!string.IsNullOrEmpty(sourceFilePath))
            {
                isSupportedBySource = true;
            }
            else if (!string.IsNullOrEmpty(sourceDeviceID))
            {
                // Only a device source goes through the MANAGE and model checks.
                isSupportedBySource = IsSupportedAsSourceDevice(sourceDeviceID);
            }
            else
                isSupportedBySource = true;
        }

        /// <summary>
        /// Defines if this copier support target
        /// </summary>
        private void IsSupportedDestination()
        {
            isCheckTarget = false;

            // Check the target by device model name
            if (targetModelName != null)
            {
                // A known target model decides on its own and returns; a null or unrecognized
                // model name falls through to the first destination device.
                AccountModel model = AccountController.GetDeviceModel(targetModelName);
                if (model != null)
                {
                    // Same generation rules as the source check, except that SF models use
                    // CanBeDestination.
                    switch (model.DeviceGeneration)
                    {
                        case AccountModel.DeviceGenerations.Unknown:
                            isSupportedByDestination = false;
                            break;
                        case AccountModel.DeviceGenerations.SF:
                            isSupportedByDestination = model.CanBeDestination;
                            break;
                        case AccountModel.DeviceGenerations.WC1:
                        case AccountModel.DeviceGenerations.WC2:
                        case AccountModel.DeviceGenerations.WC3:
                            isSupportedByDestination = true;
                            break;
                        default:
                            isSupportedByDestination = false;
                            break;
                    }
                    return;
                }
            }
            // Only the first device ID is examined; the other destination devices are not checked
            // here.
            if (this.targetDeviceIDs.Count != 0)
            {
                isSupportedByDestination = IsSupportedAsDestinationDevice(targetDeviceIDs[0]);
            }
            else
            {
                // With no known model and no devices the answer is false, even when a destination
                // file is set.
                isSupportedByDestination = false;
            }
        }

        /// <summary>
        /// If device supports as destination
        /// </summary>
        /// <param name="deviceId">Device ID</param>
        /// <returns>If device supports as destination</returns>
        private bool IsSupportedAsDestinationDevice(string deviceId)
        {
            // Mirrors IsSupportedAsSourceDevice except for the SF case; a change to the MANAGE,
            // base-model or generation rules has to be made in both methods.
            try
            {
                // Check: Account is not supported for Local Connect device
                string isManage = AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE");
                // MANAGE must be exactly "1", as for a source device.
                if (isManage == null || isManage != "1")
                    return false;

                string modelName = AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME");

                //if Device option = true then use base model name
                string baseModelName = AccountInfo.Instance.GetPropertyById(deviceId, "BASE_MODEL_NAME");
                if (baseModelName != null)
                    modelName = baseModelName;

                AccountModel model = AccountController.GetDeviceModel(modelName);
                if (model != null)
                {
                    switch (model.DeviceGeneration)
                    {
                        case AccountModel.DeviceGenerations.Unknown:
                            return false;

                        case AccountModel.DeviceGenerations.SF:
                            return model.CanBeDestination;

                        case AccountModel.DeviceGenerations.WC1:
                        case AccountModel.DeviceGenerations.WC2:
                        case AccountModel.DeviceGenerations.WC3:
                            return true;

                        default:
                            return false;
                    }
                }
                else
                {
                    // unknown model, so check using old style
                    string strManage = AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE");
                    return ((!string.IsNullOrEmpty(strManage) && Convert.ToBoolean(strManage)) ? true : false);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Show login window
        /// </summary>
        /// <returns>Accounts value</returns>
        private AccountsValue  RequestUser()
        {
            // Shows a modal login dialog; only an OK result yields an AccountsValue built from the
            // entered login, and any other result gives null.
            LoginDialog loginUserWindow = new LoginDialog();
            loginUserWindow.HeaderText = LocalizeManager.GetLocalized("loginUserWindowCaption");
            DialogResult result = loginUserWindow.ShowDialog();

            if (result == DialogResult.OK)
                return new AccountsValue(loginUserWindow.Login);
            else
                return null;
        }

        #region Source copying

        /// <summary>
        /// Authentication on source device
        /// </summary>
        /// <param name="threadData">Thread data</param>
        private void SourceDeviceAuthentication(object threadData)
        {
            // Reset on every run so a failure from an earlier attempt does not carry over.
            isSourceCommunicationFaild = false;

            IProgressSender sender = null;

            if (threadData != null)
            {
                // The thread data is a Hashtable whose "progress-sender" entry is the window's
                // progress interface.
                sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                sender.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
                sender.SetProgressType(ProgressBarStyle.Marquee);
            }

            // The read runs synchronously on this worker thread, so the cancel check below sees
            // the state after it has finished.
            GetDataFromDevice(threadData);

            // On cancel the controller and table are dropped, which makes SetSourceDevice throw
            // SourceCommunicationException once the window closes; otherwise the thread reports
            // completion before closing the window.
            if (sender.IsCanceled)
            {
                isSourceCommunicationFaild = true;
                sourceDeviceAccountController = null;
                deviceAccountsTable = null;
                sender.CloseProgress();
            }
            else
            {
                sender.ThreadFinished();
                sender.CloseProgress();
            }
        }

        /// <summary>
        /// Get data from device
        /// </summary>
        /// <param name="threadData">Thread data</param>
        private void GetDataFromDevice(object threadData)
        {
            IProgressSender sender = null;

            if (threadData != null)
            {
                sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                sender.SetHeaderText(LocalizeManager.GetLocalized("readingAccountList"));
            }

            if (sender != null)
            {
                // A cancel before the read returns at once, leaving deviceAccountsTable null as
                // SetSourceDevice set it.
                if (sender.IsCanceled)
                {
                    sender.CloseProgress();
                    return;
                }

                sender.SetHeaderText(LocalizeManager.GetLocalized("readingAccountList"));
                sender.SetProgressType(ProgressBarStyle.Marquee);

                // The connection note goes to the error log together with the device description
                // from GetDeviceInformation.
                CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " +
                    string.Format(LocalizeManager.GetLocalized("connectedToDevice"), 
                    CoperUtilites.GetDeviceInformation(this.sourceDeviceID)));

                sender.IncrementProgress();
            }

            try
            {
                // Accounts come from AccountInfoMemoryDB, the in-memory account store, rather than
                // from a new request to the device.
                AccountingDevice accountInfo = AccountInfoMemoryDB.GetDeviceAccountObject(sourceDeviceID, false, false);

                // accounts takes the counters list of the device object; WriteToXml, WriteToCsv
                // and GetListToSet look its entries up by AccountID.
                accounts = accountInfo.AccountsCounters;

                DataTable deviceAccounts = AccountInfoMemoryDB.GetDeviceCounters(sourceDeviceID);

                // A fresh table receives only identity columns; the counters stay in the accounts
                // list.
                deviceAccountsTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
                
                foreach (AccountInfoDataSet.ACC_COUNTERSRow counter in deviceAccounts.Rows)
                {
                    // Rows belonging to other devices are skipped.
                    if (counter.DEVICE_ID == sourceDeviceID)
                    {
                        try
                        {
                            // Only IDs that int.Parse accepts are kept: "0012" and " 7 " pass and
                            // are copied as written, while "A1", an empty ID or a value beyond
                            // Int32 such as "99999999999" is skipped.
                            int.Parse(counter.ACCOUNT_ID);
                        }
                        catch
                        {
                            continue;
                        }

                        // Only DEVICE_ID, ACCOUNT_ID, ACCOUNT_NAME and ACCOUNT_SUBNAME are copied
                        // into the new row.
                        AccountInfoDataSet.ACC_COUNTERSRow newCounter = (AccountInfoDataSet.ACC_COUNTERSRow)deviceAccountsTable.NewRow();
                        newCounter.DEVICE_ID = counter.DEVICE_ID;
                        newCounter.ACCOUNT_ID = counter.ACCOUNT_ID;
                        newCounter.ACCOUNT_NAME = counter.ACCOUNT_NAME;
                        newCounter.ACCOUNT_SUBNAME = counter.ACCOUNT_SUBNAME;

                        deviceAccountsTable.Rows.Add(newCounter);
                    }
                }
            }
            catch (Exception ex)
            {
                if (sender != null)
                {
                    if (sender.IsCanceled)
                    {
                        sender.CloseProgress();
                        return;
                    }

                    // On a read error the user sees an error header and the details, and the table
                    // is set to null so SetSourceDevice reports the failure.
                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    sender.SetProgressType(ProgressBarStyle.Blocks);

                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + string.Format(LocalizeManager.GetLocalized("cantReadAccountList"), CoperUtilites.GetDeviceInformation(sourceDeviceID)));
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + ex.Message);
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + ex.StackTrace);

                    CoperUtilites.AddExtendedMessage(sender, sourceDeviceID,
                        LocalizeManager.GetLocalized("cantReadAccountList"),
                        LocalizeManager.GetLocalized("Failed"),
                        LocalizeManager.GetLocalized("unknownError"),
                        ProgressSenderIconList.Error, false);

                    sender.SetProgressType(ProgressBarStyle.Blocks);                    
                    deviceAccountsTable = null;
                    
                    sender.OpenDetails();

                    // Signals the end of the worker; SourceDeviceAuthentication then closes the
                    // window.
                    sender.ThreadFinished();
                }

                // Returns without the success log; the caller decides how the window closes.
                return;
            }

            if (threadData != null)
            {
                // A cancel that arrives after a successful read still discards the table, so a
                // cancelled load never leaves device data bound.
                if (sender.IsCanceled)
                {
                    deviceAccountsTable = null;
                    sender.SetProgressType(ProgressBarStyle.Blocks);
                    sender.CloseProgress();
                    return;
                }
                
                sender.SetProgressType(ProgressBarStyle.Blocks);
            }
            // Success is logged only when the read completed and was not cancelled.
            CoperUtilites.WriteLog("MultiSet: AccountListCopier: " + LocalizeManager.GetLocalized("readAccountList"));
        }

        /// <summary>
        /// Start copying to target device/file
        /// </summary>
        /// <param name="threadData"></param>
        private void SetDataToDevice(object threadData)
        {
            int errorCount = 0;
            bool isError = false;

            // Runs on one writer thread per destination device; the thread data is the Hashtable
            // built in StartCopy with "device-id" and "progress-sender".
            if (threadData == null)
                return;

            string deviceID = (string)((Hashtable)threadData)["device-id"];
            string displayName = AccountInfo.Instance.GetPropertyById(deviceID, "DISPLAY_NAME");
            string ip = AccountInfo.Instance.GetPropertyById(deviceID, "IP_ADDRESS");
            string hostName = AccountInfo.Instance.GetPropertyById(deviceID, "HOST_NAME");
            // The model name, with BASE_MODEL_NAME taking precedence when present, selects the
            // controller and appears in the start log.
            string modelName = AccountInfo.Instance.GetPropertyById(deviceID, "MODEL_NAME");
            
            //if Device option = true then use base model name
            string baseModelName = AccountInfo.Instance.GetPropertyById(deviceID, "BASE_MODEL_NAME");
            if (baseModelName != null)
                modelName = baseModelName;

            CoperUtilites.WriteLog(string.Format("MultiSet: AccountListCopier: SetDataToDevice Started: {0}({1}) ", modelName, ip));

            IAccountController accountController = null;
            AccessHandle accessHandle = null;
            try
            {
                // Order matters: exclusive read-write access is requested first so it can be
                // released if creating the controller or UnlockSecurity fails, and security is
                // unlocked before any account is changed.
                AccessLevel level = new AccessLevel("Configuring", AccessMode.ReadWrite);
                DeviceConnection deviceConnection = DeviceConnection.Instance;
                accessHandle = deviceConnection.RequestExclusiveAccess(deviceID, level, 0);
                ConnectionInfo primaryConnection = deviceConnection.GetPrimaryConnection(deviceID);
                AdaptorParams param = primaryConnection.GetAdaptorParams();
                accountController = AccountController.GetController(param, modelName, deviceID);
                accountController.UnlockSecurity();
            }
            catch (Exception ex)
            {
                // The handle is released on failure; LockSecurity is not called here because the
                // unlock may not have happened.
                if (accessHandle != null)
                {
                    accessHandle.AccessLevel.StatusMsg = string.Empty;
                    DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
                }

                string details = LocalizeManager.GetLocalized("authenticationError");
                
                // Connection failures and controller timeouts pick a different detail text from
                // other failures such as authentication.
                if(ex is ConnectException || ex is DeviceControllerTimeoutException)
                    details = string.Format(LocalizeManager.GetLocalized("deviceStatusError"), LocalizeManager.GetLocalized("Not Connected"));

                CoperUtilites.WriteLog(string.Format(LocalizeManager.GetLocalized("cantConnect"), CoperUtilites.GetDeviceInformation(deviceID)));
                
                // This device is skipped after logging; the other writer threads carry on
                // independently.
                return;
            }

            CoperUtilites.WriteLog("MultiSet: AccountListCopier: " + 
                string.Format(LocalizeManager.GetLocalized("connectedToDevice"), 
                CoperUtilites.GetDeviceInformation(deviceID)));

            IEventManager eventManager = EventManagerFactory.GetEventManager();

            GlobalEventHandler userStopLoop = delegate(object senderE, GlobalEventArgs e)
            {
            };

            // Registered for the whole write and removed in the outer finally, so it is detached
            // even on the early returns below.
            eventManager.AddHandler("LOADING_WINDOW_CANCELED", userStopLoop);

            /* 
             * Copy for DeviceAccounts
             */

            List<AccountsValue> listToAddAccount = new List<AccountsValue>();
            
            try
            {
                /*
                 * Clear accounts
                 */

                if (DeletePreviousSettings)
                {
                    // Progress bookkeeping for the removal: the scale is 100 points per source
                    // row, so 4 rows give 400 points, and accountsToDelete is the device's account
                    // count before removal.
                    int maximumProg = deviceAccountsTable.Rows.Count * 100;
                    int addedProgPoints = 0;
                    int accountsToDelete = accountController.GetAccountCount();

                    GlobalEventHandler accountClearedResult = delegate(object senderE, GlobalEventArgs e)
                    {
                        // The as cast ignores anything in the event slot that is not an
                        // AccountsControllerResult.
                        AccountsControllerResult result = e["ACCOUNT_CONTROLLER_RESULT"] as AccountsControllerResult;

                        if(result != null)
                        {
                            // Results for other devices are ignored, and a device with zero
                            // accounts never reaches the division.
                            if(result.DeviceID.Equals(deviceID) && accountsToDelete != 0)
                            {
                                // Each result adds its share of the scale: with 400 points and 8
                                // accounts to delete, a result reporting Count 2 adds 400 * 2 / 8
                                // = 100; a share that would push the total past 400 is dropped.
                                int resultOfMultiplaing = (maximumProg * result.Count) / accountsToDelete;
                                if (!((addedProgPoints + resultOfMultiplaing) > maximumProg))
                                {
                                    addedProgPoints += resultOfMultiplaing;
                                }
                            }
                        }
                    };

                    // The handler is attached only around RemoveAllAccounts and detached in the
                    // finally, so later controller results are not counted here.
                    eventManager.AddHandler("ACCOUNT_CONTROLLER_RESULT", accountClearedResult);
                    try
                    {
                        CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.ClearAccounts() Started");
                        
                        accountController.RemoveAllAccounts();
                    }
                    catch (Exception ex)
                    {
                        // A failed removal is only logged; the copy goes on to read the account
                        // list and add accounts.
                        CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.ClearAccounts()");
                        CoperUtilites.WriteLog("MultiSet: AccountListCopier: " + ex.Message);
                        CoperUtilites.WriteLog("MultiSet: AccountListCopier: " + ex.StackTrace);
                    }
                    finally
                    {
                        int remainingProg = maximumProg - addedProgPoints;
                        eventManager.RemoveHandler("ACCOUNT_CONTROLLER_RESULT", accountClearedResult);
                    }
                }

                /*
                 * GetAccountList
                 */

                AccountsListValue existingAccountsValue = null;

                try
                {
                    CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.GetAccountList()");

                    // Read after any removal, so with DeletePreviousSettings it reflects the
                    // cleared device; it decides below which accounts are new.
                    existingAccountsValue = accountController.GetAccountList();
                    
                    CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.GetAccountList(): no exception");

                    AccountUtilites.AddLogForAccountsValueList(existingAccountsValue);
                }
                catch (AccountControllerException ex)
                {
                    // A controller error here ends the write for this device: access is released,
                    // security is relocked with errors ignored, and nothing is added.
                    if (accessHandle != null)
                    {
                        accessHandle.AccessLevel.StatusMsg = string.Empty;
                        DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
                    }

                    try
                    {
                        accountController.LockSecurity();
                    }
                    catch { }

                    CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.GetAccountCodes()");
                    CoperUtilites.WriteLog("MultiSet: AccountListCopier: " + ex.Message);
                    CoperUtilites.WriteLog("MultiSet: AccountListCopier: " + ex.StackTrace);

                    return;
                }

                /*
                 * Check pattern
                 */
                
                bool isTotal = false;

                AccountsDeviceValue deviceAccountSettings = null;
                try
                {
                    // Any failure reading the device settings leaves the value null, which ends
                    // the write the same way as when no settings are returned.
                    deviceAccountSettings = accountController.GetDeviceAccountSettings();
                }
                catch(Exception) 
                {
                    // left null: released and locked below, as for no settings
                }

                // The device's balance pattern shapes the values built by GetListToSet: isTotal is
                // true only for the Total pattern.
                if (deviceAccountSettings != null)
                    isTotal = deviceAccountSettings.BalancePattern == balancePatterns.Total;
                else
                {
                    if (accessHandle != null)
                    {
                        accessHandle.AccessLevel.StatusMsg = string.Empty;
                        DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
                    }

                    try
                    {
                        accountController.LockSecurity();
                    }
                    catch { }

                    return;
                }

                // The model info is fetched once and used both to build the values and to pick
                // generation and colour handling for the adjustment below.
                AccountModel modelInfo = accountController.GetModelInfo();

                // One AccountsValue per row of the shared table, built from the matching Account's
                // counters when one exists.
                List<AccountsValue> listToSet = GetListToSet(isTotal, modelInfo);

                /*
                 * Add account
                 */

                List<AccountsValue> accountsToUpdate = new List<AccountsValue>();

                string errMessage = null;
                try
                {
                    // With DeletePreviousSettings every account is added; otherwise IsUserExists
                    // keeps accounts whose AccountID the device already has apart from the new
                    // ones.
                    if(DeletePreviousSettings)
                        listToAddAccount.AddRange(listToSet);
                    else
                    {
                        foreach (AccountsValue account in listToSet)
                        {
                            if (existingAccountsValue.IsUserExists(account.AccountID)) //old value
                                accountsToUpdate.Add(account);
                            else       // new value
                                listToAddAccount.Add(account);
                        }
                    }

                    // Any failed result for this device marks the write as failed; results for
                    // other devices, which may come from parallel writer threads, are ignored.
                    GlobalEventHandler accountAdded = delegate(object senderE, GlobalEventArgs e)
                    {
                        AccountsControllerResult result = e["ACCOUNT_CONTROLLER_RESULT"] as AccountsControllerResult;

                        if(result != null)
                        {
                            if(result.DeviceID.Equals(deviceID))
                            {
                                if (!result.Result)
                                    isError = true;
                            }
                        }
                    };

                    eventManager.AddHandler("ACCOUNT_CONTROLLER_RESULT", accountAdded);

                    try
                    {
                        if (listToAddAccount.Count > 0)
                        {
                            try
                            {
                                // Each new account is adjusted in place to the target's generation
                                // and colour support before the batch add; the generation defaults
                                // to WC3 when no model info was returned.
                                foreach (AccountsValue account in listToAddAccount)
                                {
                                    AccountModel.DeviceGenerations generation = AccountModel.DeviceGenerations.WC3;

                                    if (modelInfo != null)
                                        generation = modelInfo.DeviceGeneration;

                                    ValidateAccountsValueForAdd(account, generation, modelInfo.IsColor);
                                }
                            }
                            catch { }
                            // Reached even if the adjustment loop threw, since that exception is
                            // swallowed; AddAccounts then runs with the adjustments made up to
                            // that point.
                            CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.AddAccounts()");
                            AccountUtilites.AddLogForAccountsValueList(listToAddAccount);

                            // All new accounts are sent in a single call.
                            accountController.AddAccounts(listToAddAccount.ToArray());
                        }

                        if (accountsToUpdate.Count > 0)
                        {
                            CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.accountToEdit()");
                            isError = true;
                        }
                    }
                    finally
                    {
                        eventManager.RemoveHandler("ACCOUNT_CONTROLLER_RESULT", accountAdded);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged; errMessage keeps the message only for an
                    // AccountControllerException.
                    CoperUtilites.WriteErrorLog("DeviceMultiSet: AccountListCopier: " + ex.Message);
                    CoperUtilites.WriteErrorLog("DeviceMultiSet: AccountListCopier: " + ex.StackTrace);
                    if (ex is AccountControllerException)
                        errMessage = ex.Message;
                    isError = true;
                }

                /*
                 * Security done
                 */

                CoperUtilites.WriteLog("MultiSet: AccountListCopier: " + string.Format(LocalizeManager.GetLocalized("AccountListSet"), 
                    CoperUtilites.GetDeviceInformation(deviceID)));

                // Release and relock happen on every path that reaches this point, including after
                // a failed add; relock errors are ignored.
                if (accessHandle != null)
                {
                    accessHandle.AccessLevel.StatusMsg = string.Empty;
                    DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
                }

                try
                {
                    accountController.LockSecurity();
                }
                catch
                { }
            }
            finally
            {
                // Runs on every exit from the block above, including its early returns.
                eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", userStopLoop);
            }

            // Polling progress uses the same 100-points-per-row scale as the removal step.
            int maximum = deviceAccountsTable.Rows.Count * 100;
            int addedPercents = 0;
            int addedPoints = 0;

            GlobalEventHandler accountPolled = delegate(object senderE, GlobalEventArgs e)
            {
                AccountPollingResult result = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;

                // Only successful results for this device are counted.
                if (result != null && result.DeviceID == deviceID)
                {
                    if (result.Result)
                    {
                        int incrementProgPoints = 0;

                        // A final result of 100 adds whatever points remain, so the total reaches
                        // the maximum exactly despite earlier truncation.
                        if (result.Progress == 100)
                        {
                            incrementProgPoints = maximum - addedPoints;
                        }
                        else
                        {
                            // Otherwise the increment is the truncated share of the percent
                            // change: with 3 rows (300 points), Progress 40 after 0 adds 120, then
                            // Progress 50 adds 30. With no rows the maximum is 0 and no points are
                            // ever added.
                            incrementProgPoints = (int)(maximum * ((double)(result.Progress - addedPercents)) / 100.0);

                            if (incrementProgPoints != 0)
                                addedPercents = result.Progress;

                            addedPoints += incrementProgPoints;
                        }
                    }
                }
            };

            eventManager.AddHandler("ACCOUNT_POLLING_RESULT", accountPolled);

            GlobalEventHandler userStop = delegate(object senderE, GlobalEventArgs e)
            {
            };

            eventManager.AddHandler("LOADING_WINDOW_CANCELED", userStop);
            // Both handlers are removed right after this call returns, so only polling results
            // raised during the call are counted.
            AccountPolling.RefreshDeviceImmediate(deviceID, AccountPolling.AccountPollingProperties.AccountList);
            eventManager.RemoveHandler("ACCOUNT_POLLING_RESULT", accountPolled);
            eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", userStop);

            // Afterwards the names and sub-names of the added accounts are written into the
            // in-memory store for models whose Caption flag is false; accounts that already
            // existed are not included.
            try
            {
                AccountModel model = accountController.GetModelInfo();

                if (model != null)
                {
                    if (!model.Caption)
                    {
                        // The device object is tagged ACC_DEVICE and each account child
                        // ACC_COUNTERS, holding the new name and sub-name keyed by device and
                        // account ID.
                        ObjectE uiDevice = new ObjectE(deviceID);
                        uiDevice.TableName = "ACC_DEVICE";

                        Account accountCounting = null;
                        foreach (AccountsValue accountSetting in listToAddAccount)
                        {
                            // Only accounts the store already knows, after the poll above, get an
                            // entry; accounts that are missing or have a null AccountID are
                            // skipped.
                            accountCounting = AccountInfoMemoryDB.GetAccountObject(deviceID, accountSetting.AccountID);

                            if (accountCounting != null && accountCounting.AccountID != null)
                            {
                                ObjectE uiAccountingEntry = new ObjectE(deviceID, accountSetting.AccountID);
                                uiAccountingEntry.Properties.Add("ACCOUNT_NAME", accountSetting.AccountName);
                                uiAccountingEntry.Properties.Add("ACCOUNT_SUBNAME", accountSetting.AccountSubName);
                                uiAccountingEntry.TableName = "ACC_COUNTERS";
                                uiDevice.InnerObjects.Add(uiAccountingEntry);
                            }
                        }

                        // The store is updated once for the device, and only when at least one
                        // account entry was built.
                        if (uiDevice.InnerObjects.Count > 0)
                            AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceID, uiDevice, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in this step are logged and do not undo the accounts already written to
                // the device.
                CoperUtilites.WriteErrorLog("DeviceMultiSet: AccountListCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("DeviceMultiSet: AccountListCopier: " + ex.StackTrace);
            }
        }
        #endregion
        #region Target/file copying

        /// <summary>
        /// Start to copy to target device/file
        /// </summary>
        /// <param name="threadData">Thread data</param>
        private void StartCopy(object  threadData)
        {
            // Every device thread is started before any is joined, so all destination devices are
            // written at the same time.
            List<Thread> allThreads = new List<Thread>();

            if (this.targetDeviceIDs.Count != 0)
            {
                foreach (string deviceId in targetDeviceIDs)
                {
                    CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Start write to device " + CoperUtilites.GetDeviceInformation(deviceId));

                    Thread thread = new Thread(SetDataToDevice);

                    // Each device thread gets its own Hashtable with the shared progress sender
                    // and its device ID, since SetDataToDevice reads the ID from its thread data.
                    Hashtable parameters = new Hashtable();
                    parameters["progress-sender"] = ((Hashtable)threadData)["progress-sender"];
                    parameters["device-id"] = deviceId;
                    thread.Start(parameters);

                    allThreads.Add(thread);
                }
            }

            // To File
            Thread targetFileThread = null;
            // Without a file path no file thread is created.
            if (!string.IsNullOrEmpty(targetFilePath))
            {
                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Start write to file " + targetFilePath);
                // The lower-cased extension picks the writer: ".xml" uses WriteToXml and ".csv"
                // uses WriteToCsv.
                switch (Path.GetExtension(targetFilePath).ToLower())
                {
                    case ".xml":
                        targetFileThread = new Thread(WriteToXml);
                        break;
                    case ".csv":
                        targetFileThread = new Thread(WriteToCsv);
                        break;
                }

                Hashtable parameters = new Hashtable();
                parameters["progress-sender"] = ((Hashtable)threadData)["progress-sender"];

                // The file thread runs alongside the device threads.
                targetFileThread.Start(parameters);
            }

            // Device threads
            foreach (Thread thread in allThreads)
            {
                // Device threads are joined first, then the file thread, so this method ends only
                // after every writer has finished.
                thread.Join();
                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Write to device ends");
            }

            // File threads
            if (targetFileThread != null)
            {
                targetFileThread.Join();
                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Write to file ends");
            }

            if (this.targetDeviceIDs.Count == 1)
            {
                string finishingMessage = string.Format(LocalizeManager.GetLocalized("AccountListSet"),
                    CoperUtilites.GetShortDeviceInformation(this.targetDeviceIDs[0]));
            }

            CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Copy ends");
        }

        /// <summary>
        /// Write XML
        /// </summary>
        /// <param name="threadData"></param>
        private void WriteToXml(object threadData)
        {
            if (threadData == null)
            {
                return;
            }

            // The lock is static, so XML writes from every instance of this copier in the process
            // run one at a time, together with the rebuild of the document field that
            // CreateDocument replaces.
            lock (lockObject)
            {
                // Rebuilds the document from the current table and accounts each time, so the file
                // reflects any edits made in ViewAndEdit.
                CreateDocument(threadData);

                try
                {
                    // Save must come before the checksum is added to the saved file;
                    // CheckSourceFile checks that checksum when the file is loaded back.
                    document.Save(targetFilePath);

                    // add checksum
                    CoperUtilites.AddChecksum(targetFilePath);
                }
                catch (XmlException ex)
                {
                    // XML and file-system errors are only logged; unlike WriteToCsv, no message is
                    // added to the progress sender.
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + ex.Message);
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + ex.StackTrace);
                    return;
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + ex.Message);
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + ex.StackTrace);
                    return;
                }
            }
        }

        /// <summary>
        /// Write CSV
        /// </summary>
        /// <param name="threadData"></param>
        private void WriteToCsv(object threadData)
        {
            if (threadData == null)
            {
                return;
            }

            // The progress sender is required here: it serves the cancel check, the progress steps
            // and the final message.
            IProgressSender sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
            // Fields are separated with the current culture's list separator, for example "," in
            // en-US or ";" in de-DE; parseCSV reads with the same setting, so a file reads back
            // correctly on a machine with the same separator.
            string separator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;

            try
            {
                // Opens the target for overwrite (append is false) with UTF-8 encoding.
                StreamWriter sr = new StreamWriter(targetFilePath, false, Encoding.UTF8);

                // 1) write header
                for (int j = 0; j < acclstColumnIds.Length; j++)
                {
                    // The header lists all thirteen column IDs in acclstColumnIds order, which the
                    // data rows follow, with no separator after the last one.
                    sr.Write(acclstColumnIds[j]);
                    if (j < acclstColumnIds.Length - 1) sr.Write(separator);
                }
                sr.WriteLine();

                // 2) write device info
                if (sender.IsCanceled)
                    return;

                // One line per table row: ID, name and sub-name each followed by the separator,
                // then the ten counters of the first Account with the same AccountID.
                foreach (AccountInfoDataSet.ACC_COUNTERSRow counter in deviceAccountsTable.Rows)
                {
                    StringBuilder accountInfo = new StringBuilder();

                    accountInfo.Append(counter.ACCOUNT_ID + separator);
                    accountInfo.Append(counter.ACCOUNT_NAME + separator);
                    accountInfo.Append(counter.ACCOUNT_SUBNAME + separator);

                    StringBuilder accountCounters = new StringBuilder();

                    foreach (Account account in this.accounts)
                    {
                        // Without a matching Account the line ends after the sub-name's separator
                        // and has only three fields.
                        if (account.AccountID != counter.ACCOUNT_ID)
                            continue;

                        accountCounters.Append(account.PrintTotalR + separator);
                        accountCounters.Append(account.PrintFullColorR + separator);
                        accountCounters.Append(account.PrintSingleColorR + separator);

                        accountCounters.Append(account.CopyTotalR + separator);
                        accountCounters.Append(account.CopyFullColorR + separator);
                        accountCounters.Append(account.CopySinglecolorR + separator);

                        accountCounters.Append(account.ScanTotalR + separator);
                        accountCounters.Append(account.ScanOtherR + separator);

                        accountCounters.Append(account.FAXTransmissionR + separator);
                        accountCounters.Append(account.FAXTransmissionPortR);

                        break;
                    }

                    // Progress advances once per written row.
                    sender.IncrementProgress();

                    // The identity part and the counter part are joined and written as one line.
                    sr.Write(accountInfo.ToString() + accountCounters.ToString());
                    sr.WriteLine();
                }

                sr.Close();
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // Only I/O and access errors are reported to the user, with Result set to false.
                CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
                CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + ex.StackTrace);

                CoperUtilites.AddExtendedMessage(sender, targetFilePath,
                    LocalizeManager.GetLocalized("CreateFile"),
                    LocalizeManager.GetLocalized("Failed"),
                    LocalizeManager.GetLocalized("UnknownError"),
                    ProgressSenderIconList.Error, true);

                sender.OpenDetails();
                sender.Result = false;
                return; 
            }

            // Reached only when the whole file was written without an I/O or access error.
            CoperUtilites.AddExtendedMessage(sender, targetFilePath,
                LocalizeManager.GetLocalized("dateWroteToFile"),
                LocalizeManager.GetLocalized("Success"),
                string.Empty,
                ProgressSenderIconList.Done, true);
        }

        /// <summary>
        /// Reads accounts settings from xml
        /// </summary>
        /// <param name="threadData">Thread data</param>
        private void ReadFromXml(object threadData)
        {
            CoperUtilites.WriteLog("MultiSet: AccountListCopier: Read from file starts");
            // Stays false until the root section is met; at the end it decides whether the read
            // counts as a success.
            bool isOptionSet = false;

            if (threadData == null)
            {
                return;
            }

            // The thread data comes from CheckSourceFile, which has already validated the file
            // against the schema.
            IProgressSender sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
            
            XmlReader reader = null;

            CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: ReadFromXml: Create " + sourceFilePath);
            try
            {
                // An XmlReader streams the file, so the order of elements, not a tree lookup,
                // drives the parsing below.
                reader = XmlReader.Create(sourceFilePath);
            }
            catch (InvalidOperationException)
            {
                // A creation failure of this type is reported as a wrong format and sets Result to
                // false, which CheckSourceFile checks.
                CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not XML file");
                
                CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                    LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"),
                    LocalizeManager.GetLocalized("Failed"),
                    LocalizeManager.GetLocalized("fileHasWrongFormate"),
                    ProgressSenderIconList.Error, true);

                sender.OpenDetails();
                sender.Result = false;
                return;
            }


            CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: ReadFromXml: start read");
            // The row and Account under construction persist across nodes until the next
            // AccountValue start tag replaces them.
            AccountInfoDataSet.ACC_COUNTERSRow accountRow = null;
            Account account = null;
            try
            {
                while (reader.Read())
                {
                    if (!isOptionSet)
                    {
                        // Nodes before the XML_MAIN_SECTION element are ignored; meeting it
                        // replaces the shared table and list with empty ones.
                        if (reader.LocalName == XML_MAIN_SECTION)
                        {
                            isOptionSet = true;
                            deviceAccountsTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
                            accounts = new List<Account>();
                        }
                        continue;
                    }

                    // Every node after the root is matched by local name, end tags included, which
                    // is how an AccountValue end tag completes an account.
                    switch (reader.LocalName)
                    {
                        case XML_ACCOUNT_VALUE:
                            {
                                if(deviceAccountsTable == null)
                                {
                                    break;
                                }

                                // The start tag opens a new row and Account; the matching end tag
                                // adds both only if an AccountID was read. An empty
                                // <AccountValue/> has no end tag, so it is never added.
                                if (reader.IsStartElement())
                                {
                                    accountRow = (AccountInfoDataSet.ACC_COUNTERSRow)deviceAccountsTable.NewRow();
                                    account = new Account();
                                }
                                else
                                {
                                    if (accountRow.ACCOUNT_ID != null)
                                    {
                                        // File rows carry no device, so DEVICE_ID gets the fixed
                                        // text "DeviceID".
                                        accountRow.DEVICE_ID = "DeviceID";

                                        deviceAccountsTable.Rows.Add(accountRow);
                                        accounts.Add(account);
                                    }
                                }
                            }
                            break;
                        case XML_ACCOUNT_ID:
                            {
                                if(account != null && accountRow != null)
                                {
                                    string element = reader.LocalName;
                                    // Values are read from the "value" attribute, and a missing
                                    // attribute gives null; the ID goes to both the row and the
                                    // Account, which later lookups match by AccountID.
                                    string id = reader.GetAttribute(XML_VALUE);
                                    
                                    accountRow.ACCOUNT_ID = id;
                                    account.AccountID = id;
                                }
                            }
                            break;
                        case XML_ACCOUNT_NAME:
                            {
                                if (account != null && accountRow != null)
                                {
                                    string element = reader.LocalName;
                                    string userName = reader.GetAttribute(XML_VALUE);

                                    accountRow.ACCOUNT_NAME = userName;
                                    account.AccountName = userName;
                                }
                            }
                            break;
                        case XML_ACCOUNT_SUB_NAME:
                            {
                                if (account != null && accountRow != null)
                                {
                                    string element = reader.LocalName;
                                    string userSubName = reader.GetAttribute(XML_VALUE);

                                    accountRow.ACCOUNT_SUBNAME = userSubName;
                                    account.AccountSubName = userSubName;
                                }
                            }
                            break;
                        case XML_PRINT_TOTAL:
                        case XML_PRINT_FULL_COLOR:
                        case XML_PRINT_SINGLE_COLOR:
                        case XML_COPY_TOTAL:
                        case XML_COPY_FULL_COLOR:
                        case XML_COPY_SINGLE_COLOR:
                        case XML_SCAN_TOTAL:
                        case XML_SCAN_OTHER:
                        case XML_FAX_TRANSMISSION:
                        case XML_FAX_TRANSMISSION_PORT:

                            // Counters need only an open Account; they land on the Account object,
                            // not on the table row.
                            if (account != null)
                            {
                                string element = reader.LocalName;
                                string value = reader.GetAttribute(XML_VALUE);

                                // Reflection maps each counter element to the public Account field
                                // of the same name, for example PrintTotalR; renaming either a
                                // constant or a field breaks loading of that counter.
                                typeof(Account).GetField(element).SetValue(account, value);
                            }
                            break;
                    }
                }
            }
            catch (XmlException)
            {
                // Malformed XML part way through fails the read; rows added before the error
                // remain in the shared table.
                CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not XML file");
                CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                    LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"),
                    LocalizeManager.GetLocalized("Failed"),
                    LocalizeManager.GetLocalized("fileHasWrongFormate"),
                    ProgressSenderIconList.Error, true);

                sender.OpenDetails();
                sender.Result = false;
                return;
            }
            finally
            {
                // Runs on every exit, including the return from the catch.
                reader.Close();
            }

            // Success needs only the root section; a file with no AccountValue elements still
            // succeeds with an empty list.
            if (isOptionSet)
            {
                CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                    LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"),
                    LocalizeManager.GetLocalized("Success"),
                    LocalizeManager.GetLocalized("fileHasWrongFormate"),
                    ProgressSenderIconList.Done, true);
                CoperUtilites.WriteLog("MultiSet: AccountListCopier: Read from file Success");
            }
            else
            {
                CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not XML file");
                CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                    LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"),
                    LocalizeManager.GetLocalized("Failed"),
                    LocalizeManager.GetLocalized("fileHasWrongFormate"),
                    ProgressSenderIconList.Error, true);

                sender.OpenDetails();
                sender.Result = false;
                CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: Read from file faild");
            }
        }

        /// <summary>
        /// Reads accounts settings from CSV
        /// </summary>
        /// <param name="threadData">Thread data</param>
        private void ReadFromCSV(object threadData)
        {
            CoperUtilites.WriteLog("MultiSet: AccountListCopier: Read from file starts");
            bool isOptionSet = false;

            if (threadData == null)
            {
                return;
            }

            IProgressSender sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: ReadFromCsv: start reading");
            AccountInfoDataSet.ACC_COUNTERSRow accountRow = null;
            Account account = null;
            try
            {
                // parseCSV throws when an AccountID value is not an integer, which lands in the
                // catch at the end of this method.
                List<List<string>> readedArray = parseCSV(sourceFilePath);

                if (readedArray != null)
                {
                    isOptionSet = true;
                }

                // The shared table and list are replaced before any row is checked.
                deviceAccountsTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
                accounts = new List<Account>();

                // Row 0 is the header; data rows run from index 1 to the last.
                for (int i = 1; i <= readedArray.Count - 1; i++)
                {
                    accountRow = (AccountInfoDataSet.ACC_COUNTERSRow)deviceAccountsTable.NewRow();
                    account = new Account();

                    accountRow.DEVICE_ID = "DeviceID";
                    // The sub-name defaults to empty so rows from files without that column still
                    // have a value.
                    accountRow.ACCOUNT_SUBNAME = string.Empty;

                    int j = 0;
                    // For each known column the value is taken at that column's position in the
                    // header, so columns may appear in any order. ID and name are read without a
                    // presence check because CheckSourceFileCsv has already required both columns.
                    foreach (string strColumn in acclstColumnIds)
                    {
                        switch (strColumn)
                        {
                            case XML_ACCOUNT_ID:
                                {
                                    if (account != null && accountRow != null)
                                    {
                                        accountRow.ACCOUNT_ID = readedArray[i][readedArray[0].IndexOf(XML_ACCOUNT_ID)];
                                        account.AccountID = readedArray[i][readedArray[0].IndexOf(XML_ACCOUNT_ID)];
                                    }
                                    break;
                                }
                            case XML_ACCOUNT_NAME:
                                {
                                    if (account != null && accountRow != null)
                                    {
                                        accountRow.ACCOUNT_NAME = readedArray[i][readedArray[0].IndexOf(XML_ACCOUNT_NAME)];
                                        account.AccountName = readedArray[i][readedArray[0].IndexOf(XML_ACCOUNT_NAME)];
                                    }
                                    break;
                                }
                            case XML_ACCOUNT_SUB_NAME:
                                {
                                    if (account != null && accountRow != null)
                                    {
                                        // Sub-name and counter columns are optional: they are read
                                        // only when the header contains them.
                                        if (readedArray[0].Contains(XML_ACCOUNT_SUB_NAME))
                                        {
                                            accountRow.ACCOUNT_SUBNAME = readedArray[i][readedArray[0].IndexOf(XML_ACCOUNT_SUB_NAME)];
                                            account.AccountSubName = readedArray[i][readedArray[0].IndexOf(XML_ACCOUNT_SUB_NAME)];
                                        }
                                    }
                                    break;
                                }

                            case XML_PRINT_TOTAL:
                            case XML_PRINT_FULL_COLOR:
                            case XML_PRINT_SINGLE_COLOR:
                            case XML_COPY_TOTAL:
                            case XML_COPY_FULL_COLOR:
                            case XML_COPY_SINGLE_COLOR:
                            case XML_SCAN_TOTAL:
                            case XML_SCAN_OTHER:
                            case XML_FAX_TRANSMISSION:
                            case XML_FAX_TRANSMISSION_PORT:

                                if (account != null)
                                {
                                    if (readedArray[0].Contains(strColumn))
                                    {
                                        // Same reflection mapping as ReadFromXml: the column ID
                                        // must equal the public Account field name.
                                        typeof(Account).GetField(strColumn).SetValue(account, readedArray[i][readedArray[0].IndexOf(strColumn)]);
                                    }
                                }
                                break;
                        }
                        j++;
                    }

                    // A row is kept only if its ID and name are non-empty after trimming; the
                    // stored values are not trimmed, so " 12" is kept as " 12".
                    if (!string.IsNullOrEmpty(account.AccountID.Trim()) && !string.IsNullOrEmpty(account.AccountName.Trim()))
                    {
                        deviceAccountsTable.Rows.Add(accountRow);
                        accounts.Add(account);
                    }
                }

                // isOptionSet is true whenever parseCSV returned, so reaching this point means
                // success.
                if (isOptionSet)
                {
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                        LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"),
                        LocalizeManager.GetLocalized("Success"),
                        LocalizeManager.GetLocalized("fileHasWrongFormate"),
                        ProgressSenderIconList.Done, true);
                    CoperUtilites.WriteLog("MultiSet: AccountListCopier: Read from file Success");
                }
                else
                {
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not XML file");
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                        LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"),
                        LocalizeManager.GetLocalized("Failed"),
                        LocalizeManager.GetLocalized("fileHasWrongFormate"),
                        ProgressSenderIconList.Error, true);

                    sender.OpenDetails();
                    sender.Result = false;
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: Read from file faild");
                }
            }
            catch (Exception)
            {
                // Any exception, including an ID rejected by parseCSV or a row shorter than the
                // header, fails the whole read with a wrong-format message.
                CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not CSV file");
                CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                    LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"),
                    LocalizeManager.GetLocalized("Failed"),
                    LocalizeManager.GetLocalized("fileHasWrongFormate"),
                    ProgressSenderIconList.Error, true);

                sender.OpenDetails();
                sender.Result = false;
            }
        }
        #endregion

        #region next copiers
        /// <summary>
        /// Checks if file is XML
        /// </summary>
        /// <param name="threadData">Thread data</param>
        private void CheckSourceFile(object threadData)
        {
            CoperUtilites.WriteLog("MultiSet: AccountListCopier: Validate starts");
            
            // Each failure below follows the same steps: add an error message, show an error
            // header, open the details, set Result to false and signal the end of the thread,
            // which SetSourceFile turns into an exception.
            IProgressSender sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            try
            {
                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Checks exist");

                // 0) check exist
                if (!File.Exists(sourceFilePath))
                {
                    // A missing file fails before any parsing.
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not exist");
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                        LocalizeManager.GetLocalized("valideteSourceFile"),
                        LocalizeManager.GetLocalized("Failed"),
                        LocalizeManager.GetLocalized("wrongSourceFile"),
                        ProgressSenderIconList.Error, true);

                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));

                    sender.OpenDetails();
                    sender.Result = false;
                    sender.ThreadFinished();
                    return;
                }

                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Checks extention");

                // 0-1) check extention
                if (!Path.GetExtension(sourceFilePath).ToUpper().Equals(".XML"))
                {
                    // Only the ".XML" extension, in any letter case, is accepted here.
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not XML file");
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                        LocalizeManager.GetLocalized("valideteSourceFile"),
                        LocalizeManager.GetLocalized("Failed"),
                        LocalizeManager.GetLocalized("MsCsvFormatUndefined"),
                        ProgressSenderIconList.Error, true);

                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));

                    sender.OpenDetails();
                    sender.Result = false;
                    sender.ThreadFinished();
                    return;
                }

                // 1) validate 

                string exePath = Assembly.GetExecutingAssembly().Location;
                FileInfo file = new FileInfo(exePath);
                // The schema path is the executing assembly's folder plus SCHEMA_FILE_NAME, which
                // starts with a backslash: an assembly in C:\App gives
                // C:\App\XmlSchemas\AccountListXMLSchema.xsd.
                string path = file.Directory.FullName + SCHEMA_FILE_NAME;

                // Schema validation reports its own messages to the sender; on failure only the
                // details are opened here.
                if (!CoperUtilites.ValidateXml(sourceFilePath, path, sender))
                {
                    sender.OpenDetails();
                    sender.Result = false;
                    sender.ThreadFinished();
                    return;
                }

                // 2) load document        

                try
                {
                    // The loaded document is kept in the shared document field; WriteToXml later
                    // replaces it through CreateDocument, under its lock.
                    document = new XmlDocument();
                    document.XmlResolver = null;

                    CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Checks load document");

                    using (FileStream stream = new FileStream(sourceFilePath, FileMode.Open, FileAccess.Read))
                    {
                        document.Load(stream);
                    }
                }
                catch (IOException)
                {
                    // An IOException is reported as an unreadable file; any other load failure is
                    // reported as a wrong format.
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: Cant load file " + sourceFilePath);
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                        LocalizeManager.GetLocalized("valideteSourceFile"), 
                        LocalizeManager.GetLocalized("Failed"),
                        LocalizeManager.GetLocalized("cantReadFile"),
                        ProgressSenderIconList.Error, true);

                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));

                    sender.OpenDetails();
                    sender.Result = false;
                    sender.ThreadFinished();
                    return;
                }
                catch (Exception)
                {
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: Cant load file " + sourceFilePath);
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                        LocalizeManager.GetLocalized("valideteSourceFile"), 
                        LocalizeManager.GetLocalized("Failed"), 
                        LocalizeManager.GetLocalized("fileHasWrongFormate"),
                        ProgressSenderIconList.Error, true);

                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));

                    sender.OpenDetails();
                    sender.Result = false;
                    sender.ThreadFinished();
                    return;
                }

                // 3) check file section is valid      

                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Checks DeviceAccountsList_v5_2");

                // The root name check and the checksum test of the file written by WriteToXml
                // share one catch; this method does not branch on the checksum call, so anything
                // it reports goes through the sender.
                try
                {
                    XmlElement root = document.DocumentElement;

                    if (root.Name != XML_MAIN_SECTION)
                    {
                        CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does have users");
                        CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                            LocalizeManager.GetLocalized("valideteSourceFile"),
                            LocalizeManager.GetLocalized("Failed"),
                            LocalizeManager.GetLocalized("fileHasWrongFormate"),
                            ProgressSenderIconList.Error, true);

                        sender.SetHeaderText(LocalizeManager.GetLocalized("error"));

                        sender.OpenDetails();
                        sender.Result = false;
                        sender.ThreadFinished();
                        return;
                    }

                    // 4) check checksum
                    CoperUtilites.CheckChecksum(sourceFilePath, sender);
                }   
                catch (Exception)
                {
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does have users");
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                        LocalizeManager.GetLocalized("valideteSourceFile"), 
                        LocalizeManager.GetLocalized("Failed"),
                        LocalizeManager.GetLocalized("fileHasWrongFormate"),
                        ProgressSenderIconList.Error, true);

                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));

                    sender.OpenDetails();
                    sender.Result = false;
                    sender.ThreadFinished();
                    return;
                }

                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Checks read");
                // ReadFromXml fills the shared table and list and sets Result to false on failure.
                ReadFromXml(threadData);
                // The static Equals treats a Result that was never set (null) as not false, so
                // only an explicit false stops here.
                if (Equals(sender.Result, false))
                {
                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    sender.ThreadFinished();
                    return;
                }
                
                CoperUtilites.WriteLog("MultiSet: AccountListCopier: Validate end Success"); 
                // A Result of true is what SetSourceFile requires after the window closes.
                sender.Result = true;
                sender.CloseProgress();
            }
            catch (Exception ex)
            {
                // Unexpected exceptions are reported as a wrong format, with message and stack
                // trace logged.
                CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " unknown exeption");
                CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + ex.StackTrace);
                CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                    LocalizeManager.GetLocalized("valideteSourceFile"),
                    LocalizeManager.GetLocalized("Failed"), 
                    LocalizeManager.GetLocalized("fileHasWrongFormate"),
                    ProgressSenderIconList.Error, true);

                sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                
                sender.OpenDetails();
                sender.Result = false;
                sender.ThreadFinished();
            }
        }

        /// <summary>
        /// CSV counterpart of CheckSourceFile: it checks existence and the ".CSV" extension,
        /// requires the AccountID and AccountName columns, then reads the file with ReadFromCSV;
        /// failures set Result to false and end the thread the same way.
        /// </summary>
        private void CheckSourceFileCsv(object threadData)
        {
            CoperUtilites.WriteLog("MultiSet: AccountListCopier: Validate starts");

            IProgressSender sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            try
            {
                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Checks exist");

                // 0) check exist
                if (!File.Exists(sourceFilePath))
                {
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not exist");
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                        LocalizeManager.GetLocalized("valideteSourceFile"),
                        LocalizeManager.GetLocalized("Failed"),
                        LocalizeManager.GetLocalized("wrongSourceFile"),
                        ProgressSenderIconList.Error, true);

                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));

                    sender.OpenDetails();
                    sender.Result = false;
                    sender.ThreadFinished();
                    return;
                }

                CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Checks extention");

                // 0-1) check extention
                if (!Path.GetExtension(sourceFilePath).ToUpper().Equals(".CSV"))
                {
                    // Only the ".CSV" extension, in any letter case, is accepted.
                    CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not XML file");
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                        LocalizeManager.GetLocalized("valideteSourceFile"),
                        LocalizeManager.GetLocalized("Failed"),
                        LocalizeManager.GetLocalized("MsCsvFormatUndefined"),
                        ProgressSenderIconList.Error, true);

                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));

                    sender.OpenDetails();
                    sender.Result = false;
                    sender.ThreadFinished();
                    return;
                }

                // This first parse checks the header and the numeric IDs; ReadFromCSV parses the
                // file again to build the data.
                List<List<string>> readedArray = parseCSV(sourceFilePath);

                bool haveRequiredCol = false;

                // haveRequiredCol becomes true when any required column (AccountID, AccountName)
                // is missing from the header row, so true means the check failed.
                foreach (string columnId in reqColumnIds) if (!readedArray[0].Contains(columnId)) haveRequiredCol = true;

                if (haveRequiredCol)
                {
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath,
                        LocalizeManager.GetLocalized("valideteSourceFile"),
                        LocalizeManager.GetLocalized("Failed"),
                        LocalizeManager.GetLocalized("fileHasWrongFormate"),
                        ProgressSenderIconList.Error, true);

                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));

                    sender.OpenDetails();
                    sender.Result = false;
                    sender.ThreadFinished();
                    return;
                }

                ReadFromCSV(threadData);
                // As in CheckSourceFile, only an explicit false Result counts as failure.
                if (Equals(sender.Result, false))
                {
                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    sender.ThreadFinished();
                    return;
                }

                CoperUtilites.WriteLog("MultiSet: AccountListCopier: Validate end Success");
                sender.Result = true;
                sender.CloseProgress();
            }
            catch (Exception)
            {
                // Any exception, for example from parseCSV, sets Result to false and closes the
                // window by casting the sender to LoadingWindow.
                sender.Result = false;
                ((LoadingWindow)sender).Close();
                sender.ThreadFinished();
            }
        }

        /// <summary>
        /// Parses source file to first loading
        /// </summary>
        /// <param name="path">Reads file path</param>
        /// <returns>Account list</returns>
        public List<List<string>> parseCSV(string path)
        {
            // Each line becomes one list of fields, split on the single character of the current
            // culture's list separator; quoting is not handled, so every separator splits a field.
            List<List<string>> parsedData = new List<List<string>>();
            using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
            {
                string line;
                string[] dataRow;
                // Convert.ToChar takes the separator as a one-character string, the same culture
                // setting WriteToCsv writes with.
                char delimiter = Convert.ToChar(Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator);
                while ((line = sr.ReadLine()) != null)
                {
                    dataRow = line.Split(delimiter);
                    parsedData.Add(new List<string>(dataRow));
                }
            }

            //check numeric ID's
            if (parsedData[0].Contains(XML_ACCOUNT_ID))
            {
                // parsedData[0] is the header row; an empty file has no row 0, so the check above
                // it already throws.
                foreach (List<string> row in parsedData)
                {
                    // The header row is skipped by comparing its cell with the column name; any
                    // row whose ID cell is the text "AccountID" is skipped as well.
                    if (row[parsedData[0].IndexOf(XML_ACCOUNT_ID)] != XML_ACCOUNT_ID)
                    {
                        int id;
                        // Every other ID must parse as an Int32, otherwise a plain Exception is
                        // thrown: with header "AccountID;AccountName", "12;Bob" passes and
                        // "x1;Ann" throws.
                        if (!int.TryParse(row[parsedData[0].IndexOf(XML_ACCOUNT_ID)], out id)) throw new Exception();
                    }
                }
            }
            // The header row is returned as row 0.
            return parsedData;
        }

        /// <summary>
        /// Account list to set on device
        /// </summary>
        /// <param name="isTotal">If total</param>
        /// <param name="model">Device model</param>
        /// <returns>Accounts list</returns>
        private List<AccountsValue> GetListToSet(bool isTotal, AccountModel model)
        {
            bool isMFP = false;
            if (model != null)
                isMFP = model.IsMFP;

            // One value is built per table row, in table order.
            List<AccountsValue> listToSet = new List<AccountsValue>();
            foreach (AccountInfoDataSet.ACC_COUNTERSRow row in deviceAccountsTable.Rows)
            {
                // Without a matching Account the value carries only the ID.
                AccountsValue newAccount = new AccountsValue(row.ACCOUNT_ID);
                newAccount.AccountID = row.ACCOUNT_ID;

                foreach (Account account in accounts)
                {
                    if (account.AccountID != newAccount.AccountID)
                        continue;

                    // The first Account with the same ID replaces the bare value with one built
                    // from its counters, shaped by isTotal and the model.
                    newAccount = AccountUtilites.GetAccountsValue(account, isTotal, model);
                    break;
                }

                // Names always come from the table row, overriding whatever GetAccountsValue set,
                // so names edited in the table are the ones written.
                newAccount.AccountName = row.ACCOUNT_NAME;
                newAccount.AccountSubName = row.ACCOUNT_SUBNAME;

                listToSet.Add(newAccount);
            }

            return listToSet;
        }

        /// <summary>
        /// Verify values of the source account and swith it to the target
        /// </summary>
        /// <param name="account">Current account to verify</param>
        /// <param name="generation">The Device Generations to set according to</param>
        /// <param name="isColor">If the target device is color</param>
        private void ValidateAccountsValueForAdd(AccountsValue account, AccountModel.DeviceGenerations generation, bool isColor)
        {

            //If it's null & unlimited
            if (account.BalItemValue.BalItem_CopyFullColor == -1 && (account.BalLimitValue.BalLim_CopyFullColor == balanceLimits.OFF || account.BalLimitValue.BalLim_CopyFullColor == balanceLimits.OFF))
                if (generation == AccountModel.DeviceGenerations.WC3) account.BalItemValue.BalItem_CopyFullColor = 9999999; else account.BalItemValue.BalItem_CopyFullColor = 999999;
            //If it's null & unlimited            
            if (account.BalItemValue.BalItem_CopyMonoColor == -1 && (account.BalLimitValue.BalLim_CopyMonoColor == balanceLimits.OFF || account.BalLimitValue.BalLim_CopyMonoColor == balanceLimits.OFF))
                if (generation == AccountModel.DeviceGenerations.WC3) account.BalItemValue.BalItem_CopyMonoColor = 9999999; else account.BalItemValue.BalItem_CopyMonoColor = 999999;
            //If it's null & unlimited            
            if (account.BalItemValue.BalItem_CopyTotal == -1 && (account.BalLimitValue.BalLim_CopyTotal == balanceLimits.OFF || account.BalLimitValue.BalLim_CopyTotal == balanceLimits.OFF))
                if (generation == AccountModel.DeviceGenerations.WC3) account.BalItemValue.BalItem_CopyTotal = 9999999; else account.BalItemValue.BalItem_CopyTotal = 999999;
            //If it's null & unlimited            
            if (account.BalItemValue.BalItem_FaxSend == -1 && (account.BalLimitValue.BalLim_FaxSend == balanceLimits.OFF || account.BalLimitValue.BalLim_FaxSend == balanceLimits.OFF))
                if (generation == AccountModel.DeviceGenerations.WC3) account.BalItemValue.BalItem_FaxSend = 9999999; else account.BalItemValue.BalItem_FaxSend = 999999;
            //If it's null & unlimited            
            if (account.BalItemValue.BalItem_PrinterColor == -1 && (account.BalLimitValue.BalLim_PrinterFullColor == balanceLimits.OFF || account.BalLimitValue.BalLim_PrinterFullColor == balanceLimits.OFF))
                if (generation == AccountModel.DeviceGenerations.WC3) account.BalItemValue.BalItem_PrinterColor = 9999999; else account.BalItemValue.BalItem_PrinterColor = 999999;
            //If it's null & unlimited            
            if (account.BalItemValue.BalItem_PrinterTotal == -1 && (account.BalLimitValue.BalLim_PrinterTotal == balanceLimits.OFF || account.BalLimitValue.BalLim_PrinterTotal == balanceLimits.OFF))
                if (generation == AccountModel.DeviceGenerations.WC3) account.BalItemValue.BalItem_PrinterTotal = 9999999; else account.BalItemValue.BalItem_PrinterTotal = 999999;
            //If it's null & unlimited            
            if (account.BalItemValue.BalItem_ScanOther == -1 && (account.BalLimitValue.BalLim_ScanOther == balanceLimits.OFF || account.BalLimitValue.BalLim_ScanOther == balanceLimits.OFF))
                if (generation == AccountModel.DeviceGenerations.WC3) account.BalItemValue.BalItem_ScanOther = 9999999; else account.BalItemValue.BalItem_ScanOther = 999999;
            //If it's null & unlimited            
            if (account.BalItemValue.BalItem_ScanTotal == -1 && (account.BalLimitValue.BalLim_ScanTotal == balanceLimits.OFF || account.BalLimitValue.BalLim_ScanTotal == balanceLimits.OFF))
                if (generation == AccountModel.DeviceGenerations.WC3) account.BalItemValue.BalItem_ScanTotal = 9999999; else account.BalItemValue.BalItem_ScanTotal = 999999;
            //If it's null & unlimited            
            if (account.BalItemValue.BalItem_TotalFullColorPrint == -1 && (account.BalLimitValue.BalLim_TotalFullColorPrint == balanceLimits.OFF || account.BalLimitValue.BalLim_TotalFullColorPrint == balanceLimits.OFF))
                if (generation == AccountModel.DeviceGenerations.WC3) account.BalItemValue.BalItem_TotalFullColorPrint = 9999999; else account.BalItemValue.BalItem_TotalFullColorPrint = 999999;
            //If it's null & unlimited            
            if (account.BalItemValue.BalItem_TotalMonoColorPrint == -1 && (account.BalLimitValue.BalLim_TotalMonoColorPrint == balanceLimits.OFF || account.BalLimitValue.BalLim_TotalMonoColorPrint == balanceLimits.OFF))
                if (generation == AccountModel.DeviceGenerations.WC3) account.BalItemValue.BalItem_TotalMonoColorPrint = 9999999; else account.BalItemValue.BalItem_TotalMonoColorPrint = 999999;
            //If it's null & unlimited            
            if (account.BalItemValue.BalItem_TotalPrint == -1 && (account.BalLimitValue.BalLim_TotalPrint == balanceLimits.OFF || account.BalLimitValue.BalLim_TotalPrint == balanceLimits.OFF))
                if (generation == AccountModel.DeviceGenerations.WC3) account.BalItemValue.BalItem_TotalPrint = 9999999; else account.BalItemValue.BalItem_TotalPrint = 999999;

            //If it's too big Device can't handle it
            if (generation != AccountModel.DeviceGenerations.WC3)
            {
                // Generations other than WC3 take at most 999999 per balance item: 1500000 becomes
                // 999999, while -1 and smaller values are left alone.
                if (account.BalItemValue.BalItem_CopyFullColor > 999999) account.BalItemValue.BalItem_CopyFullColor = 999999;
                if (account.BalItemValue.BalItem_CopyMonoColor > 999999) account.BalItemValue.BalItem_CopyMonoColor = 999999;
                if (account.BalItemValue.BalItem_CopyTotal > 999999) account.BalItemValue.BalItem_CopyTotal = 999999;
                if (account.BalItemValue.BalItem_FaxSend > 999999) account.BalItemValue.BalItem_FaxSend = 999999;
                if (account.BalItemValue.BalItem_PrinterColor > 999999) account.BalItemValue.BalItem_PrinterColor = 999999;
                if (account.BalItemValue.BalItem_PrinterTotal > 999999) account.BalItemValue.BalItem_PrinterTotal = 999999;
                if (account.BalItemValue.BalItem_ScanOther > 999999) account.BalItemValue.BalItem_ScanOther = 999999;
                if (account.BalItemValue.BalItem_ScanTotal > 999999) account.BalItemValue.BalItem_ScanTotal = 999999;
                if (account.BalItemValue.BalItem_TotalFullColorPrint > 999999) account.BalItemValue.BalItem_TotalFullColorPrint = 999999;
                if (account.BalItemValue.BalItem_TotalMonoColorPrint > 999999) account.BalItemValue.BalItem_TotalMonoColorPrint = 999999;
                if (account.BalItemValue.BalItem_TotalPrint > 999999) account.BalItemValue.BalItem_TotalPrint = 999999;
            }

            // Runs last, so its resets override the fills and clamps above; besides the full-color
            // items, the CopyMonoColor and TotalMonoColorPrint balances and limits are reset too,
            // while totals, scan and fax are kept.
            if (!isColor)
            {
                //on monochrome printer the color limits are reset
                account.BalItemValue.BalItem_CopyFullColor = -1;
                account.BalItemValue.BalItem_PrinterColor = -1;
                account.BalItemValue.BalItem_TotalFullColorPrint = -1;
                account.BalItemValue.BalItem_CopyMonoColor = -1;
                account.BalItemValue.BalItem_TotalMonoColorPrint = -1;

                account.BalLimitValue.BalLim_CopyFullColor = balanceLimits.Unknown;
                account.BalLimitValue.BalLim_PrinterFullColor = balanceLimits.Unknown;
                account.BalLimitValue.BalLim_TotalFullColorPrint = balanceLimits.Unknown;
                account.BalLimitValue.BalLim_CopyMonoColor = balanceLimits.Unknown;
                account.BalLimitValue.BalLim_TotalMonoColorPrint = balanceLimits.Unknown;
            }
        }

        /// <summary>
        /// Creates an empty document with base elements(File, Section)
        /// </summary>
        /// <param name="threadData">Thread data</param>
        private void CreateDocument(object threadData)
        {
            // Null thread data leaves the document field unchanged.
            if (threadData == null)
            {
                return;
            }

            // The document field is replaced first because CreateBaseElement creates its elements
            // through that same field.
            document = new XmlDocument();

            // The declaration gives version 1.0 only, with no encoding or standalone attribute.
            XmlDeclaration xd = document.CreateXmlDeclaration("1.0", null, null);
            document.AppendChild(xd);

            XmlElement accountList = CreateBaseElement(threadData);
            document.AppendChild(accountList);
        }

        /// <summary>
        /// Create base element
        /// </summary>
        /// <param name="threadData">Thread data</param>
        /// <returns></returns>
        private XmlElement CreateBaseElement(object threadData)
        {
            // Builds the layout ReadFromXml reads back: one AccountValue per table row holding
            // AccountID, AccountName and AccountSubName, then the ten counters of the first
            // Account with the same ID, each value in a "value" attribute.
            XmlElement root = document.CreateElement(XML_MAIN_SECTION);

            XmlElement item = null;

            foreach (AccountInfoDataSet.ACC_COUNTERSRow counter in deviceAccountsTable.Rows)
            {
                item = document.CreateElement(XML_ACCOUNT_VALUE);

                AddElement(XML_ACCOUNT_ID, counter.ACCOUNT_ID, item);
                AddElement(XML_ACCOUNT_NAME, counter.ACCOUNT_NAME, item);
                AddElement(XML_ACCOUNT_SUB_NAME, counter.ACCOUNT_SUBNAME, item);

                // A row without a matching Account gets only its three identity elements.
                foreach (Account account in this.accounts)
                {
                    if (account.AccountID != counter.ACCOUNT_ID)
                        continue;

                    AddElement(XML_PRINT_TOTAL, account.PrintTotalR, item);
                    AddElement(XML_PRINT_FULL_COLOR, account.PrintFullColorR, item);
                    AddElement(XML_PRINT_SINGLE_COLOR, account.PrintSingleColorR, item);
                    AddElement(XML_COPY_TOTAL, account.CopyTotalR, item);
                    AddElement(XML_COPY_FULL_COLOR, account.CopyFullColorR, item);
                    AddElement(XML_COPY_SINGLE_COLOR, account.CopySinglecolorR, item);
                    AddElement(XML_SCAN_TOTAL, account.ScanTotalR, item);
                    AddElement(XML_SCAN_OTHER, account.ScanOtherR, item);
                    AddElement(XML_FAX_TRANSMISSION, account.FAXTransmissionR, item);
                    AddElement(XML_FAX_TRANSMISSION_PORT, account.FAXTransmissionPortR, item);

                    break;
                }

                root.AppendChild(item);
            }

            return root;
        }

        /// <summary>
        /// Add element to document
        /// </summary>
        /// <param name="name">Element name</param>
        /// <param name="value">Element value</param>
        /// <param name="child">Child element</param>
        private void AddElement(string name, string value, XmlElement child)
        {
            // Elements have no text content; the value is stored in the attribute named by
            // XML_VALUE.
            XmlElement res = document.CreateElement(name);

            XmlAttribute val = document.CreateAttribute(XML_VALUE);
            val.Value = value;
            res.Attributes.Append(val);

            child.AppendChild(res);
        }
        #endregion
        #endregion

        #region IMapper
        /// <summary>
        /// Gets title for the custom column 1
        /// </summary>
        public string CustomTitle1
        {
            // Column titles for the mapping come from resources.
            get { return ResourceService.GetString("mapping_custom_acc_title"); }
        }

        /// <summary>
        /// Gets title for the custom column 2
        /// </summary>
        public string CustomTitle2
        {
            get { return ResourceService.GetString("mapping_custom2_title"); }
        }

        public Type GetValueType
        {
            // Mapped values target Account; column IDs such as PrintTotalR match its public field
            // names, the same match the readers rely on through reflection.
            get { return typeof(Account); }
        }

        /// <summary>
        /// Get gets invisible column IDs
        /// </summary>
        public List<string> InvisibleProperties
        {
            get
            {
                // ScanTotalR is hidden from the mapping columns; a new list is returned on each
                // read.
                return new List<string> { XML_SCAN_TOTAL };
            }
        }

        /// <summary>
        /// required property columns
        /// </summary>
        public List<string> RequiredProperties
        {
            // Returns a copy, so callers cannot change the list that CheckSourceFileCsv checks.
            get { return new List<string>(reqColumnIds); }
        }

        /// <summary>
        /// Merge sub account and mapped file
        /// </summary>
        /// <param name="mappedList">account list</param>
        /// <returns></returns>
        public List<List<string>> GetMappedContent(List<List<string>> mappedList)
        {
            string _acc_sub = XML_ACCOUNT_SUB_NAME;
            List<List<string>> devAccList = new List<List<string>>();
            // devAccList ends up as the caller's own list; the list created on the line above is
            // discarded, so the insert below changes mappedList itself.
            devAccList = mappedList;

            List<string> accountSub = new List<string>(new string[] { _acc_sub });
            int colCount = 0;
            bool contains = false;
            // Each inner list is treated as a column headed by its first cell; the sub-name column
            // counts as present if any list starts with AccountSubName.
            foreach (List<string> row in mappedList) if (row[0].Equals(_acc_sub)) contains = true; // check acc sub null
            // colCount is the length of the longest inner list.
            foreach (List<string> list in mappedList) if (list.Count > colCount) colCount = list.Count;
            for (int i = 0; i < colCount; i++)
                if (!contains) accountSub.Add(string.Empty);
            // When missing, a column with the AccountSubName heading and colCount empty cells is
            // put first: lists of lengths 3 and 5 give colCount 5 and a new six-entry list.
            if (!contains) devAccList.Insert(0, accountSub);
            return devAccList;
        }

        /// <summary>
        /// no user-mapped checkers
        /// </summary>
        public List<MappedFieldChecker> mappedFieldCheckerList
        {
            get
            {
                // null means this copier supplies no field checkers.
                return null;
            }
        }
        #endregion
    }
}
