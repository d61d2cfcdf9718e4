/*
 * Exposes one device's job-accounting settings as numbered properties for a generic property
 * editor. It reads from and writes to an AccountsDeviceValue, while the AccountModel decides which
 * properties exist and whether they can be edited. The constructor fixes a local generation,
 * splitting SF and WC3 by the MFP flag; with the multi-set flag and the model's capability flags,
 * that generation drives GetPropertyAccess, which CheckSection and the load methods both consult.
 * GetPropertyValue turns stored enums and counters into display strings or null, and
 * SaveSingleProperty converts edited values back and then fires a DEVICE_SETTINGS_RESULT event.
 * Admin code edits stay in this controller rather than in the value object.
 */
using System;
using System.Collections.Generic;

using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
// using Fenvevo.Device.Services.DeviceSettings.Service; (nothing of it is used)
// using Fenvevo.Device.Services.DeviceSettings.Device; (nothing of it is used)
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Account.Data.AccountInfoData;

namespace Fenvevo.Account.Applications.DeviceAccountingSettings
{
    /// <summary>
    /// Account Property Definition
    /// </summary>
    /// <remarks>
    ///     This file is for <b>"DEVICESETTINGS"</b>
    /// </remarks>
    public class DeviceAccountingSettingsPropertyController : PropertyControllerBase
    {
        /// <summary>
        /// Property IDs that the access, value, choice-list and save switches all key on. An ID
        /// that none of GetPropertyAccess's branches names, such as INCLUDE_ACCOUNT or the *_VALUES
        /// IDs, gets Set access, a null value and no save handling.
        /// </summary>
        public const int MODEL_NAME = 257;
        public const int IP_ADDRESS = 258;
        public const int NUMBER_ACCOUNTS = 259;
        public const int LIMIT_COUNTER_UNIT = 260;
        public const int LIMITCOUNTER_MAX = 261;
        public const int ACCOUNTING_JOB = 513;
        public const int COPY_JOB = 514;
        public const int PRINT_JOB = 515;
        public const int SCAN_JOB = 516;
        public const int FAX_JOB = 517;
        public const int INCLUDE_ACCOUNT = 518;
        public const int MANAGEMENT_TYPE = 519;
        public const int MANAGEMENT_TYPE_VALUES = 520;
        public const int ERROR_REPORT = 769;
        public const int JOB_ERROR = 770;
        public const int LIMIT_REPORT = 771;
        public const int LIMIT_REPORT_VALUES = 772;
        public const int JOB_LIMMIT = 773;
        public const int JOB_LIMIT_VALUES = 774;
        public const int PRINT_PERMITTION = 775;
        public const int PRINT_PERMITTION_VALUES = 776;
        public const int COPY_COUNTER = 777;
        public const int COPY_COUNTER_VALUES = 784;
        public const int MEDIA_TYPE = 1025;
        public const int PAPER_SIZE = 1026;
        public const int ADMIN_CODE_OLD = 1281;
        public const int ADMIN_CODE_NEW = 1282;
        public const int ADMIN_CODE_CONF_NEW = 1283;
        public const int PRINT_TOTAL_LIMIT = 1537;
        public const int PRINT_FULLCOLOR_LIMIT = 1538;
        public const int PRINT_SINGLECOLOR_LIMIT = 1539;
        public const int PRINT_BLACKWHITE_LIMIT = 1540;
        public const int COPY_TOTAL_LIMIT = 1541;
        public const int COPY_FULLCOLOR_LIMIT = 1542;
        public const int COPY_SINGLECOLOR_LIMIT = 1543;
        public const int COPY_BLACKWHITE_LIMIT = 1544;
        public const int FAX_RECEIVE_LIMIT = 1545;
        public const int SCAN_OTHER_LIMIT = 1552;
        public const int LOCAL_DEVICE_GENERATION = 2305;

        /// <summary>
        /// Finer split than AccountModel.DeviceGenerations: SF and WC3 are divided into printer and
        /// MFP variants by model.IsMFP, so the access rules can treat an SF printer differently
        /// from an SF MFP. The constructor never assigns Unknown; it throws instead.
        /// </summary>
        internal enum LocalDeviceGeneration
        {
            Unknown,
            SF_Printer,
            SF_MFP,
            WC1,
            WC2,
            WC3_Printer,
            WC3_MFP,
            GDI3
        }

        /// <summary>
        /// Capability source for every access decision; it is set once in the constructor and has
        /// no setter.
        /// </summary>
        private AccountModel model;
        public AccountModel Model
        {
            get { return model; }
        }

        private bool isMfpModel;

        /// <summary>
        /// Settings record that every read and save goes through. Because the setter can replace
        /// it, later loads and saves target whatever object was assigned last.
        /// </summary>
        private AccountsDeviceValue value;
        public AccountsDeviceValue Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// When true, one edit applies to several devices. It makes fax and scan editable on SF
        /// MFPs, hides the admin code fields, makes the paper and media lists come from the model,
        /// and makes CheckSection show read-only properties only when they are flagged for
        /// multi-set.
        /// </summary>
        private bool isMultiSet;

        private String ipAddress;
        private LocalDeviceGeneration localDeviceGeneration;
        /// <summary>
        /// Loaded only by the full constructor. With the short constructor it stays null, and
        /// GetPropertyValues then falls back to the model's lists.
        /// </summary>
        private DeviceMediaList deviceMediaList;
        private string modelName;
        /// <summary>
        /// Both support flags are set only by the full constructor, so they are false when the
        /// object is built with the short one.
        /// </summary>
        private readonly bool isFaxSupport;
        private readonly bool isScanSupport;
        /// <summary>
        /// Filled only by SaveSingleProperty and never copied into value; callers read them through
        /// AdminCodeOld, AdminCodeNew and IsAdminCodeChanged.
        /// </summary>
        private string adminCodeOld;
        private string adminCodeNew;

        /// <summary>
        /// Runs the short constructor first (null check and generation mapping), then loads the
        /// per-device media list by deviceID and stores the name that MODEL_NAME returns.
        /// </summary>
        public DeviceAccountingSettingsPropertyController(AccountModel model,
            AccountsDeviceValue value,
            bool isMfpModel,
            bool isMultiSet,
            string ipAddress,
            string deviceID,
            string modelName,
            bool isFaxSupport,
            bool isScanSupport)
            : this(model, value, isMfpModel, isMultiSet, ipAddress)
        {
            this.deviceMediaList = AccountInfoMemoryDB.GetDeviceMediaList(deviceID);
            this.modelName = modelName;

            // In multi-set mode fax and scan count as supported whatever the device reports. For
            // example, isMultiSet true with isFaxSupport false stores true, so a read-only FAX_JOB
            // read shows "ON".
            this.isFaxSupport = isMultiSet ? true : isFaxSupport;
            this.isScanSupport = isMultiSet ? true : isScanSupport;
        }


        /// <summary>
        /// Stores the inputs and fixes localDeviceGeneration once; every later access decision
        /// reads that field.
        /// </summary>
        public DeviceAccountingSettingsPropertyController(AccountModel model,
            AccountsDeviceValue value,
            bool isMfpModel,
            bool isMultiSet,
            string ipAddress)
        {
            this.model = model;

            // model must be non-null as well, since the switch below reads model.DeviceGeneration
            // and model.IsMFP.
            if (value == null) throw new ArgumentNullException("AccountsDeviceValue can't be null");
            
            this.Value = value;

            this.isMultiSet = isMultiSet;

            this.ipAddress = ipAddress;

            this.isMfpModel = isMfpModel;

            // Mapping example: DeviceGenerations.WC3 with IsMFP false gives WC3_Printer, and SF
            // with IsMFP true gives SF_MFP.
            switch (model.DeviceGeneration)
            {
                case AccountModel.DeviceGenerations.SF:
                    if (model.IsMFP)
                        localDeviceGeneration = LocalDeviceGeneration.SF_MFP;
                    else
                        localDeviceGeneration = LocalDeviceGeneration.SF_Printer;
                    break;

                case AccountModel.DeviceGenerations.WC1:
                    localDeviceGeneration = LocalDeviceGeneration.WC1;
                    break;

                case AccountModel.DeviceGenerations.WC2:
                    localDeviceGeneration = LocalDeviceGeneration.WC2;
                    break;

                case AccountModel.DeviceGenerations.WC3:
                    if (model.IsMFP)
                        localDeviceGeneration = LocalDeviceGeneration.WC3_MFP;
                    else
                        localDeviceGeneration = LocalDeviceGeneration.WC3_Printer;
                    break;

                case AccountModel.DeviceGenerations.GDI3:
                    localDeviceGeneration = LocalDeviceGeneration.GDI3;
                    break;

                // Any generation not listed makes construction throw, so a built instance always
                // holds one of the seven mapped values.
                default:
                    throw new ArgumentNullException("Device generation unknown");
            }
        }

        public string AdminCodeOld
        {
            get { return adminCodeOld; }
        }

        public string AdminCodeNew
        {
            get { return adminCodeNew; }
        }

        /// <summary>
        /// True only when both an old and a new code have been saved and neither is null or empty.
        /// The confirmation code is never stored, so it plays no part here.
        /// </summary>
        public bool IsAdminCodeChanged()
        {
            return !string.IsNullOrEmpty(adminCodeOld) && !string.IsNullOrEmpty(adminCodeNew);
        }

        /// <summary>
        /// Model names compared exactly and case-sensitively with model.ModelName by
        /// List&lt;string&gt;.Contains. Only a listed name makes MANAGEMENT_TYPE editable; a name
        /// that differs in spacing or lacks a "(J)" suffix does not match.
        /// </summary>
        private List<string> Alphard2Devices = new List<string> { 
            "TASKalfa 3501i",
            "TASKalfa 4501i",
            "TASKalfa 5501i",
            "TASKalfa 6501i",
            "TASKalfa 8001i",
            "TASKalfa 3501i(J)" ,
            "TASKalfa 4501i(J)" ,
            "TASKalfa 5501i(J)",
            "TASKalfa 6501i(J)",
            "TASKalfa 8001i(J)",
            "TASKalfa 3051ci",
            "TASKalfa 3551ci",
            "TASKalfa 4551ci",
            "TASKalfa 5551ci",
            "TASKalfa 6551ci",
            "TASKalfa 7551ci",
            "TASKalfa 3051ci(J)",
            "TASKalfa 3551ci(J)",
            "TASKalfa 4551ci(J)",
            "TASKalfa 5551ci(J)",
            "TASKalfa 6551ci(J)",
            "TASKalfa 7551ci(J)",
            "TASKalfa 2551ci",
            "TASKalfa 2551ci(J)",
            "TASKalfa 3010i",
            "TASKalfa 3510i",
            "TASKalfa 3010i(J)",
            "TASKalfa 3510i(J)",
            "ECOSYS M3040dn",
            "ECOSYS M3540dn",
            "ECOSYS M3040idn",
            "ECOSYS M3540idn",
            "ECOSYS M3550idn",
            "ECOSYS M3560idn",
            "ECOSYS M3540idn(J)",
            "ECOSYS M3550idn(J)",
            "ECOSYS M2030dn",
            "ECOSYS M2035dn",
            "ECOSYS M2530dn",
            "ECOSYS M2535dn",
            "ECOSYS M2035dn(J)" ,
            "ECOSYS M2535dn(J)",
            "ECOSYS M6026cdn",
            "ECOSYS M6526cdn",
            "ECOSYS M6026cidn",
            "ECOSYS M6526cidn" ,
            "ECOSYS M6026cdn Type B",
            "ECOSYS M6526cdn Type B",
            "ECOSYS M6026cidn Type B",
            "ECOSYS M6526cidn Type B",
            "ECOSYS M6030cdn",
            "ECOSYS M6530cdn",
            "ECOSYS M6030cdn(J)",
            "ECOSYS M6530cdn(J)",
            "ECOSYS M6035cidn",
            "ECOSYS M6535cidn",
            "ECOSYS M6535cidn(J)",
            "TASKalfa 306ci",
            "TASKalfa 356ci",
            "TASKalfa 406ci",
            "TASKalfa 356ci(J)",
            "TASKalfa 406ci(J)",
            "TASKalfa 6052ci",
            "TASKalfa 5052ci",
            "TASKalfa 4052ci",
            "TASKalfa 3252ci",
            "TASKalfa 2552ci",
            "TASKalfa 6052ci(J)",
            "TASKalfa 5052ci(J)",
            "TASKalfa 4052ci(J)",
            "TASKalfa 3252ci(J)",
            "TASKalfa 2552ci(J)" ,
            "TASKalfa 6002i",
            "TASKalfa 5002i",
            "TASKalfa 4002i",
            "TASKalfa 4002i(J)",
            "TASKalfa 6002i(J)",
            "TASKalfa 5002i(J)",
            "TASKalfa 3511i",
            "TASKalfa 3011i",
            "TASKalfa 3511i(J)",
            "TASKalfa 3011i(J)",
            "TASKalfa 8052ci",
            "TASKalfa 7052ci",
            "TASKalfa 8052ci(J)",
            "TASKalfa 7052ci(J)",
            "TASKalfa 8002i",
            "TASKalfa 7002i",
            "TASKalfa 8002i(J)",
            "TASKalfa 7002i(J)",
            "ECOSYS M2640idw",
            "ECOSYS M2735dw",
            "ECOSYS M2135dn",
            "ECOSYS M2635dn",
            "ECOSYS M2635dw",
            "ECOSYS M2040dn",
            "ECOSYS M2540dn",
            "ECOSYS M2540dw",
            "ECOSYS M2640idw(J)",
            "ECOSYS M2540dw(J)",
            "ECOSYS M5521cdn",
            "ECOSYS M5521cdw",
            "ECOSYS M5526cdn",
            "ECOSYS M5526cdw",
            "ECOSYS M5526cdw(J)"};
        /// <summary>
        /// Set by any save of COPY_COUNTER, whatever value is saved, and never cleared in this
        /// class.
        /// </summary>
        private bool isNeedToRefresh = false;
        public bool IsNeedToRefresh
        {
            get { return isNeedToRefresh; }
        }

        /// <summary>
        /// Sets each property's availability from GetPropertyAccess. The section itself is always
        /// marked available, even when every property in it ends up hidden.
        /// </summary>
        public override SectionEntity CheckSection(SectionEntity section)
        {
            section.IsSectionAvailable = true;

            foreach (PropertyEntity entity in section.Properties)
            {
                PropertyEntity.PropertyAccess access;
                access = GetPropertyAccess(entity.PropertyID);
                // Multi-set rule: Set is always shown, ReadOnly is shown only if the entity allows
                // it in multi-set, and Unknown is never shown. For example, NUMBER_ACCOUNTS is
                // ReadOnly, so in multi-set it appears only when ReadOnlyAvailableInMultiSet is
                // true.
                if (isMultiSet)
                {
                    entity.Available = access == PropertyEntity.PropertyAccess.Set ||
                        (access == PropertyEntity.PropertyAccess.ReadOnly && entity.ReadOnlyAvailableInMultiSet);
                }
                else
                {
                    // Single-device rule: anything except Unknown is shown, whether it can be
                    // edited or not.
                    entity.Available = access == PropertyEntity.PropertyAccess.ReadOnly ||
                            access == PropertyEntity.PropertyAccess.Set;
                }

                entity.PropertyAccessID = 0;
            }

            return section;
        }

        /// <summary>
        /// Transfer DeviceGeneration of OpenAPI to DeviceGeneration of Common
        /// </summary>
        /// <returns>return device generation</returns>
        public override DeviceGeneration GetDeviceGeneration()
        {
            // Converts by member name, not by number, and uses model.DeviceGeneration rather than
            // the local split. The common DeviceGeneration enum must have a member spelled exactly
            // the same, or Enum.Parse throws ArgumentException.
            return (DeviceGeneration)(Enum.Parse(typeof(DeviceGeneration), model.DeviceGeneration.ToString()));
        }

        /// <summary>
        /// Nothing to clear: values and access are computed from value and model on every load.
        /// </summary>
        public override void ClearCache()
        {
        }

        /// <summary>
        /// Loads the value and access, then fills the choice list for list-type entities. A plain
        /// PropertyEntity gets only the value and access.
        /// </summary>
        public override void LoadSingleProperty(PropertyEntity property)
        {
            LoadSinglePropertyBaseOnly(property);
    
            ListPropertyEntity entity = property as ListPropertyEntity;
            if (entity != null)
            {
                entity.Values = GetPropertyValues(entity.PropertyID);
            }
        }

        /// <summary>
        /// The value is fetched before the access. For the job IDs, GetPropertyValue itself calls
        /// GetPropertyAccess, so both agree.
        /// </summary>
        public override void LoadSinglePropertyBaseOnly(PropertyEntity property)
        {
            property.Value = GetPropertyValue(property.PropertyID);
            property.Access = GetPropertyAccess(property.PropertyID);
        }

        /// <summary>
        /// Writes one edited property back into value or into the admin code fields, then always
        /// reports success through the event manager and returns null. IDs without a case, such as
        /// MODEL_NAME, change nothing but still fire the event.
        /// </summary>
        public override object SaveSingleProperty(PropertyEntity property)
        {
            if (property.PropertyID == COPY_COUNTER)
                isNeedToRefresh = true;

            switch (property.PropertyID)
            {
                // A null value keeps the current count. Convert.ToInt32 accepts numeric strings
                // such as "100" as well as numeric boxes, and throws FormatException for text like
                // "abc".
                case NUMBER_ACCOUNTS:
                    if (property.Value != null)
                        Value.AccountsNum = Convert.ToInt32(property.Value);
                    break;

                case LIMIT_COUNTER_UNIT:
                    if (property.Value != null)
                        Value.CountLimit_Base = Convert.ToInt32(property.Value);
                    break;

                case LIMITCOUNTER_MAX:
                    if (property.Value != null)
                        Value.CountLimit_Max = Convert.ToInt32(property.Value);
                    break;

                // The edited value replaces the whole main mode. It goes through the field, which
                // holds the same object as Value.
                case ACCOUNTING_JOB:
                    value.AccountModeMain = (accountModesMain)property.Value;
                    break;

                case MANAGEMENT_TYPE:
                    // Only these two strings are recognised, and anything else falls back to
                    // On_Device. Reading maps Marketing_Server back to "Job_Accounting_Server", so
                    // the pair round-trips.
                    if (property.Value.ToString() == "On_Device")
                        this.Value.ManagementType = ManagementTypes.On_Device;
                    else if (property.Value.ToString() == "Job_Accounting_Server")
                        this.Value.ManagementType = ManagementTypes.Marketing_Server;
                    else
                        this.Value.ManagementType = ManagementTypes.On_Device;
                    break;

                // All four job IDs replace the whole AccountMode with the edited value; none of
                // them toggles only its own job type.
                case PRINT_JOB:
                case COPY_JOB:
                case SCAN_JOB:
                case FAX_JOB:
                    value.AccountMode = (accountModes)property.Value;
                    break;

                case ERROR_REPORT:
                    // On SF MFPs two values are rewritten before storing: Report_Counters_Errors
                    // becomes Report_Errors_And_Counters, and Report_Counters_Only becomes
                    // Do_Not_Report. Trace: saving Report_Counters_Errors there stores
                    // Report_Errors_And_Counters, which GetPropertyValue then reads as "ON" for
                    // both ERROR_REPORT and LIMIT_REPORT.
                    if (localDeviceGeneration == LocalDeviceGeneration.SF_MFP)
                    {
                        if ((errorReports)property.Value == errorReports.Report_Counters_Errors)
                        {
                            this.Value.ErrorReport = errorReports.Report_Errors_And_Counters;
                        }
                        else if ((errorReports)property.Value == errorReports.Report_Counters_Only)
                        {
                            this.Value.ErrorReport = errorReports.Do_Not_Report;
                        }
                        else
                        {
                            this.Value.ErrorReport = (errorReports)property.Value;
                        }
                    }
                    else
                        this.Value.ErrorReport = (errorReports)property.Value;
                    break;

                case LIMIT_REPORT:
                    // Applies the same SF MFP remapping and writes the same ErrorReport field as
                    // ERROR_REPORT; the two properties are told apart only when reading.
                    if (localDeviceGeneration == LocalDeviceGeneration.SF_MFP)
                    {
                        if ((errorReports)property.Value == errorReports.Report_Counters_Errors)
                        {
                            this.Value.ErrorReport = errorReports.Report_Errors_And_Counters;
                        }
                        else if ((errorReports)property.Value == errorReports.Report_Counters_Only)
                        {
                            this.Value.ErrorReport = errorReports.Do_Not_Report;
                        }
                        else
                        {
                            this.Value.ErrorReport = (errorReports)property.Value;
                        }
                    }
                    else
                        this.Value.ErrorReport = (errorReports)property.Value;
                    break;

                // JOB_ERROR and JOB_LIMMIT both store into ErrorCancel, and GetPropertyValue gives
                // each its own grouping of that one field.
                case JOB_ERROR:
                    this.Value.ErrorCancel = (errorCancels)property.Value; 
                    break;

                case JOB_LIMMIT:
                    this.Value.ErrorCancel = (errorCancels)property.Value; 
                    break;

                case PRINT_PERMITTION:
                    // Strings matching neither name store Unknown, which GetPropertyValue reads
                    // back as null.
                    if ((string)property.Value == "Permit_Accounts")
                        this.Value.PrintPermittion = printPermittions.Permit;
                    else if ((string)property.Value == "Prohibit_Accounts")
                        this.Value.PrintPermittion = printPermittions.Prohibit;
                    else
                        this.Value.PrintPermittion = printPermittions.Unknown;
                    break;

                case COPY_COUNTER:
                    // Uses the same string protocol as the list built in GetPropertyValues. An
                    // unmatched string stores Unknown and reads back as null.
                    if ((string)property.Value == "Split_Accounts")
                        this.Value.BalancePattern = balancePatterns.Spilit;
                    else if ((string)property.Value == "Total_Accounts")
                        this.Value.BalancePattern = balancePatterns.Total;
                    else
                        this.Value.BalancePattern = balancePatterns.Unknown;
                    break;

                case MEDIA_TYPE:
                    // The as operator yields null for anything that is not a List<string>, so a
                    // value of another type clears the stored list instead of throwing.
                    this.Value.MediaType = property.Value as List<string>;
                    break;

                case PAPER_SIZE:
                    this.Value.MediaSize = property.Value as List<string>;
                    break;

                // Admin codes stay in this controller and value is not touched; IsAdminCodeChanged
                // needs both old and new to be non-empty.
                case ADMIN_CODE_OLD:
                    this.adminCodeOld = (string)property.Value;
                    break;

                case ADMIN_CODE_NEW:
                    this.adminCodeNew = (string)property.Value;
                    break;

                // The confirmation entry is accepted and discarded.
                case ADMIN_CODE_CONF_NEW:
                    break;

                // The limits follow the same rule as the counts: null keeps the current limit, and
                // any other value goes through Convert.ToInt32.
                case PRINT_TOTAL_LIMIT:
                    if (property.Value != null)
                        this.Value.PrintTotalLimit = Convert.ToInt32(property.Value);
                    break;

                case PRINT_FULLCOLOR_LIMIT:
                    if (property.Value != null)
                        this.Value.PrintFullColorLimit = Convert.ToInt32(property.Value);
                    break;

                case PRINT_SINGLECOLOR_LIMIT:
                    if (property.Value != null)
                        this.Value.PrintSingleColorLimit = Convert.ToInt32(property.Value);
                    break;

                case PRINT_BLACKWHITE_LIMIT:
                    if (property.Value != null)
                        this.Value.PrintBlackWhiteLimit = Convert.ToInt32(property.Value);
                    break;

                case COPY_TOTAL_LIMIT:
                    if (property.Value != null)
                        this.Value.CopyTotalLimit = Convert.ToInt32(property.Value);
                    break;

                case COPY_FULLCOLOR_LIMIT:
                    if (property.Value != null)
                        this.Value.CopyFullColorLimit = Convert.ToInt32(property.Value);
                    break;

                case COPY_SINGLECOLOR_LIMIT:
                    if (property.Value != null)
                        this.Value.CopySingleColorLimit = Convert.ToInt32(property.Value);
                    break;

                case COPY_BLACKWHITE_LIMIT:
                    if (property.Value != null)
                        this.Value.CopyBlackWhiteLimit = Convert.ToInt32(property.Value);
                    break;

                case FAX_RECEIVE_LIMIT:
                    if (property.Value != null)
                        this.Value.FaxReceiveLimit = Convert.ToInt32(property.Value);
                    break;

                case SCAN_OTHER_LIMIT:
                    if (property.Value != null)
                        this.Value.ScanOther = Convert.ToInt32(property.Value);
                    break;

            }

            // Result is true whether or not the ID was handled, and DeviceID is left empty.
            UIResultEventArgs eventArgs = new UIResultEventArgs();
            eventArgs.PropertyEntity = property;
            eventArgs.Result = true;
            eventArgs.DeviceID = String.Empty;

            // The same name serves as the event name and as the property key, and listeners find
            // the UIResultEventArgs under that key.
            GlobalEventArgs message = new GlobalEventArgs("DEVICE_SETTINGS_RESULT");
            message.GetProperties().Add("DEVICE_SETTINGS_RESULT", eventArgs);
            EventManagerFactory.GetEventManager().FireEvent("DEVICE_SETTINGS_RESULT", this, message);

            return null;
        }

        /// <summary>
        /// Get property value
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private object GetPropertyValue(int id)
        {
            // Returns the display value for an ID. Modes and choices come back as strings, counts
            // as numeric strings, limits as boxed ints, media as lists, and
            // LOCAL_DEVICE_GENERATION as the enum. null means not set or not handled.
            switch (id)
            {
                case MODEL_NAME:
                    return modelName;

                case IP_ADDRESS:
                    return ipAddress;

                case NUMBER_ACCOUNTS:
                    // A count of -1 or below means unset and yields null. For example, AccountsNum
                    // 100 gives "100" and -1 gives null.
                    return value.AccountsNum <= -1 ? null : value.AccountsNum.ToString();

                case LIMIT_COUNTER_UNIT:
                    return value.CountLimit_Base <= -1 ? null : value.CountLimit_Base.ToString();

                case LIMITCOUNTER_MAX:
                    return value.CountLimit_Max <= -1 ? null : value.CountLimit_Max.ToString();

                case ACCOUNTING_JOB:
                    // A main mode other than OFF or ON shows as null.
                    if (this.value.AccountModeMain == accountModesMain.OFF)
                        return "OFF";
                    else if (this.value.AccountModeMain == accountModesMain.ON)
                        return "ON";
                    else
                        return null;

                case MANAGEMENT_TYPE:
                    // Any management type other than these two falls through to null.
                    switch (this.value.ManagementType)
                    {
                        case ManagementTypes.On_Device:
                            return "On_Device";

                        case ManagementTypes.Marketing_Server:
                            return "Job_Accounting_Server";
                    }
                    return null;

                case PRINT_JOB:
                    // A read-only job shows "ON" whatever value holds. Otherwise, an AccountMode
                    // of -1 as int means unset and gives null, and any other mode gives "ON" when
                    // its enum name contains "Print". Example: a mode name containing "Copy" but
                    // not "Print" shows "OFF" here and "ON" for COPY_JOB.
                    if (GetPropertyAccess(id) == PropertyEntity.PropertyAccess.ReadOnly)
                        return "ON";
                    else if ((int)this.value.AccountMode == -1)
                        return null;
                    else
                        return this.Value.AccountMode.ToString().Contains(IS_PRINT) ? "ON" : "OFF";
                case COPY_JOB:
                    if (GetPropertyAccess(id) == PropertyEntity.PropertyAccess.ReadOnly)
                        return "ON";
                    else if ((int)this.value.AccountMode == -1)
                        return null;
                    else
                        return this.Value.AccountMode.ToString().Contains(IS_COPY) ? "ON" : "OFF";

                case SCAN_JOB:
                    if (GetPropertyAccess(id) == PropertyEntity.PropertyAccess.ReadOnly)
                        return "ON";
                    else if ((int)this.value.AccountMode == -1)
                        return null;
                    else
                        return this.Value.AccountMode.ToString().Contains(IS_SCAN) ? "ON" : "OFF";

                case FAX_JOB:
                    // Unlike the other job IDs, a read-only fax entry reflects isFaxSupport. An SF
                    // MFP without fax support in single mode therefore shows "OFF".
                    if (GetPropertyAccess(id) == PropertyEntity.PropertyAccess.ReadOnly)
                        return isFaxSupport ? "ON" : "OFF";
                    else if ((int)this.value.AccountMode == -1)
                        return null;
                    else
                        return this.Value.AccountMode.ToString().Contains(IS_FAX) ? "ON" : "OFF";

                case ERROR_REPORT:
                    // ERROR_REPORT is "ON" for the two values that include error reporting,
                    // Report_Counters_Errors and Report_Errors_And_Counters.
                    switch (this.Value.ErrorReport)
                    {
                        case errorReports.Unknown:
                            return null;

                        case errorReports.Do_Not_Report:
                        case errorReports.Report_Counters_Only:
                            return "OFF";

                        case errorReports.Report_Counters_Errors:
                        case errorReports.Report_Errors_And_Counters:
                            return "ON";

                        default:
                            return null;
                    }

                case LIMIT_REPORT:
                    // LIMIT_REPORT reads the same field with a different grouping.
                    // Report_Counters_Errors gives "ON" for ERROR_REPORT but "OFF" here, and
                    // Report_Errors_And_Counters gives "ON" for both.
                    switch (this.Value.ErrorReport)
                    {
                        case errorReports.Unknown:
                            return null;

                        case errorReports.Do_Not_Report:
                        case errorReports.Report_Counters_Errors:
                            return "OFF";

                        case errorReports.Report_Counters_Only:
                        case errorReports.Report_Errors_And_Counters:
                            return "ON";

                        default:
                            return null;
                    }

                case JOB_ERROR:
                    // Collapses six cancel values into the two strings that GetPropertyValues
                    // offers for JOB_ERROR.
                    switch (this.Value.ErrorCancel)
                    {
                        case errorCancels.Unknown:
                            return null;

                        case errorCancels.Warning_only_without_job_cancel:
                        case errorCancels.Counters_Exceeded_AlertOnly:
                        case errorCancels.Overflow_Main_Only_Alert:
                            return "Warning only";

                        case errorCancels.Warning_plus_job_cancel_by_device:
                        case errorCancels.Counters_Exceeded_JobCancel:
                        case errorCancels.Overflow_MainTotal:
                            return "Cancel account error";

                        default:
                            return null;
                    }

                case JOB_LIMMIT:
                    // Groups the same six values in pairs into three strings.
                    // Counters_Exceeded_AlertOnly shows "Warning only" under JOB_ERROR but
                    // "Cancel" here.
                    switch (this.Value.ErrorCancel)
                    {
                        case errorCancels.Unknown:
                            return null;

                        case errorCancels.Warning_only_without_job_cancel:
                        case errorCancels.Warning_plus_job_cancel_by_device:
                            return "Warning only";

                        case errorCancels.Counters_Exceeded_AlertOnly:
                        case errorCancels.Counters_Exceeded_JobCancel:
                            return "Cancel";

                        case errorCancels.Overflow_Main_Only_Alert:
                        case errorCancels.Overflow_MainTotal:
                            return "Cancel immediately";

                        default:
                            return null;
                    }

                case PRINT_PERMITTION:
                    // Only Prohibit and Permit have strings; Unknown and any other value give
                    // null, matching what an unmatched save stores.
                    switch (this.Value.PrintPermittion)
                    {
                        case printPermittions.Prohibit:
                            return "Prohibit_Accounts";

                        case printPermittions.Permit:
                            return "Permit_Accounts";

                        default:
                            return null;
                    }


                case COPY_COUNTER:
                    // Spilit maps to "Split_Accounts", the string that SaveSingleProperty turns
                    // back into Spilit.
                    switch (this.Value.BalancePattern)
                    {
                        case balancePatterns.Total:
                            return "Total_Accounts";

                        case balancePatterns.Spilit:
                            return "Split_Accounts";

                        default:
                            return null;
                    }


                case MEDIA_TYPE:
                    // Returns the stored list object itself, so changes made through it change
                    // value directly.
                    return this.value.MediaType;

                case PAPER_SIZE:
                    return this.value.MediaSize;

                // All three admin code fields always start empty; saved codes are never shown
                // back.
                case ADMIN_CODE_OLD:
                case ADMIN_CODE_NEW:
                case ADMIN_CODE_CONF_NEW:
                    return string.Empty;
                case PRINT_TOTAL_LIMIT:
                    // Limits come back as boxed ints rather than strings like the counts above; -1
                    // or below gives null.
                    return this.Value.PrintTotalLimit <= -1 ? null : ((Object)this.Value.PrintTotalLimit);

                case PRINT_FULLCOLOR_LIMIT:
                    return this.Value.PrintFullColorLimit <= -1 ? null : ((Object)this.Value.PrintFullColorLimit);

                case PRINT_SINGLECOLOR_LIMIT:
                    return this.Value.PrintSingleColorLimit <= -1 ? null : ((Object)this.Value.PrintSingleColorLimit);

                case PRINT_BLACKWHITE_LIMIT:
                    return this.Value.PrintBlackWhiteLimit <= -1 ? null : ((Object)this.Value.PrintBlackWhiteLimit);

                case COPY_TOTAL_LIMIT:
                    return this.Value.CopyTotalLimit <= -1 ? null : ((Object)this.Value.CopyTotalLimit);

                case COPY_FULLCOLOR_LIMIT:
                    return this.Value.CopyFullColorLimit <= -1 ? null : ((Object)this.Value.CopyFullColorLimit);

                case COPY_SINGLECOLOR_LIMIT:
                    return this.Value.CopySingleColorLimit <= -1 ? null : ((Object)this.Value.CopySingleColorLimit);

                case COPY_BLACKWHITE_LIMIT:
                    return this.Value.CopyBlackWhiteLimit <= -1 ? null : ((Object)this.Value.CopyBlackWhiteLimit);

                case FAX_RECEIVE_LIMIT:
                    return this.Value.FaxReceiveLimit <= -1 ? null : ((Object)this.Value.FaxReceiveLimit);

                case SCAN_OTHER_LIMIT:
                    return this.Value.ScanOther <= -1 ? null : ((Object)this.Value.ScanOther);

                case LOCAL_DEVICE_GENERATION:
                    // The enum itself, not a string, for callers that read the generation as a
                    // property.
                    return localDeviceGeneration;
            }
            // Any ID without a case, such as INCLUDE_ACCOUNT or a *_VALUES ID, yields null.
            return null;
        }

        /// <summary>
        /// Substrings searched for in AccountMode enum names when the job IDs are read.
        /// </summary>
        private const string IS_PRINT = "Print";
        private const string IS_COPY = "Copy";
        private const string IS_FAX = "Fax";
        private const string IS_SCAN = "Scan";

        /// <summary>
        /// Model group codes that several limit properties exclude. They are compared with
        /// model.ModelGroup by exact string equality.
        /// </summary>
        private const string CP005 = "CP005";
        private const string CP006 = "CP006";
        private const string CP014 = "CP014";
        private const string MF027 = "MF027";

        /// <summary>
        /// Gets the property access.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        private PropertyEntity.PropertyAccess GetPropertyAccess(int id)
        {
            // Decides Set, ReadOnly or Unknown per ID from the local generation, the multi-set
            // flag and the model's capability flags; CheckSection hides Unknown. These five are
            // always read-only.
            switch (id)
            {
                case NUMBER_ACCOUNTS:
                case LIMIT_COUNTER_UNIT:
                case LIMITCOUNTER_MAX:
                case IP_ADDRESS:
                case MODEL_NAME:
                    return PropertyEntity.PropertyAccess.ReadOnly;
            }

            // The main accounting mode is editable only when the model supports it; otherwise it
            // is hidden, not read-only.
            if (id == ACCOUNTING_JOB)
            {
                if (model.Support_AccountModeMain)
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }
            else if (id == MANAGEMENT_TYPE)
            {
                // Management type is editable only for the listed model names and is hidden for
                // all others.
                if (this.Alphard2Devices.Contains(this.model.ModelName))
                {
                    return PropertyEntity.PropertyAccess.Set;
                }
                else
                {
                    return PropertyEntity.PropertyAccess.Unknown;
                }
            }
            else if (id == FAX_JOB)
            {
                // Fax on an SF MFP is editable in multi-set or with fax support, and read-only
                // otherwise. On WC1, WC2 and WC3_MFP it is always read-only, and on SF_Printer,
                // WC3_Printer and GDI3 it is hidden.
                if (localDeviceGeneration == LocalDeviceGeneration.SF_MFP)
                {
                    if (isMultiSet || isFaxSupport)
                        return PropertyEntity.PropertyAccess.Set;
                    else
                        return PropertyEntity.PropertyAccess.ReadOnly;
                }
                else if (localDeviceGeneration == LocalDeviceGeneration.WC1
                    || localDeviceGeneration == LocalDeviceGeneration.WC2
                    || localDeviceGeneration == LocalDeviceGeneration.WC3_MFP)
                    return PropertyEntity.PropertyAccess.ReadOnly;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }
            else if (id == SCAN_JOB)
            {
                // Scan follows the same pattern as fax, using isScanSupport.
                if (localDeviceGeneration == LocalDeviceGeneration.SF_MFP)
                {
                    if (isMultiSet || isScanSupport)
                        return PropertyEntity.PropertyAccess.Set;
                    else
                        return PropertyEntity.PropertyAccess.ReadOnly;
                }
                else if (localDeviceGeneration == LocalDeviceGeneration.WC1
                    || localDeviceGeneration == LocalDeviceGeneration.WC2
                    || localDeviceGeneration == LocalDeviceGeneration.WC3_MFP)
                    return PropertyEntity.PropertyAccess.ReadOnly;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }

            else if (id == COPY_JOB)
            {
                // Copy is editable only on SF MFPs, read-only on WC1, WC2 and WC3_MFP, and hidden
                // on the printer generations and GDI3.
                if (localDeviceGeneration == LocalDeviceGeneration.SF_MFP)
                {
                    return PropertyEntity.PropertyAccess.Set;
                }
                else if (localDeviceGeneration == LocalDeviceGeneration.WC1
                    || localDeviceGeneration == LocalDeviceGeneration.WC2
                    || localDeviceGeneration == LocalDeviceGeneration.WC3_MFP)
                    return PropertyEntity.PropertyAccess.ReadOnly;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }

            else if (id == PRINT_JOB)
            {
                // Print is editable on both SF variants and WC3_Printer, read-only on WC1, WC2 and
                // WC3_MFP, and hidden only on GDI3.
                if (localDeviceGeneration == LocalDeviceGeneration.SF_MFP
                    || localDeviceGeneration == LocalDeviceGeneration.SF_Printer
                    || localDeviceGeneration == LocalDeviceGeneration.WC3_Printer)
                {
                    return PropertyEntity.PropertyAccess.Set;
                }
                else if (localDeviceGeneration == LocalDeviceGeneration.WC1
                    || localDeviceGeneration == LocalDeviceGeneration.WC2
                    || localDeviceGeneration == LocalDeviceGeneration.WC3_MFP)
                    return PropertyEntity.PropertyAccess.ReadOnly;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }
            else if (id == ERROR_REPORT)
            {
                // ERROR_REPORT, LIMIT_REPORT and JOB_ERROR are never hidden; a missing capability
                // only drops them to ReadOnly.
                if (model.Support_ErrorReport)
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.ReadOnly;
            }
            else if (id == LIMIT_REPORT)
            {
                if (model.Support_ErrorReport_EachSetting)
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.ReadOnly;
            }
            else if (id == JOB_ERROR)
            {
                if (model.Support_Cancel_IllegalAccount)
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.ReadOnly;
            }
            else if (id == JOB_LIMMIT)
            {
                // Job limit and print permission are always editable, whatever the generation.
                return PropertyEntity.PropertyAccess.Set;
            }
            else if (id == PRINT_PERMITTION)
            {
                return PropertyEntity.PropertyAccess.Set;
            }
            else if (id == COPY_COUNTER)
            {
                // Copy counter is hidden only on SF_Printer and WC3_Printer.
                if (localDeviceGeneration == LocalDeviceGeneration.SF_MFP ||
                        localDeviceGeneration == LocalDeviceGeneration.WC1 ||
                        localDeviceGeneration == LocalDeviceGeneration.WC2 ||
                        localDeviceGeneration == LocalDeviceGeneration.WC3_MFP ||
                        localDeviceGeneration == LocalDeviceGeneration.GDI3)
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }

            else if (id == MEDIA_TYPE || id == PAPER_SIZE)
            {
                // Both media lists must exist and be non-empty, otherwise both properties are
                // hidden. For example, sizes present but types empty hides PAPER_SIZE too.
                if (this.model.Media_Size == null ||
                    this.model.Media_Type == null ||
                    this.model.Media_Size.Count == 0 ||
                    this.model.Media_Type.Count == 0)
                    return PropertyEntity.PropertyAccess.Unknown;
                else
                    return PropertyEntity.PropertyAccess.Set;
            }

            else if (id == ADMIN_CODE_OLD)
            {
                // Admin code fields appear only when editing a single SF device, printer or MFP
                // alike, since the check uses model.DeviceGeneration.
                if (!isMultiSet && model.DeviceGeneration == AccountModel.DeviceGenerations.SF)
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }

            else if (id == ADMIN_CODE_NEW)
            {
                if (!isMultiSet && model.DeviceGeneration == AccountModel.DeviceGenerations.SF)
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }

            else if (id == ADMIN_CODE_CONF_NEW)
            {
                if (!isMultiSet && model.DeviceGeneration == AccountModel.DeviceGenerations.SF)
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }
            else if (id == PRINT_TOTAL_LIMIT)
            {
                // The print total limit is hidden only on WC2.
                if (this.model.DeviceGeneration == AccountModel.DeviceGenerations.WC2)
                    return PropertyEntity.PropertyAccess.Unknown;
                else
                    return PropertyEntity.PropertyAccess.Set;
            }
            else if (id == PRINT_FULLCOLOR_LIMIT)
            {
                // The full-color print limit needs a color model that is not WC2.
                if ((this.model.IsColor == true) && this.model.DeviceGeneration != AccountModel.DeviceGenerations.WC2)
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }
            else if (id == PRINT_SINGLECOLOR_LIMIT)
            {
                // The single-color print limit also needs IsSingleColor and a model group outside
                // the three excluded codes.
                if ((this.model.IsColor == true) &&
                    (this.model.DeviceGeneration != AccountModel.DeviceGenerations.WC2) &&
                    (this.model.ModelGroup != CP005) &&
                    (this.model.ModelGroup != CP006) &&
                    (this.model.ModelGroup != CP014) &&
                    this.model.IsSingleColor)
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }
            else if (id == PRINT_BLACKWHITE_LIMIT)
            {
                // Always hidden, so this value is never shown although SaveSingleProperty handles
                // it.
                return PropertyEntity.PropertyAccess.Unknown;
            }
            else if (id == COPY_TOTAL_LIMIT)
            {
                // The copy total limit has no color check: it is hidden only for WC2 and the three
                // excluded groups.
                if ((this.model.DeviceGeneration != AccountModel.DeviceGenerations.WC2) &&
                    (this.model.ModelGroup != CP005) &&
                    (this.model.ModelGroup != CP006) &&
                    (this.model.ModelGroup != CP014))
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }
            else if (id == COPY_FULLCOLOR_LIMIT)
            {
                // The full-color copy limit needs a color model, is not allowed on WC2, and
                // excludes the three groups; unlike the print one, it checks the group.
                if ((this.model.IsColor == true) && 
                    (this.model.DeviceGeneration != AccountModel.DeviceGenerations.WC2)
                    && (this.model.ModelGroup != CP005)
                    && (this.model.ModelGroup != CP006)
                    && (this.model.ModelGroup != CP014))
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }
            else if (id == COPY_SINGLECOLOR_LIMIT)
            {
                if (this.model.IsColor == true &&
                    (this.model.DeviceGeneration != AccountModel.DeviceGenerations.WC2) &&
                    (this.model.ModelGroup != CP005) &&
                    (this.model.ModelGroup != CP006) &&
                    (this.model.ModelGroup != CP014) &&
                    (this.model.IsSingleColor))
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }
            else if (id == COPY_BLACKWHITE_LIMIT)
            {
                return PropertyEntity.PropertyAccess.Unknown;
            }
            else if (id == FAX_RECEIVE_LIMIT)
            {
                // The fax receive limit also needs a nonzero MaxFaxPortNum; a model with 0 fax
                // ports hides it.
                if ((this.model.DeviceGeneration != AccountModel.DeviceGenerations.WC2) &&
                            (this.model.ModelGroup != CP005) &&
                            (this.model.ModelGroup != CP006) &&
                            (this.model.ModelGroup != CP014) &&
                             (this.model.MaxFaxPortNum != 0))
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }

            else if (id == SCAN_OTHER_LIMIT)
            {
                // The scan limit uses the same WC2 and group exclusions as the copy total limit.
                if (this.model.DeviceGeneration != AccountModel.DeviceGenerations.WC2 &&
                    (this.model.ModelGroup != CP005) &&
                    (this.model.ModelGroup != CP006) &&
                    (this.model.ModelGroup != CP014))
                    return PropertyEntity.PropertyAccess.Set;
                else
                    return PropertyEntity.PropertyAccess.Unknown;
            }

            else if (id == LOCAL_DEVICE_GENERATION)
                return PropertyEntity.PropertyAccess.ReadOnly;
            // Fallback for any ID not named above, which is therefore treated as editable.
            return PropertyEntity.PropertyAccess.Set;
        }

        private List<string> GetPropertyValues(int id)
        {
            // Builds the choice list for a list property; the order of the Add calls is the order
            // of the choices. Other IDs get null.
            List<string> strValueList = new List<string>();

            switch (id)
            {
                case MANAGEMENT_TYPE:
                    {
                        strValueList.Add("On_Device");
                        strValueList.Add("Job_Accounting_Server");
                        return strValueList;
                    }

                case JOB_ERROR:
                    {
                        // These strings must match what GetPropertyValue returns for JOB_ERROR, or
                        // the current choice will not match any entry.
                        strValueList.Add("Cancel account error");
                        strValueList.Add("Warning only");
                        return (strValueList);
                    }

                case JOB_LIMMIT:
                    {
                        strValueList.Add("Cancel");
                        strValueList.Add("Cancel immediately");
                        // "Warning only" is offered only when the model supports alert-only
                        // cancel. A stored alert value can still read back as "Warning only"
                        // without being in this list.
                        if (this.model.Support_Cancel_Exceeded_AlertOnly)
                            strValueList.Add("Warning only");
                        return (strValueList);
                    }

                case PRINT_PERMITTION:
                    {
                        // Same strings that SaveSingleProperty compares against, so any choice
                        // from this list round-trips.
                        strValueList.Add("Permit_Accounts");
                        strValueList.Add("Prohibit_Accounts");
                        return (strValueList);
                    }

                case COPY_COUNTER:
                    {
                        // Listed in the order Total then Split; saving either one also sets the
                        // refresh flag.
                        strValueList.Add("Total_Accounts");
                        strValueList.Add("Split_Accounts");
                        return (strValueList);
                    }


                case PAPER_SIZE:
                    {
                        // Per-device sizes are used only in single-device mode with a loaded,
                        // non-empty device list. Otherwise the model's list is returned, and it
                        // may itself be null.
                        if (isMultiSet || deviceMediaList == null || deviceMediaList.PaperSizes.Count == 0)
                            return this.model.Media_Size;

                        return this.deviceMediaList.PaperSizes;
                    }

                case MEDIA_TYPE:
                    {
                        // Media types use the same fallback rule as paper sizes.
                        if (isMultiSet || deviceMediaList == null || deviceMediaList.MediaTypes.Count == 0)
                            return this.model.Media_Type;

                        return this.deviceMediaList.MediaTypes;
                    }
            }

            // Non-list IDs reach here, and LoadSingleProperty assigns this null to any list entity
            // with such an ID.
            return null;
        }
    }
}
