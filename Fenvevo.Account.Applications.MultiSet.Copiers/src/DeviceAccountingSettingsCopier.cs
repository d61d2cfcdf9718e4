/*
 * Copies one set of device accounting settings, held as an AccountsDeviceValue in
 * accountingDevice, from a source to any number of destinations. The source can be a managed
 * device read through the in-memory account database, an XML file checked against a schema and a
 * checksum, or a blank value built by ViewAndEdit. The destinations are device IDs and an optional
 * XML file. Each long step runs as a worker behind a modal LoadingWindow and reports through the
 * IProgressSender stored under the "progress-sender" key of a Hashtable. The usual order is a
 * SetSource call, an optional ViewAndEdit, the destination setters, then Copy, which starts one
 * writer thread per device and one for the file and joins them all.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.DeviceAccountingSettings;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Gui;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Account.Applications.MultiSet.Copiers
{
	/// <summary>
	/// Multi-set copier for device accounting settings. The source and destination support answers
	/// are cached in isSupportedBySource and isSupportedByDestination, and they are recomputed
	/// lazily whenever a setter raises isCheckSource or isCheckTarget.
	/// </summary>
	class DeviceAccountingSettingsCopier : AccountBaseCopier
	{
        /// <summary>
        /// Copier name returned by Name.
        /// </summary>
        private const string name = "DeviceAccountingSettings";
        /// <summary>
        /// Resource key for the file dialog filter. SourceFileFilter returns it unchanged, while
        /// DestinationFileFilter returns its localized text.
        /// </summary>
        private const string sourceFileFilter = "MsXmlFileFilter";

        /// <summary>
        /// Root element name of the settings XML. IsCorrectFileType, CheckSourceFile and
        /// ReadFromXml accept a file only when its root has this name, and CreateBaseElement writes
        /// it, so the read and write sides must agree on the value.
        /// </summary>
        private const string XML_ACCOUNTING_DEVICE_VALUE = "AccountingDeviceValue_v5.2";
		/// <summary>
		/// Name of the single attribute that carries every setting value, both in the scalar
		/// elements and in each media entry.
		/// </summary>
		private const string XML_VALUE = "value";
        /// <summary>
        /// Element names for the scalar settings. Each is written by CreateBaseElement and matched
        /// by the switch in ReadFromXml, so renaming one on only one side silently drops that field
        /// when a file is read back.
        /// </summary>
        private const string XML_ACCOUNT_MODE_MAIN = "AccountModeMain";
        private const string XML_MANAGEMENT_TYPE = "ManagementType";
        private const string XML_ACCOUNT_MODE = "AccountMode";
        private const string XML_ERROR_REPORT = "ErrorReport";
        private const string XML_ERROR_CANCEL = "ErrorCancel";
        private const string XML_PRINT_PERMITTION = "PrintPermittion";
        private const string XML_BALANCE_PATTERN = "BalancePattern";
        /// <summary>
        /// MediaType and MediaSize each name both a container element and every entry inside it.
        /// ReadFromXml relies on this by treating the first occurrence as the container.
        /// </summary>
        private const string XML_MEDIA_TYPE = "MediaType";
        private const string XML_MEDIA_SIZE = "MediaSize";
        private const string XML_PRINT_TOTAL_LIMIT = "PrintTotalLimit";
        private const string XML_PRINT_FULLCOLOR_LIMIT = "PrintFullColorLimit";
        private const string XML_PRINT_SINGLECOLOR_LIMIT = "PrintSingleColorLimit";
        private const string XML_PRINT_BLACKWHITE_LIMIT = "PrintBlackWhiteLimit";
        private const string XML_COPY_TOTAL_LIMIT = "CopyTotalLimit";
        private const string XML_COPY_FULLCOLOR_LIMIT = "CopyFullColorLimit";
        private const string XML_COPY_SINGLECOLOR_LIMIT = "CopySingleColorLimit";
        private const string XML_COPY_BLACKWHITE_LIMIT = "CopyBlackWhiteLimit";
        private const string XML_FAX_RECEIVE_LIMIT = "FaxReceiveLimit";
        private const string XML_SCAN_OTHER_LIMIT = "ScanOtherLimit";
        /// <summary>
        /// Relative schema path. CheckSourceFile appends it to the full name of the executing
        /// assembly's directory, which has no trailing separator, so the leading backslash supplies
        /// it.
        /// </summary>
        private const string SCHEMA_FILE_NAME = "\\XmlSchemas\\DeviceAccountingSettingsXMLSchema.xsd";

        /// <summary>
        /// IS_PRINT is used by ValidateSettings as a substring test on the name of the AccountMode
        /// enum member.
        /// </summary>
        private const string IS_PRINT = "Print";
        private const string IS_COPY = "Copy";
        private const string IS_FAX = "Fax";
        private const string IS_SCAN = "Scan";

        /// <summary>
        /// Placeholder written into each of the five slots of a newly created MediaSize or
        /// MediaType list. ViewAndEdit later replaces Unknown media sizes with per-slot defaults.
        /// </summary>
        private const string MEDIA_SIZE_UNKNOWN = "Unknown";
        /// <summary>
        /// Default media sizes assigned by slot index in ViewAndEdit. Models offering A3 get A3,
        /// B4, A4, B5, A5; other models get NONE, A4, B5, A5.
        /// </summary>
        private const string MEDIA_SIZE_NONE = "NONE";
        private const string MEDIA_SIZE_A3 = "A3";
        private const string MEDIA_SIZE_B4 = "B4";
        private const string MEDIA_SIZE_A4 = "A4";
        private const string MEDIA_SIZE_B5 = "B5";
        private const string MEDIA_SIZE_A5 = "A5";

        /// <summary>
        /// Cached answers of IsSupportedSource and IsSupportedDestination. Each is valid only while
        /// its matching isCheck flag is false.
        /// </summary>
        bool isSupportedBySource;
        bool isSupportedByDestination;

        /// <summary>
        /// SetSourceDevice and SetSourceFile each clear the other field, so at most one of these is
        /// non-empty. When both are empty, ViewAndEdit treats the settings as newly created.
        /// </summary>
        string sourceDeviceID;
        string sourceFilePath;

        /// <summary>
        /// Destination model name. It takes precedence over targetDeviceIDs in
        /// IsSupportedDestination and selects the model used by the edit form and by
        /// ValidateSettings.
        /// </summary>
        string targetModelName;
        /// <summary>
        /// Destination device IDs. StartCopy starts one SetDataToDevice thread per entry,
        /// duplicates included.
        /// </summary>
        List<string> targetDeviceIDs;
        /// <summary>
        /// Optional destination file. When it is non-empty, StartCopy also runs WriteToXml and
        /// reserves one extra progress step for it.
        /// </summary>
        string targetFilePath;

        /// <summary>
        /// The settings being copied. GetDataFromDevice, ReadFromXml or ViewAndEdit fill it; during
        /// Copy every writer thread reads it. It is null until a source has been loaded or a blank
        /// value created.
        /// </summary>
        AccountsDeviceValue accountingDevice;

        /// <summary>
        /// Staleness flags: true means the cached support answer must be recomputed. The
        /// constructor and every source or destination setter set them, and the IsSupported helpers
        /// clear them.
        /// </summary>
        bool isCheckSource;
        bool isCheckTarget;

		/// <summary>
		/// Reset at the start of SourceDeviceAuthentication and set to true when that read is
		/// canceled.
		/// </summary>
		bool isSourceCommunicationFaild;
		/// <summary>
		/// Number of media counters the edit form shows. ViewAndEdit takes it from the source
		/// device when one is set, otherwise from the target model.
		/// </summary>
		int mediaCount = 0;

        IAccountController sourceDeviceAccountController;
        /// <summary>
        /// Document shared by two paths. CheckSourceFile loads the source file into it, and
        /// CreateDocument later replaces it with the document built for saving.
        /// </summary>
        XmlDocument document;

        /// <summary>
        /// Both check flags start true, so the first read of either IsSupported property computes a
        /// fresh answer. The destination list starts empty rather than null, so Add and Clear work
        /// before SetDestinationDevices is ever called.
        /// </summary>
        public DeviceAccountingSettingsCopier()
            : base()
        {
            this.isCheckSource = true;
            this.isCheckTarget = true;
			this.isSourceCommunicationFaild = false;

            targetDeviceIDs = new List<string>();
        }

        public override string Name
        {
            get { return name; }
        }

        public override string SourceFileFilter
        {
            get { return sourceFileFilter; }
        }

        /// <summary>
        /// File filter for destination selection
        /// </summary>
        public override string DestinationFileFilter
        {
            get { return LocalizeManager.GetLocalized(sourceFileFilter); }
        }

        public override bool IsSupportedBySource
        {
            get
            {
                // Recomputes only after a source setter has marked the cached answer stale;
                // otherwise the last answer is returned.
                if (isCheckSource)
                    IsSupportedSource();

                return this.isSupportedBySource;
            }
        }

        /// <summary>
        /// Accepts a device as a source only when its MANAGE property is exactly "1" and its model
        /// generation allows it. Any exception, such as one from the property lookups, yields
        /// false.
        /// </summary>
        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            try
            {
                string manage = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE");
                if (manage == null || manage != "1") return false;

                string deviceModel = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME");
                string basedeviceModel = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "BASE_MODEL_NAME");
                // When a base model name is present it replaces the model name for the lookup, so
                // variants are judged by their base model.
                if (basedeviceModel != null) deviceModel = basedeviceModel;

                AccountModel model = AccountController.GetDeviceModel(deviceModel);
                if (model != null)
                {
                    // SF models defer to their CanBeSource flag, WC1 to WC3 are accepted, and
                    // Unknown or any other generation is rejected.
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

                // Reached only when no model is found. MANAGE is already known to be "1" here, and
                // Convert.ToBoolean accepts only True/False text, so it raises FormatException;
                // the catch then returns false, and an unrecognised model is not accepted.
                string _manage = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE");
                return !String.IsNullOrEmpty(_manage) && Convert.ToBoolean(_manage);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override bool IsSupportedByDestination
        {
            get
            {
                // Recomputes only after a destination setter has marked the cached answer stale.
                if (isCheckTarget)
                    IsSupportedDestination();

                return this.isSupportedByDestination;
            }
        }

        /// <summary>
        /// Opens the modal accounting-settings form on accountingDevice for the target model.
        /// Afterwards it fills media sizes that are still Unknown or that the target model does not
        /// offer. Edits land directly in accountingDevice, which Copy later writes. Exceptions from
        /// building or showing the form are logged and swallowed.
        /// </summary>
        public override void ViewAndEdit()
        {
			// Recomputed below from the source device or from the target model.
			mediaCount = 0;
            // A blank value is created only when there is no value and no source at all. After a
            // device or file source, the field stays whatever the loading step produced.
            if ((this.accountingDevice == null) && (string.IsNullOrEmpty(this.sourceFilePath)) && (string.IsNullOrEmpty(this.sourceDeviceID)))
            {
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Creates new controller");
                this.accountingDevice = new AccountsDeviceValue();
            }
			// Missing media lists get five Unknown slots, so the form and the index-based defaults
			// below have entries to work with.
			if (this.accountingDevice.MediaSize == null)
            {
                this.accountingDevice.MediaSize = new List<string>();
				for (int i = 0; i < 5; ++i)
                    this.accountingDevice.MediaSize.Add(MEDIA_SIZE_UNKNOWN);
            }
            if (this.accountingDevice.MediaType == null)
            {
                this.accountingDevice.MediaType = new List<string>();
				for (int i = 0; i < 5; ++i)
                    this.accountingDevice.MediaType.Add(MEDIA_SIZE_UNKNOWN);
            }

            string sDeviceID = "";
            string sDeviceModel = this.targetModelName;
            string sDeviceInfo = "";

            if (String.IsNullOrEmpty(this.sourceFilePath) && String.IsNullOrEmpty(this.sourceDeviceID))
            {
                sDeviceInfo = LocalizeManager.GetLocalized("Newly Created");
            }
            else if (String.IsNullOrEmpty(this.sourceDeviceID))
            {
                sDeviceInfo = LocalizeManager.GetLocalized("LoadedFromFile");
            }
            else
            {
                sDeviceInfo = string.Format(LocalizeManager.GetLocalized("From Device {0} ({1})"), sDeviceModel, sDeviceID);
            }

            try
            {
                // The controller is bound to the target model and edits accountingDevice in place,
                // so nothing has to be copied back after the dialog.
                DeviceAccountingSettingsPropertyController controller = new DeviceAccountingSettingsPropertyController(
                    AccountController.GetDeviceModel(this.targetModelName),
                    this.accountingDevice, true, true, String.Empty);

                DeviceAccountingSettingsForm devAccSettForm = new DeviceAccountingSettingsForm(controller, null, true);

                // When the form has a media type section, counters beyond mediaCount are hidden.
                // The count comes from the source device if there is one, otherwise from the
                // target model's MediaCounters.
                Fenvevo.Device.Applications.CommonDeviceProperties.ISection section = devAccSettForm.getSection(XML_MEDIA_TYPE);
                if (section != null)
                {
                    MediaTypeSection mediaTypeSection = section as MediaTypeSection;
                    if (!String.IsNullOrEmpty(this.sourceDeviceID))
                        mediaCount = mediaTypeSection.GetSupportedMediaCounters(this.sourceDeviceID);
                    else
						mediaCount = controller.Model.MediaCounters;
					mediaTypeSection.HideUnsupportedMediaCounters(mediaCount);
                }

                devAccSettForm.ShowDialog();

                // After the dialog closes, slots 0 to MediaCounters-1 of MediaSize receive
                // defaults. MediaCounters must not exceed the list length; otherwise the indexing
                // throws and the exception lands in the catch below.
                if (this.accountingDevice.MediaSize != null)
                {
                    // For a model offering A3, only Unknown slots are replaced, by slot: 0 A3, 1
                    // B4, 2 A4, 3 B5, 4 A5. Slots that already hold a size keep it, even when the
                    // model lacks that size.
                    if (controller.Model.Media_Size.Contains(MEDIA_SIZE_A3))
                    {
                        for (int i = 0; i < controller.Model.MediaCounters; ++i)
                        {
                            if (this.accountingDevice.MediaSize[i] == MEDIA_SIZE_UNKNOWN)
                            {
                                switch (i)
                                {
                                    case 0: // A3
                                        this.accountingDevice.MediaSize[i] = MEDIA_SIZE_A3;
                                        break;
                                    case 1: // B4
                                        this.accountingDevice.MediaSize[i] = MEDIA_SIZE_B4;
                                        break;
                                    case 2: // A4
                                        this.accountingDevice.MediaSize[i] = MEDIA_SIZE_A4;
                                        break;
                                    case 3: // B5
                                        this.accountingDevice.MediaSize[i] = MEDIA_SIZE_B5;
                                        break;
                                    case 4: // A5
                                        this.accountingDevice.MediaSize[i] = MEDIA_SIZE_A5;
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without A3, a slot is also reset when its size is not in the model's
                        // Media_Size list. Example: MediaCounters 4 and sizes [Unknown, A3, A4,
                        // Unknown] on a model offering A4, B5 and A5 become [NONE, A4, A4, A5].
                        // Slot 4 and beyond have no default in this branch.
                        for (int i = 0; i < controller.Model.MediaCounters; ++i)
                        {
                            if ((this.accountingDevice.MediaSize[i] == MEDIA_SIZE_UNKNOWN) ||
                                (controller.Model.Media_Size.Contains(this.accountingDevice.MediaSize[i]) == false))
                            {
                                switch (i)
                                {
                                    case 0: // NONE
                                        this.accountingDevice.MediaSize[i] = MEDIA_SIZE_NONE;
                                        break;
                                    case 1: // A4
                                        this.accountingDevice.MediaSize[i] = MEDIA_SIZE_A4;
                                        break;
                                    case 2: // B5
                                        this.accountingDevice.MediaSize[i] = MEDIA_SIZE_B5;
                                        break;
                                    case 3: // A5
                                        this.accountingDevice.MediaSize[i] = MEDIA_SIZE_A5;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: ViewAndEdit: " + this.sourceDeviceID);
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: ViewAndEdit: " + exc.Message);
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: ViewAndEdit: " + exc.StackTrace);
                // The exception is not rethrown, so the caller cannot tell a failed edit from a
                // completed one.
                this.sourceDeviceAccountController = null;
            }

        }

        /// <summary>
        /// Set source device as printer
        /// </summary>
        /// <param name="deviceId">device unique string Id</param>
        public override void SetSourceDevice(string deviceId)
        {
            // Resets all source state, then reads the device's accounting settings on a worker
            // behind a modal loading window. Clearing accountingDevice means a failed read cannot
            // leave the previous source's settings in place. An empty ID leaves the copier with no
            // source, which ViewAndEdit treats as new settings.
            this.sourceDeviceID = deviceId;
            this.sourceFilePath = String.Empty;
            this.isCheckSource = true;
            this.sourceDeviceAccountController = null;
            this.accountingDevice = null;

            if (String.IsNullOrEmpty(deviceId))
                return;

            LoadingWindow loadingWindow = new LoadingWindow();
            // SourceDeviceAuthentication is the worker. It reports through the window's progress
            // sender and fills accountingDevice.
            loadingWindow.ProcessTread = new Thread(new ParameterizedThreadStart(SourceDeviceAuthentication));
            loadingWindow.Text = LocalizeManager.GetLocalized("loading");
            loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
            CoperUtilites.SetProgressStandardColumns(loadingWindow);
            loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
            loadingWindow.IsCloseOnCancel(true);

            loadingWindow.ShowDialog();

            // accountingDevice is still null here when the database had no entry for the device or
            // the conversion failed; either case, or a cancel, is reported as
            // SourceCommunicationException.
            if ((this.accountingDevice == null) || (loadingWindow.IsCanceled))
                throw new SourceCommunicationException();
        }

		/// <summary>
		/// Points the copier at an XML file, then validates and reads it on a worker behind a modal
		/// loading window. Unlike SetSourceDevice it does not clear accountingDevice; ReadFromXml
		/// replaces the value only when it finds the root element. Setup failures become
		/// SourceCommunicationException, and so does a false, missing or canceled window result.
		/// </summary>
		public override void SetSourceFile(string fileName)
		{
            LoadingWindow loadingWindow = null;
			try
			{
                this.sourceFilePath = fileName;
				this.sourceDeviceID = String.Empty;
				this.isCheckSource = true;
                this.sourceDeviceAccountController = null;

                // An empty name exits here before any window is created, so the result check at
                // the end never runs for it.
                if (String.IsNullOrEmpty(fileName))
                    return;
                
                loadingWindow = new LoadingWindow();
                // CheckSourceFile runs the file checks and, if they all pass, ReadFromXml.
                loadingWindow.ProcessTread = new Thread(new ParameterizedThreadStart(CheckSourceFile));
                loadingWindow.Text = LocalizeManager.GetLocalized("loading");
                loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("validetingSourceFile"));
                CoperUtilites.SetProgressFileColumns(loadingWindow);
				loadingWindow.SetProgressType(ProgressBarStyle.Marquee);
				loadingWindow.IsCloseOnCancel(true);

                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: SetSourceFile: Start validate file thread.");
				loadingWindow.ShowDialog();
				CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: SetSourceFile: End validate file thread.");
			}
			catch (Exception ex)
			{
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: SetSourceFile: " + sourceFilePath);
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: SetSourceFile: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: SetSourceFile: " + ex.StackTrace);
				this.sourceDeviceAccountController = null;
                throw new SourceCommunicationException();
			}

            // The worker stores a bool in Result. A null Result also counts as failure.
            if ((loadingWindow != null) && (((loadingWindow.Result == null) || ((bool)loadingWindow.Result == false)) || (loadingWindow.IsCanceled)))
                throw new SourceCommunicationException();
		}

        /// <summary>
        /// Quick type probe: returns true only when the file parses as XML and its root element is
        /// named XML_ACCOUNTING_DEVICE_VALUE. A missing or unreadable file, or malformed XML, is
        /// logged and gives false. No schema or checksum check is done here.
        /// </summary>
        public override bool IsCorrectFileType(string fileName)
        {
            try
            {
				CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: IsCorrectFileType: Started: " + fileName);
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched during Load.
                doc.XmlResolver = null;

                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    doc.Load(fs);
                }

                XmlElement root = doc.DocumentElement;
                if (root != null)
                {
                    CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: IsCorrectFileType: rootName: " + root.Name);
                    if (root.Name == XML_ACCOUNTING_DEVICE_VALUE)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: IsCorrectFileType: Ex.Nessage: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: IsCorrectFileType: Ex.StackTrace: " + ex.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// Set destination type
        /// </summary>
        /// <param name="modelName">device model name</param>
        public override void SetDestinationType(string modelName)
        {
            // Only marks the destination check stale. The new model is evaluated on the next read
            // of IsSupportedByDestination.
            this.targetModelName = modelName;
            this.isCheckTarget = true;
        }

        /// <summary>
        /// Clear destination list
        /// </summary>
        public override void ClearDestinationDevices()
        {
            // Emptying the list without a model name makes the next destination check return
            // false.
            this.targetDeviceIDs.Clear();
            this.isCheckTarget = true;
        }

        /// <summary>
        /// Add device/s to destination list
        /// </summary>
        /// <param name="devieceId">device unique string Id</param>
        public override void AddDestinationDevice(string devieceId)
        {
            // Duplicates are not filtered, so StartCopy would start two concurrent write threads
            // for the same device.
            this.targetDeviceIDs.Add(devieceId);
            this.isCheckTarget = true;
        }

        public override void SetDestinationDevices(IEnumerable<string> deviceIds)
        {
            // Replaces the list with a fresh copy, so later changes to the caller's sequence do
            // not affect it. A null sequence throws in the foreach.
            this.targetDeviceIDs = new List<string>();
            foreach (string _deviceId in deviceIds)
                this.targetDeviceIDs.Add(_deviceId);
            this.isCheckTarget = true;
        }

        public override void SetDestinationFile(string fileName)
        {
            // An empty or null path means StartCopy produces no file output.
            this.targetFilePath = fileName;
            this.isCheckTarget = true;
        }


        /// <summary>
        /// Writes accountingDevice to every destination device and to the destination file.
        /// StartCopy does the work on a worker behind a modal progress window. accountingDevice
        /// must already exist, either from a source load or from ViewAndEdit; this method does not
        /// create it.
        /// </summary>
        public override void Copy()
        {
            // Same five-slot padding as in ViewAndEdit, so both media lists exist before the
            // writers read them.
            if (this.accountingDevice.MediaSize == null)
            {
                this.accountingDevice.MediaSize = new List<string>();
				for (int i = 0; i < 5; ++i)
                    this.accountingDevice.MediaSize.Add(MEDIA_SIZE_UNKNOWN);
            }
            if (this.accountingDevice.MediaType == null)
            {
                this.accountingDevice.MediaType = new List<string>();
				for (int i = 0; i < 5; ++i)
                    this.accountingDevice.MediaType.Add(MEDIA_SIZE_UNKNOWN);
            }

            LoadingWindow loadingWindow = null;
            loadingWindow = new LoadingWindow();
            loadingWindow.ProcessTread = new Thread(new ParameterizedThreadStart(StartCopy));
            loadingWindow.Text = LocalizeManager.GetLocalized("settingData");
            // This second assignment replaces the first, so the caption shown is the file text.
            loadingWindow.Text = LocalizeManager.GetLocalized("settingDataToFile");
            loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
            // File-style progress columns are used whenever a destination file is set, even when
            // devices are also targeted.
            if (String.IsNullOrEmpty(this.targetFilePath))
                CoperUtilites.SetProgressStandardColumns(loadingWindow);
            else
                CoperUtilites.SetProgressFileColumns(loadingWindow);
            loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
            loadingWindow.IsCloseOnCancel(true);
            loadingWindow.EnanleDetails = true;
            loadingWindow.ShowDialog();

        }

        public override void PreCopy()
        {

        }

        #region Private Methods

        /// <summary>
        /// A file source counts as supported because its content is validated when it is loaded.
        /// Having no source at all also counts as supported, since ViewAndEdit then builds new
        /// settings. Only a device source is actually checked.
        /// </summary>
        private void IsSupportedSource()
        {
            // The flag is cleared first, so the result stays cached until a setter raises it
            // again.
            this.isCheckSource = false;

            if (!String.IsNullOrEmpty(this.sourceFilePath))
            {
                this.isSupportedBySource = true;
            }
            else if (!String.IsNullOrEmpty(this.sourceDeviceID))
            {
                this.isSupportedBySource = IsSupportedAsSourceDevice(this.sourceDeviceID);
            }
            else
                this.isSupportedBySource = true;
        }

        /// <summary>
        /// The target model name decides whenever it resolves to a known model, and the device list
        /// is then ignored. Otherwise only the first device ID is checked: IDs [a, b] with no known
        /// model are judged by a alone. With no known model and no IDs the answer is false, even if
        /// a destination file is set.
        /// </summary>
        private void IsSupportedDestination()
        {
            this.isCheckTarget = false;

            if (this.targetModelName != null)
            {
                AccountModel model = AccountController.GetDeviceModel(this.targetModelName);
                if (model != null)
                {
                    switch (model.DeviceGeneration)
                    {
                        case AccountModel.DeviceGenerations.Unknown:
                            this.isSupportedByDestination = false;
                            break;
                        case AccountModel.DeviceGenerations.SF:
                            this.isSupportedByDestination = model.CanBeDestination;
                            break;
						case AccountModel.DeviceGenerations.WC1:
                        case AccountModel.DeviceGenerations.WC2:
                        case AccountModel.DeviceGenerations.WC3:
                            this.isSupportedByDestination = true;
                            break;
                        default:
                            this.isSupportedByDestination = false;
                            break;
                    }
                    return;
                }
            }
            if (this.targetDeviceIDs.Count > 0)
            {
                this.isSupportedByDestination = IsSupportedAsDestinationDevice(this.targetDeviceIDs[0]);
            }
            else
            {
                this.isSupportedByDestination = false;
            }
        }

        /// <summary>
        /// Same rules as IsSupportedAsSourceDevice, except that SF models use CanBeDestination.
        /// </summary>
        private bool IsSupportedAsDestinationDevice(string deviceId)
        {
            try
            {
                string manage = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE");
                if (manage == null || manage != "1") return false;

                string deviceModel = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME");
                string basedeviceModel = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "BASE_MODEL_NAME");
                if (basedeviceModel != null) deviceModel = basedeviceModel;

                AccountModel model = AccountController.GetDeviceModel(deviceModel);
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
                // As in the source check, MANAGE is "1" at this point. Convert.ToBoolean therefore
                // throws, and the catch returns false for a device whose model is not found.
                string _manage = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE");
                return !String.IsNullOrEmpty(_manage) && Convert.ToBoolean(_manage);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Worker for SetSourceDevice. It switches the window to a marquee, runs GetDataFromDevice
        /// on this same thread, then ends the window. A canceled run clears the controller field
        /// and closes without ThreadFinished; otherwise ThreadFinished is signalled before
        /// CloseProgress.
        /// </summary>
        private void SourceDeviceAuthentication(object threadData)
        {
            isSourceCommunicationFaild = false;
            IProgressSender progressSender = null;

            if (threadData != null)
            {
                // The worker expects a Hashtable carrying the progress sender under
                // "progress-sender".
                progressSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                progressSender.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
                progressSender.SetProgressType(ProgressBarStyle.Marquee);
            }

            // GetDataFromDevice reads the same sender out of the same Hashtable.
            GetDataFromDevice(threadData);

            if (progressSender.IsCanceled == true)
			{
                isSourceCommunicationFaild = true;
                this.sourceDeviceAccountController = null;
                progressSender.CloseProgress();
            }
            else
            {
                progressSender.ThreadFinished();
                progressSender.CloseProgress();
            }
        }

        /// <summary>
        /// Takes the source device's accounting entry from AccountInfoMemoryDB and converts it into
        /// accountingDevice. A null entry returns early, leaving accountingDevice null. A
        /// conversion failure with a progress sender resets accountingDevice to null and reports
        /// the error; SetSourceDevice then turns either case into SourceCommunicationException.
        /// </summary>
        private void GetDataFromDevice(object threadData)
        {
            IProgressSender progressSender = null;

            if (threadData != null)
            {
                Hashtable table = (Hashtable)threadData;
                progressSender = (IProgressSender)table["progress-sender"];
                progressSender.SetHeaderText(LocalizeManager.GetLocalized("readingDeviceAccSett"));
            }

            if (progressSender != null)
            {
                // A cancel before reading closes the window and leaves accountingDevice null, as
                // SetSourceDevice left it.
                if (progressSender.IsCanceled == true)
                {
                    progressSender.CloseProgress();
                    return;
                }

                progressSender.SetHeaderText(LocalizeManager.GetLocalized("readingDeviceAccSett"));
                progressSender.SetProgressType(ProgressBarStyle.Marquee);

                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + String.Format(LocalizeManager.GetLocalized("connectedToDevice"),
                    CoperUtilites.GetDeviceInformation(this.sourceDeviceID)));
                progressSender.IncrementProgress();
            }

            // A null result ends the read here with no message and accountingDevice still null.
            AccountingDevice devAccSett = AccountInfoMemoryDB.GetDeviceAccountObject(this.sourceDeviceID, true, true);
            if (devAccSett == null) return;

            try
            {
                accountingDevice = AccountUtilites.GetAccountsDeviceValue(devAccSett);

                // This lookup uses MODEL_NAME only, unlike the support checks, which prefer
                // BASE_MODEL_NAME. The model is dereferenced only when AccountMode is Unknown; if
                // it was not found, the catch below handles the resulting exception.
                string model = AccountInfo.AccountInfo.Instance.GetPropertyById(this.sourceDeviceID, "MODEL_NAME");
                AccountModel dev = AccountController.GetDeviceModel(model);
                if (accountingDevice.AccountMode == accountModes.Unknown)
                {
					// && binds tighter than ||. So an Unknown mode becomes Print for any WC1 or
					// WC2 model, but for a WC3 model only when it is an MFP; a WC3 printer keeps
					// Unknown.
					if (dev.DeviceGeneration == AccountModel.DeviceGenerations.WC1 ||
						dev.DeviceGeneration == AccountModel.DeviceGenerations.WC2 ||
                        dev.DeviceGeneration == AccountModel.DeviceGenerations.WC3 && dev.IsMFP)
                        accountingDevice.AccountMode = accountModes.Print;
                }
            }
            catch (Exception exc)
            {
                if (progressSender != null)
                {
                    if (progressSender.IsCanceled == true)
                    {
                        progressSender.CloseProgress();
                        return;
                    }

                    // Dropping the value makes SetSourceDevice report a communication failure.
                    accountingDevice = null;
                    progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    progressSender.SetProgressType(ProgressBarStyle.Blocks);
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + String.Format(LocalizeManager.GetLocalized("cantReadDeviceAccSett"),
                        CoperUtilites.GetDeviceInformation(this.sourceDeviceID)));
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + exc.Message);
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + exc.StackTrace);
                    CoperUtilites.AddExtendedMessage(progressSender, this.sourceDeviceID,
                        LocalizeManager.GetLocalized("cantReadDeviceAccSett"),
                        LocalizeManager.GetLocalized("Failed"),
                        LocalizeManager.GetLocalized("unknownError"), ProgressSenderIconList.Error, false);

                    progressSender.SetProgressType(ProgressBarStyle.Blocks);
                    progressSender.OpenDetails();
                    progressSender.ThreadFinished();
                }
            }

            // A cancel during the read can leave accountingDevice set. SetSourceDevice still
            // rejects the run through IsCanceled.
            if (threadData != null)
            {
                if (progressSender.IsCanceled == true)
                {
                    progressSender.SetProgressType(ProgressBarStyle.Blocks);
                    progressSender.CloseProgress();
                    return;
                }

                progressSender.SetProgressType(ProgressBarStyle.Blocks);
            }

            CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: " + LocalizeManager.GetLocalized("readDeviceAccSett"));
        }

        /// <summary>
        /// Returns the controller's UnlockSecurity result.
        /// </summary>
        private bool Unlock(ConnectionInfo connInfo, IAccountController controller)
        {
            return controller.UnlockSecurity();
        }

        /// <summary>
        /// Per-device writer started by StartCopy; its Hashtable carries the shared progress sender
        /// and the device ID. It logs in as administrator, takes exclusive access and unlocks the
        /// device. It then writes accountingDevice through EditDeviceAccountSettings, relocks, and
        /// triggers an immediate accounting poll whose progress it follows. Any failure sets the
        /// shared sender.Result to false, so one failed device marks the whole copy as failed.
        /// </summary>
        private void SetDataToDevice(object threadData)
        {
            int addedProgress;
            int counter = 0;
            bool isError = false;

            if (threadData == null) return;

            IProgressSender sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
            string deviceID = (string)((Hashtable)threadData)["device-id"];

            string model = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceID, "MODEL_NAME");
			string basemodel = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceID, "BASE_MODEL_NAME");
			// When a base model name is present it selects the controller model.
			if (basemodel != null) model = basemodel;
            string ipAdress = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceID, "IP_ADDRESS");
            CoperUtilites.WriteLog(string.Format("MultiSet: DeviceAccountingSettingsCopier: SetDataToDevice Started: {0}({1}) ", model, ipAdress));

            sender.SetHeaderText(LocalizeManager.GetLocalized("settingData"));
            // The second header replaces the first.
            sender.SetHeaderText(LocalizeManager.GetLocalized("settingDataToFile"));

            IAccountController controller = null;
            Fenvevo.Device.Services.DeviceConnection.AccessHandle accessHandle = null;
			// Cancel is checked both before and after the login step, so no connection is opened
			// for a canceled copy.
			if (sender.IsCanceled) return;
            // Writing requires an administrator login; a failed login marks the copy failed and
            // ends this device.
            if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(sender, deviceID, LoginLevel.Administrator))
            {
                sender.Result = false;
				return;
            }
			if (sender.IsCanceled) return;
            ConnectionInfo connInfo = null;
            DeviceConnection connection = null;
            try
            {
                // dostęp wyłączny i uwierzytelnienie
                AccessLevel al = new AccessLevel("Configuring", AccessMode.Exclusive);
                connection = DeviceConnection.Instance;
                // Exclusive "Configuring" access. Every exit after this point must call
                // ReleaseExclusiveAccess: the catch, the cancel check, the unlock failure and the
                // normal path below each do so.
                accessHandle = connection.RequestExclusiveAccess(deviceID, al, 0);

                // połączenie
                connInfo = connection.GetPrimaryConnection(deviceID);

                AdaptorParams aParams = connInfo.GetAdaptorParams();

                controller = AccountController.GetController(aParams, model, deviceID);
            }
            catch (Exception exc)
            {
                // Access is released only if it had been granted before the failure.
                if (accessHandle != null)
                {
                    accessHandle.AccessLevel.StatusMsg = String.Empty;
                    DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
                }
                if (sender.IsCanceled) return;
                sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                String reason = LocalizeManager.GetLocalized("authenticationError");
                // Connection and timeout errors are reported as the device not being connected;
                // any other failure is reported as an authentication error.
                if (exc is ConnectException || exc is DeviceControllerTimeoutException)
                    reason = String.Format(LocalizeManager.GetLocalized("deviceStatusError"), LocalizeManager.GetLocalized("Not Connected"));
                CoperUtilites.WriteLog(string.Format(LocalizeManager.GetLocalized("cantConnect"),
                    CoperUtilites.GetDeviceInformation(deviceID)));
                CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("connectingToDevice"),
                    LocalizeManager.GetLocalized("Failed"),
                    reason, ProgressSenderIconList.Error, false);
                sender.OpenDetails();
                sender.Result = false;
                return;
            }
			if (sender.IsCanceled)
			{
                if (accessHandle != null)
                {
                    accessHandle.AccessLevel.StatusMsg = String.Empty;
                    DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
                }
				return;
            }
			try
			{
                // A null accountingDevice is skipped silently, and the device is still reported as
                // written.
                if (Unlock(connInfo, controller) == true)
                {
                    if (this.accountingDevice != null)
                    {
                        CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: Set Account device value to controller.");
                        AccountUtilites.AddLogForAccountsDeviceValue(this.accountingDevice);
                        controller.EditDeviceAccountSettings(this.accountingDevice);
                    }
                }
                else
                {
                    CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("connectingToDevice"),
                        LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("authenticationError"), ProgressSenderIconList.Error, false);
                    sender.OpenDetails();
                    sender.Result = false;
                    if (accessHandle != null)
                    {
                        accessHandle.AccessLevel.StatusMsg = String.Empty;
                        DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
                    }
                    return;
                }
            }
			catch (Exception exc)
			{
				// A write failure is recorded in isError and reported later instead of returning
				// early, so the relock and the access release still run.
				CoperUtilites.WriteErrorLog("DeviceMultiSet: DeviceAccountingSettingsCopier: " + exc.Message);
				CoperUtilites.WriteErrorLog("DeviceMultiSet: DeviceAccountingSettingsCopier: " + exc.StackTrace);
				isError = true;
			}
			finally
			{
				// Relock errors are ignored so they cannot mask the write result. controller is
				// non-null here because a failed lookup already returned from the catch above.
				try
				{ controller.LockSecurity(); }
				catch { }
			}

            // Logged on every path that reaches this point, including a failed write, since by now
            // the connection itself succeeded.
            CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: " + String.Format(LocalizeManager.GetLocalized("connectedToDevice"),
                CoperUtilites.GetDeviceInformation(deviceID)));
            CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("Success"),
                String.Empty, ProgressSenderIconList.Ok, false);

            CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: " + String.Format(LocalizeManager.GetLocalized("AccountListSet"),
				CoperUtilites.GetDeviceInformation(deviceID)));

            // Access is released before the result message and before the poll below starts.
            if (accessHandle != null)
            {
                accessHandle.AccessLevel.StatusMsg = String.Empty;
                DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
            }

            if (!isError)
                CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("dateWroteToDevice"),
					LocalizeManager.GetLocalized("Success"), String.Empty, ProgressSenderIconList.Ok, false);
            else
			{
				CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("dateWroteToDevice"),
                    LocalizeManager.GetLocalized("Failed"), String.Empty, ProgressSenderIconList.Error, false);
				sender.OpenDetails();
				sender.Result = false;
            }
            // The write accounts for the first 100 of the 200 progress steps that StartCopy
            // reserves per device; the poll handler supplies the rest.
            sender.IncrementProgress(100);
            IEventManager eventManager = EventManagerFactory.GetEventManager();

			addedProgress = 0;
            // Handler on the shared event manager. Every writer thread subscribes its own handler,
            // so each one ignores results for other devices. It advances the bar by the change in
            // TotalProgress: reports of 30 and then 80 add 30 and then 50, so a poll ending at 100
            // completes this device's 200 steps.
            GlobalEventHandler handler = delegate(object senderE, GlobalEventArgs e)
            {
                AccountPollingResult pollingResult = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;

                if ((pollingResult != null) && (pollingResult.DeviceID == deviceID))
                {
                    if (pollingResult.Result)
                    {
						// The per-device Success line is added only when the poll reports Progress
						// 100.
						if (pollingResult.Progress == 100)
						{
							CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("readingDeviceAccSett"),
								LocalizeManager.GetLocalized("Success"), String.Empty, ProgressSenderIconList.Ok, false);
						}

						int progress = pollingResult.TotalProgress - addedProgress;
                        sender.IncrementProgress(progress);
						// addedProgress is captured by the closure and holds the last total seen,
						// which keeps the increments from being counted twice.
						addedProgress = pollingResult.TotalProgress;
					}
                    else
                    {
                        // A failed poll marks the whole copy failed, even though the write itself
                        // succeeded.
                        CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("readingDeviceAccSett"), LocalizeManager.GetLocalized("Failed"), 
							pollingResult.Reason, ProgressSenderIconList.Error, false);
                        isError = true;
                        sender.OpenDetails();
                        sender.Result = false;
                    }
				}
            };
            eventManager.AddHandler("ACCOUNT_POLLING_RESULT", handler);

            // When the user cancels the loading window, the cancel is forwarded as
            // ACCOUNT_POLLING_CANCLE_EVENT.
            GlobalEventHandler exitHandler = delegate(object senderE, GlobalEventArgs e)
            {
                if (sender.IsCanceled == true)
                {
                    GlobalEventArgs cancelArgs = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
                    EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, cancelArgs);
                }
            };
            eventManager.AddHandler("LOADING_WINDOW_CANCELED", exitHandler);

            // Both handlers are registered before this call and removed right after it returns, so
            // only events raised while it runs are seen.
            AccountPolling.RefreshDeviceImmediate(deviceID, AccountPolling.AccountPollingProperties.DeviceAccountingSettings);

            eventManager.RemoveHandler("ACCOUNT_POLLING_RESULT", handler);
            eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", exitHandler);
        }


        /// <summary>
        /// Worker for Copy. It sizes the progress bar, adjusts the settings to the target model,
        /// and starts one SetDataToDevice thread per destination device plus one WriteToXml thread
        /// for the file. It then joins them all and sets the final header. sender.Result starts
        /// true, and any writer can set it to false. Exceptions are only logged.
        /// </summary>
        private void StartCopy(object threadData)
        {
            try
            {
                IProgressSender sender = null;
                if (threadData != null)
                {
                    sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                    sender.Result = true;
                }

                if (sender != null)
                {
                    // A cancel before any work returns without starting threads.
                    if (sender.IsCanceled) return;
                    sender.SendProgress(0);
                    // Each device reserves 200 steps, 100 for the write and 100 for the poll; the
                    // file reserves one step, taken by CreateBaseElement. Example: 3 devices and a
                    // file give 601, and a file alone gives 1. No targets give 0, which is raised
                    // to 1 so the maximum is never zero.
                    int maxProgress = targetDeviceIDs.Count * 200;
                    if (!String.IsNullOrEmpty(this.targetFilePath)) maxProgress++;
                    if (maxProgress == 0) maxProgress++;
                    sender.SetProgressMaximum(maxProgress);
                }

                List<Thread> threads = new List<Thread>();
                if (targetDeviceIDs.Count > 0)
                {
                    // ValidateSettings adjusts accountingDevice before any thread starts, so the
                    // file thread, started later, writes the adjusted values too. With no
                    // destination devices it is not called, and a file-only copy is written
                    // unadjusted.
                    ValidateSettings();
                    foreach (string deviceID in this.targetDeviceIDs)
                    {
                        CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Start write to device " + CoperUtilites.GetDeviceInformation(deviceID));
                        Thread thread = new Thread(new ParameterizedThreadStart(SetDataToDevice));
                        // Each thread gets its own Hashtable, but all of them share the one
                        // progress sender.
                        Hashtable table = new Hashtable();
                        table["progress-sender"] = ((Hashtable)threadData)["progress-sender"];
                        table["device-id"] = deviceID;
                        thread.Start(table);
                        threads.Add(thread);
                    }
				}

                Thread thr = null;
                if (!string.IsNullOrEmpty(this.targetFilePath))
                {
                    CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Start write to file " + this.targetFilePath);
                    thr = new Thread(new ParameterizedThreadStart(this.WriteToXml));
                    Hashtable fileTable = new Hashtable();
                    fileTable["progress-sender"] = ((Hashtable)threadData)["progress-sender"];
                    thr.Start(fileTable);
                }

                // Devices are joined in start order and then the file thread, so every writer has
                // finished before the final header is set.
                foreach (Thread thread in threads)
                {
                    thread.Join();
                    CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Write to device ends");
                }

                if (thr != null)
                {
                    thr.Join();
                    CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Write to file ends");
                }

                // Exactly one device gets a header that names it; zero or several devices get the
                // generic sent-to-all text.
                if (this.targetDeviceIDs.Count == 1)
				{
                    string headerText = string.Format(LocalizeManager.GetLocalized("devAccSettSent"), CoperUtilites.GetShortDeviceInformation(this.targetDeviceIDs[0]));
                    sender.SetHeaderText(headerText);
				}
                else
                    sender.SetHeaderText(LocalizeManager.GetLocalized("devAccSettSentToAll"));
                
                sender.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
                sender.ThreadFinished();

                // The window is closed here only when everything succeeded and a file was written;
                // otherwise no CloseProgress call is made at this point.
                if (((bool)sender.Result) && (!String.IsNullOrEmpty(this.targetFilePath)))
					sender.CloseProgress();

                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Copy ends");
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: StartCopy Exception catch ", ex);
            }
        }

        /// <summary>
        /// File writer started by StartCopy. It builds the document from accountingDevice, saves it
        /// to targetFilePath and appends the checksum. XML, I/O and access errors are reported
        /// against the file and mark the copy as failed.
        /// </summary>
        private void WriteToXml(object threadData)
        {
            if (threadData == null)
                return;

            IProgressSender progressSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            // CreateDocument replaces the shared document field and takes the file's single
            // progress step, so that step is counted even if the save is then skipped or fails.
            CreateDocument(threadData);

            try
            {
                // A cancel between building and saving skips both the save and the success
                // message.
                if (progressSender.IsCanceled) return;
                document.Save(this.targetFilePath);

                // dodajemy sume kontrolna do pliku
                CoperUtilites.AddChecksum(this.targetFilePath);
            }
            catch (XmlException e)
            {
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + e.Message);
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + e.StackTrace);
                CoperUtilites.AddExtendedMessage(progressSender, this.targetFilePath, LocalizeManager.GetLocalized("CreateFile"),
                    LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.Error, true);
                progressSender.OpenDetails();
                progressSender.Result = false;
                return;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                // Only I/O and access errors are handled here; other exceptions are not caught in
                // this method.
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + e.Message);
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + e.StackTrace);
                CoperUtilites.AddExtendedMessage(progressSender, this.targetFilePath, LocalizeManager.GetLocalized("CreateFile"),
                    LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.Error, true);
                progressSender.OpenDetails();
                progressSender.Result = false;
                return;
            }

            CoperUtilites.AddExtendedMessage(progressSender, this.targetFilePath, LocalizeManager.GetLocalized("dateWroteToFile"),
                LocalizeManager.GetLocalized("Success"), String.Empty, ProgressSenderIconList.Ok, true);
        }

        /// <summary>
        /// Streams the source file with a forward-only reader and rebuilds accountingDevice from
        /// it. Nodes before the root element are ignored. Once the root is seen, every node, end
        /// tags included, is matched by local name, and each scalar element's value attribute is
        /// parsed as an int, with enums stored as their numeric value. A value that fails to parse
        /// is logged and that field keeps its default, so a partly bad file still loads.
        /// </summary>
        private void ReadFromXml(object threadData)
        {
            CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: Read from file starts");
            bool isRootFound = false;

            if (threadData == null)
                return;

            IProgressSender progressSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            XmlReader document = null;

            CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: ReadFromXml: Create " + this.sourceFilePath);
            try
            {
                // Exceptions other than InvalidOperationException propagate from here to
                // CheckSourceFile's catch.
                document = XmlReader.Create(this.sourceFilePath);
            }
            catch (InvalidOperationException)
            {
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + " does not XML file");
                CoperUtilites.AddExtendedMessage(progressSender, this.sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"),
                    LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.Error, true);
                progressSender.OpenDetails();
                progressSender.Result = false;
                return;
            }

            CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: ReadFromXml: start read");
            try
            {
                bool isMediaSizeRead = false;
                bool isMediaTypeRead = false;
                mediaCount = 0;
                while (document.Read())
                {
                    if (!isRootFound)
                    {
                        // The root is found by local name, so a namespace prefix on it is
                        // accepted. A fresh value is created here, discarding any earlier one.
                        if (document.LocalName == XML_ACCOUNTING_DEVICE_VALUE)
                        {
                            accountingDevice = new AccountsDeviceValue();
                            isRootFound = true;
                        }
                    }
                    else
                    {
                        switch (document.LocalName)
                        {
                            case XML_ACCOUNT_MODE_MAIN:
                                string name_11 = document.LocalName;
                                // End tags match the same case but carry no attributes, so
                                // GetAttribute returns null and the empty check skips them.
                                string string_value = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value))
                                        accountingDevice.AccountModeMain = (accountModesMain)int.Parse(string_value);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read AccountModeMain attribute");
                                }
                                break;
                            case XML_MANAGEMENT_TYPE:
                                string name_12 = document.LocalName;
                                string string_value_ = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value_))
                                        accountingDevice.ManagementType = (ManagementTypes)int.Parse(string_value_);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read ManagementType attribute");
                                }
                                break;
                            case XML_ACCOUNT_MODE:
                                string name_13 = document.LocalName;
                                string string_value2 = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value2))
                                        accountingDevice.AccountMode = (accountModes)int.Parse(string_value2);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read AccountMode attribute");
                                }
                                break;
                            case XML_ERROR_REPORT:
                                string name_14 = document.LocalName;
                                string string_value3 = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value3))
                                        accountingDevice.ErrorReport = (errorReports)int.Parse(string_value3);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read ErrorReport attribute");
                                }
                                break;
                            case XML_ERROR_CANCEL:
                                string name_15 = document.LocalName;
                                string string_value4 = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value4))
                                        accountingDevice.ErrorCancel = (errorCancels)int.Parse(string_value4);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read ErrorCancel attribute");
                                }
                                break;
                            case XML_BALANCE_PATTERN:
                                string name_16 = document.LocalName;
                                string string_value5 = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value5))
                                        accountingDevice.BalancePattern = (balancePatterns)int.Parse(string_value5);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read BalancePattern attribute");
                                }
                                break;
                            case XML_PRINT_PERMITTION:
                                string name_17 = document.LocalName;
                                string string_value6 = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value6))
                                        accountingDevice.PrintPermittion = (printPermittions)int.Parse(string_value6);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read PrintPermittion attribute");
                                }
                                break;
                            case XML_PRINT_TOTAL_LIMIT:
                                string name_18 = document.LocalName;
                                string string_value7 = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value7))
                                        accountingDevice.PrintTotalLimit = Int32.Parse(string_value7);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read PrintTotalLimit attribute");
                                }
                                break;
                            case XML_PRINT_FULLCOLOR_LIMIT:
                                string name_19 = document.LocalName;
                                string string_value8 = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value8))
                                        accountingDevice.PrintFullColorLimit = Int32.Parse(string_value8);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read PrintFullColorLimit attribute");
                                }
                                break;
                            case XML_PRINT_SINGLECOLOR_LIMIT:
                                string name_20 = document.LocalName;
                                string string_value9 = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value9))
                                        accountingDevice.PrintSingleColorLimit = Int32.Parse(string_value9);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read PrintSingleColorLimit attribute");
                                }
                                break;
                            case XML_COPY_TOTAL_LIMIT:
                                string name_21 = document.LocalName;
                                string string_value10 = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value10))
                                        accountingDevice.CopyTotalLimit = Int32.Parse(string_value10);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read CopyTotalLimit attribute");
                                }
                                break;
                            case XML_COPY_FULLCOLOR_LIMIT:
                                string name_22 = document.LocalName;
                                string string_value11 = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value11))
                                        accountingDevice.CopyFullColorLimit = Int32.Parse(string_value11);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read CopyFullColorLimit attribute");
                                }
                                break;
                            case XML_COPY_SINGLECOLOR_LIMIT:
                                string name_23 = document.LocalName;
                                string string_value12 = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value12))
                                        accountingDevice.CopySingleColorLimit = Int32.Parse(string_value12);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read CopySingleColorLimit attribute");
                                }
                                break;
                            case XML_FAX_RECEIVE_LIMIT:
                                string name_24 = document.LocalName;
                                string string_value13 = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value13))
                                        accountingDevice.FaxReceiveLimit = Int32.Parse(string_value13);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read FaxReceiveLimit attribute");
                                }
                                break;
                            case XML_SCAN_OTHER_LIMIT:
                                string name_25 = document.LocalName;
                                string string_value14 = document.GetAttribute(XML_VALUE);
                                try
                                {
                                    if (!string.IsNullOrEmpty(string_value14))
                                        accountingDevice.ScanOther = Int32.Parse(string_value14);
                                }
                                catch (Exception)
                                {
                                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read ScanOtherLimit attribute");
                                }
                                break;

                            // The first MediaType node is taken as the container written by
                            // CreateBaseElement and starts a new list; every later MediaType node
                            // is an entry. A file whose first MediaType node is itself an entry
                            // loses that entry's value.
                            case XML_MEDIA_TYPE:
                                if (isMediaTypeRead)
                                {
                                    try
                                    {
                                        string value = document.GetAttribute(XML_VALUE);
                                        if (!string.IsNullOrEmpty(value))
                                            accountingDevice.MediaType.Add(value);
                                    }
                                    catch (Exception)
                                    {
                                        CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read MediaType attribute");
                                    }
                                }
                                else
                                {
                                    // Only the first occurrence replaces the list, so the padded
                                    // or earlier list is discarded exactly once.
                                    this.accountingDevice.MediaType = new List<string>();
                                    isMediaTypeRead = true;
                                }
                                break;
                            // Same container rule as MediaType. Example: a MediaSize container
                            // holding entries A4 and B5 yields [A4, B5]; the closing container tag
                            // has no value attribute and adds nothing.
                            case XML_MEDIA_SIZE:
                                if (isMediaSizeRead)
                                {
                                    try
                                    {
                                        string value = document.GetAttribute(XML_VALUE);
                                        if (!string.IsNullOrEmpty(value))
                                            accountingDevice.MediaSize.Add(value);
                                    }
                                    catch (Exception)
                                    {
                                        CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + "Can't read MediaSize attribute");
                                    }
                                }
                                else
                                {
                                    this.accountingDevice.MediaSize = new List<string>();
                                    isMediaSizeRead = true;
                                }
                                break;
                        }
                    }
                }
            }
            catch (XmlException ex)
            {
                // Malformed XML anywhere, even after the root, reports the file as wrong, and
                // accountingDevice may already be partly filled.
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + " does not XML file");
                CoperUtilites.AddExtendedMessage(progressSender, this.sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"),
                    LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.Error, true);
                progressSender.OpenDetails();
                progressSender.Result = false;
                return;
            }
            finally
            {
                // Closes the reader on every path once it has been created, including the early
                // return above.
                document.Close();
            }

            // Without the root element the file is reported as failed, and accountingDevice keeps
            // the value it had before this call.
            if (isRootFound)
            {
                CoperUtilites.AddExtendedMessage(progressSender, this.sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Success"),
                    LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.Ok, true);
				CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: Read from file Success");
            }
            else
            {
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + " does not XML file");
                CoperUtilites.AddExtendedMessage(progressSender, this.sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Failed"),
                    LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.Error, true);
                progressSender.OpenDetails();
				progressSender.Result = false;
				CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: Read from file faild");
            }
        }

        /// <summary>
        /// Worker for SetSourceFile. It checks existence, the .xml extension, the schema, loading,
        /// the root name and the checksum, in that order, and then runs ReadFromXml. Each failed
        /// check reports the reason, sets Result to false and calls ThreadFinished; the success
        /// path sets Result to true and calls CloseProgress instead. An unexpected exception,
        /// including one from ReadFromXml, is reported as a wrong format.
        /// </summary>
        private void CheckSourceFile(object threadData)
        {
            CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: Validate starts");
            IProgressSender progressSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            try
            {
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Checks exist");
                if (!File.Exists(this.sourceFilePath))
                {
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + " does not exist");
                    CoperUtilites.AddExtendedMessage(progressSender, this.sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                        LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("wrongSourceFile"), ProgressSenderIconList.Error, true);
                    progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    progressSender.OpenDetails();
                    progressSender.Result = false;
                    progressSender.ThreadFinished();
                    return;
                }

                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Checks extention");
                // The test ignores case: "settings.Xml" passes and "settings.xml.bak" fails.
                if (!Path.GetExtension(this.sourceFilePath).ToUpper().Equals(".XML"))
                {
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + " does not XML file");
                    CoperUtilites.AddExtendedMessage(progressSender, this.sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                        LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("MsCsvFormatUndefined"), ProgressSenderIconList.Error, true);
                    progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    progressSender.OpenDetails();
                    progressSender.Result = false;
                    progressSender.ThreadFinished();
                    return;
                }


                string path = Assembly.GetExecutingAssembly().Location;
                FileInfo assemblyInfo = new FileInfo(path);
                // The schema is expected in an XmlSchemas folder beside the executing assembly.
                // This branch adds no message of its own; ValidateXml receives the sender.
                string schmeaFile = assemblyInfo.Directory.FullName + SCHEMA_FILE_NAME;

                if (!CoperUtilites.ValidateXml(this.sourceFilePath, schmeaFile, progressSender))
                {
                    progressSender.OpenDetails();
                    progressSender.Result = false;
                    progressSender.ThreadFinished();
                    return;
                }


                try
                {
                    this.document = new XmlDocument();
                    // As in IsCorrectFileType, no resolver is set for the load.
                    this.document.XmlResolver = null;

                    CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Checks load document");
                    using (FileStream fs = new FileStream(this.sourceFilePath, FileMode.Open, FileAccess.Read))
                    {
                        this.document.Load(fs);
                    }
                }
                catch (IOException)
                {
                    // I/O failures are reported as an unreadable file; any other load failure,
                    // such as malformed XML, is reported as a wrong format.
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: Cant load file " + this.sourceFilePath);
                    CoperUtilites.AddExtendedMessage(progressSender, this.sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                        LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("cantReadFile"), ProgressSenderIconList.Error, true);
                    progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    progressSender.OpenDetails();
                    progressSender.Result = false;
                    progressSender.ThreadFinished();
                    return;
                }
                catch (Exception)
                {
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: Cant load file " + this.sourceFilePath);
                    CoperUtilites.AddExtendedMessage(progressSender, this.sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                        LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.Error, true);
                    progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    progressSender.OpenDetails();
                    progressSender.Result = false;
                    progressSender.ThreadFinished();
                    return;
                }

                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Checks AccountingDeviceValue_v5.2");

                try
                {
                    // A document without a root makes this access throw, and the catch below
                    // reports it as a wrong format.
                    XmlElement root = this.document.DocumentElement;
                    if (root.Name != XML_ACCOUNTING_DEVICE_VALUE)
                    {
                        CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + " does have users");
                        CoperUtilites.AddExtendedMessage(progressSender, this.sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                            LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.Error, true);
                        progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                        progressSender.OpenDetails();
                        progressSender.Result = false;
                        progressSender.ThreadFinished();
                        return;
                    }

                    CoperUtilites.CheckChecksum(this.sourceFilePath, progressSender);
                }
                catch (Exception)
                {
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + " does have users");
                    CoperUtilites.AddExtendedMessage(progressSender, this.sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                        LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.Error, true);
                    progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    progressSender.OpenDetails();
                    progressSender.Result = false;
                    progressSender.ThreadFinished();
                    return;
                }

                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Checks read");
                // ReadFromXml parses the file a second time with a streaming reader; this.document
                // serves only the checks above.
                ReadFromXml(threadData);
                CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: Validate end Success");
                progressSender.Result = true;
                progressSender.CloseProgress();
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + this.sourceFilePath + " unknown exeption");
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + ex.StackTrace);
                CoperUtilites.AddExtendedMessage(progressSender, this.sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                    LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.Error, true);
                progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                progressSender.OpenDetails();
                progressSender.Result = false;
                progressSender.ThreadFinished();
            }
        }

		/// <summary>
		/// Finer generation split used by ValidateSettings: SF and WC3 are divided into printer and
		/// MFP variants, while WC1 and WC2 stay single.
		/// </summary>
		internal enum LocalDeviceGeneration
		{
			Unknown = 0,
			SF_Printer = 1,
			SF_MFP  = 2,
			WC1 = 3,
			WC2 = 4,
			WC3_Printer = 5,
			WC3_MFP = 6
		}

		/// <summary>
		/// Adjusts accountingDevice to the target model before devices are written. It drops
		/// AccountModeMain to Unknown when the model lacks that setting and, for SF or WC3
		/// printers, reduces AccountMode to Print or OFF. targetModelName must resolve to a model;
		/// otherwise the null model throws and StartCopy's catch ends the copy.
		/// </summary>
		private void ValidateSettings()
		{
            AccountModel model = AccountController.GetDeviceModel(targetModelName);
			if (!model.Support_AccountModeMain)
				accountingDevice.AccountModeMain = accountModesMain.Unknown;

            // An Unknown mode is left as it is for every model.
            if (accountingDevice.AccountMode != accountModes.Unknown)
            {
                LocalDeviceGeneration LDeviceGen = LocalDeviceGeneration.Unknown;
                switch (model.DeviceGeneration)
                {
                    case AccountModel.DeviceGenerations.SF:
                        if (model.IsMFP)
                            LDeviceGen = LocalDeviceGeneration.SF_MFP;
                        else
                            LDeviceGen = LocalDeviceGeneration.SF_Printer;
                        break;

                    case AccountModel.DeviceGenerations.WC1:
                        LDeviceGen = LocalDeviceGeneration.WC1;
                        break;

                    case AccountModel.DeviceGenerations.WC2:
                        LDeviceGen = LocalDeviceGeneration.WC2;
                        break;

                    case AccountModel.DeviceGenerations.WC3:
                        if (model.IsMFP)
                            LDeviceGen = LocalDeviceGeneration.WC3_MFP;
                        else
                            LDeviceGen = LocalDeviceGeneration.WC3_Printer;
                        break;

                    default:
                        CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: ValidateSettings: LocalDeviceGeneration.Unknown");
						break;
                }

				if (LDeviceGen == LocalDeviceGeneration.SF_Printer || LDeviceGen == LocalDeviceGeneration.WC3_Printer)
				{
					// The decision is a text test on the enum member's name: any mode whose name
					// contains "Print" becomes Print, and every other mode becomes OFF. WC1, WC2
					// and MFP models keep their mode.
					if (accountingDevice.AccountMode.ToString().Contains(IS_PRINT))
                        accountingDevice.AccountMode = accountModes.Print;
					else
                        accountingDevice.AccountMode = accountModes.OFF;
				}
            }
		}

        /// <summary>
        /// Builds a new document for WriteToXml in the shared document field: an XML 1.0
        /// declaration without encoding or standalone attributes, followed by the root element from
        /// CreateBaseElement.
        /// </summary>
        private void CreateDocument(object threadData)
        {
            if (threadData == null)
                return;

            document = new XmlDocument();

            // jest wymagany dla poprawności formatu dokumentu
            XmlDeclaration xmldecl = document.CreateXmlDeclaration("1.0", null, null);
            document.AppendChild(xmldecl);

            // tworzymy główną część elementu
			XmlElement baseElement = CreateBaseElement(threadData);
            document.AppendChild(baseElement);
        }

        /// <summary>
        /// Builds the root element with one child per scalar setting, each holding its value in the
        /// value attribute. Enums are written as their integer value, so ReadFromXml can parse them
        /// back with int.Parse, and limits as plain integers. Each media list becomes a container
        /// element of the same name with one entry per item; a null list writes no container.
        /// </summary>
        private XmlElement CreateBaseElement(object threadData)
        {
            IProgressSender progressSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            XmlElement accDevMain = document.CreateElement(XML_ACCOUNTING_DEVICE_VALUE);

            AddElement(XML_ACCOUNT_MODE_MAIN, ((int)accountingDevice.AccountModeMain).ToString(), accDevMain);
            AddElement(XML_MANAGEMENT_TYPE, ((int)accountingDevice.ManagementType).ToString(), accDevMain);
            AddElement(XML_ACCOUNT_MODE, ((int)accountingDevice.AccountMode).ToString(), accDevMain);
            AddElement(XML_ERROR_REPORT, ((int)accountingDevice.ErrorReport).ToString(), accDevMain);
            AddElement(XML_ERROR_CANCEL, ((int)accountingDevice.ErrorCancel).ToString(), accDevMain);
            AddElement(XML_PRINT_PERMITTION, ((int)accountingDevice.PrintPermittion).ToString(), accDevMain);
            AddElement(XML_BALANCE_PATTERN, ((int)accountingDevice.BalancePattern).ToString(), accDevMain);
            AddElement(XML_PRINT_TOTAL_LIMIT, accountingDevice.PrintTotalLimit.ToString(), accDevMain);
            AddElement(XML_PRINT_FULLCOLOR_LIMIT, accountingDevice.PrintFullColorLimit.ToString(), accDevMain);
            AddElement(XML_PRINT_SINGLECOLOR_LIMIT, accountingDevice.PrintSingleColorLimit.ToString(), accDevMain);
            AddElement(XML_COPY_TOTAL_LIMIT, accountingDevice.CopyTotalLimit.ToString(), accDevMain);
            AddElement(XML_COPY_FULLCOLOR_LIMIT, accountingDevice.CopyFullColorLimit.ToString(), accDevMain);
            AddElement(XML_COPY_SINGLECOLOR_LIMIT, accountingDevice.CopySingleColorLimit.ToString(), accDevMain);
            AddElement(XML_FAX_RECEIVE_LIMIT, accountingDevice.FaxReceiveLimit.ToString(), accDevMain);
            AddElement(XML_SCAN_OTHER_LIMIT, accountingDevice.ScanOther.ToString(), accDevMain);

            XmlElement XMLMediaType;
            if (this.accountingDevice.MediaType != null)
            {
                XMLMediaType = document.CreateElement(XML_MEDIA_TYPE);
                accDevMain.AppendChild(XMLMediaType);
                foreach (string mediaType in this.accountingDevice.MediaType)
                    AddElement(XML_MEDIA_TYPE, mediaType, XMLMediaType);
            }

            XmlElement XMLMediaSize;
            if (this.accountingDevice.MediaSize != null)
            {
                XMLMediaSize = document.CreateElement(XML_MEDIA_SIZE);
                accDevMain.AppendChild(XMLMediaSize);
                foreach (string mediaSize in this.accountingDevice.MediaSize)
                    AddElement(XML_MEDIA_SIZE, mediaSize, XMLMediaSize);
            }

            // Takes the file's single reserved progress step, the +1 in StartCopy.
            progressSender.IncrementProgress();
            return accDevMain;
        }

        /// <summary>
        /// Appends an element named name, with value in its value attribute, under the element
        /// passed as child. The element is created in the shared document, so the parent must
        /// belong to that same document.
        /// </summary>
        private void AddElement(string name, string value, XmlElement child)
        {
            XmlElement element = document.CreateElement(name);
            XmlAttribute attrValue = document.CreateAttribute(XML_VALUE);
            attrValue.Value = value;
            element.Attributes.Append(attrValue);
            child.AppendChild(element);
        }

        #endregion
    }
}
