/*
 * Gathers the string names that the accounting data layer shares: event names raised on table
 * changes, event parameter keys, table and column names, and status labels with their numeric
 * levels. Two static helpers turn values into these names. GetAccountStatusByInt maps a numeric
 * level to a label by threshold. GetEventName maps a table name and a change type to an event
 * name, or to an empty string when none applies. The TableToUpdate and TableFields enums repeat
 * table and column names so that their member names can stand in for them.
 */
using log4net;
using FirebirdSql.Data.FirebirdClient;
using System.Xml.Serialization;

namespace Fenvevo.Account.Data.AccountInfoData
{
    public class AccountInfoDBConstant
    {
        // EventTypeDefine

        public const string EVENT_TYPE_CHANGE_MANAGE = "EVENT_DEVICE_MANAGE";

        /// <summary>
        /// GetEventName returns the device and account insert, update and delete names below; the
        /// global, existing-device and notification names are not produced by it.
        /// </summary>
        public const string EVENT_TYPE_DID_NEW_DEVICE = "EVENT_ACCOUNTING_SETTINGS_DATA_NEW_DEVICE";
        public const string EVENT_TYPE_DID_NEW_ACCOUNT = "EVENT_ACCOUNTING_SETTINGS_DATA_NEW_ACCOUNT";
        public const string EVENT_TYPE_DID_UPDATE_ACCOUNT = "EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT";
        public const string EVENT_TYPE_DID_UPDATE_DEVICE = "EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_DEVICE";
        public const string EVENT_TYPE_DID_DELETE_ACCOUNT = "EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT";
        public const string EVENT_TYPE_DID_DELETE_DEVICE = "EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_DEVICE";
        public const string EVENT_TYPE_DID_GLOBAL_ACCOUNTING = "EVENT_ACCOUNTING_DATA_ALL_OPERATIONS";
        public const string EVENT_TYPE_ADD_EXISTING_DEVICE = "EVENT_TYPE_ADD_EXISTING_DEVICE";
        public const string EVENT_TYPE_DID_UPDATE_ACCOUNT_NOTIFICATION = "EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT_NOTIFICATION";


        /// <summary>
        /// Keys for values carried with an event, such as the old and new accounting data and the
        /// warning level before a change.
        /// </summary>
        public const string EVENT_PARAM_DID_OLD_VALUE = "DeviceAccountingDataOldValue";
        public const string EVENT_PARAM_DID_NEW_VALUE = "DeviceAccountingDataNewValue";
        public const string EVENT_PARAM_PREVIOUS_WARNING_LENEL = "PreviousWarningLevel";

        public const string TOTAL = "Total";
        public const string OTHER = "Other";

        /// <summary>
        /// GetEventName matches tableName against these by exact, case-sensitive string comparison,
        /// so a differently cased name gives an empty event name.
        /// </summary>
        public const string TBL_ACC_DEVICE = "ACC_DEVICE";
        public const string TBL_ACC_COUNTERS = "ACC_COUNTERS";
        public const string TBL_ACC_RESTRICTIONS = "ACC_RESTRICTIONS";
        public const string TBL_ACC_MEDIA = "ACC_MEDIA";
        /// <summary>
        /// Has no case in GetEventName, so changes to this table fall to the default branch and
        /// give an empty string.
        /// </summary>
        public const string TBL_ACC_MEDIA_LIST = "ACC_MEDIA_LIST";

        /// <summary>
        /// Column names follow; DEVICE_ID is declared once here and is not repeated in the device
        /// or account groups.
        /// </summary>
        public const string DEVICE_ID = "DEVICE_ID";
        // device
        public const string DEV_STATUS = "DEVICE_STATUS";
        public const string DEV_DISPLAYNAME = "DISPLAY_NAME";
        public const string DEV_HOSTNAME = "HOST_NAME";
        public const string DEV_MODELNAME = "MODEL_NAME";
        public const string DEV_BASEMODELNAME = "BASE_MODEL_NAME";
        public const string DEV_IPADDRESS = "IP_ADDRESS";
        /// <summary>
        /// Separate column kept beside IP_ADDRESS, matching AccountingDevice.IPAddressForSorting.
        /// </summary>
        public const string DB_IPADDRESS_FOR_SORTING = "IP_ADDRESS_FOR_SORTING";
        public const string DEV_COLORMONO = "COLOR_MONO";
        public const string DEV_MANAGE = "MANAGE";
        public const string DEV_NUMBERACCOUNTS = "NUMBER_ACCOUNTS";
        public const string DEV_LIMITCOUNTERUNIT = "LIMIT_COUNTER_UNIT";
        public const string DEV_LIMITCOUNTERMAX = "LIMITCOUNTER_MAX";
        public const string DEV_ACCOUNTMODEMAIN = "ACCOUNT_MODE_MAIN";
        public const string DEV_ACCOUNT_MODE = "ACCOUNT_MODE";
        public const string DEV_MANAGEMENT_TYPE = "MANAGEMENT_TYPE";
        public const string DEV_ERRORREPORT = "ERROR_REPORT";
        public const string DEV_LIMITREPORT = "LIMIT_REPORT";
        public const string DEV_JOBERROR = "JOB_ERROR";
        public const string DEV_JOBLIMMIT = "JOB_LIMMIT";
        public const string DEV_PRINT_PERMITTION = "PRINT_PERMITTION";
        public const string DEV_COPY_COUNTER = "COPY_COUNTER";
        // account
        public const string ACC_ACCOUNTID = "ACCOUNT_ID";
        public const string ACC_ACCOUNTNAME = "ACCOUNT_NAME";
        public const string ACC_ACCOUNTSUBNAME = "ACCOUNT_SUBNAME";
        public const string ACC_STATUS = "ACCOUNT_STATUS";
        public const string ACC_STATUS_INT = "ACCOUNT_STATUS_INT";
        public const string ACC_PRINTTOTAL = "PRINT_TOTAL";
        public const string ACC_PRINTFULLCOLOR = "PRINT_FULLCOLOR";
        public const string ACC_PRINTSINGLECOLOR = "PRINT_SINGLECOLOR";
        public const string ACC_PRINTMONOCOLOR = "PRINT_MONOCOLOR";
        public const string ACC_COPYTOTAL = "COPY_TOTAL";
        public const string ACC_COPYFULLCOLOR = "COPY_FULLCOLOR";
        public const string ACC_COPYSINGLECOLOR = "COPY_SINGLECOLOR";
        public const string ACC_COPYMONOCOLOR = "COPY_MONOCOLOR";
        public const string ACC_FAXRECEIVE = "FAX_RECEIVE";
        public const string ACC_SCANTOTAL = "SCAN_TOTAL";
        public const string ACC_SCANCOPY = "SCAN_COPY";
        public const string ACC_SCANFAX = "SCAN_FAX";
        public const string ACC_SCANOTHER = "SCAN_OTHER";
        public const string ACC_FAXTRANSMISSIONPAGES = "FAX_TRANSMISSION_PAGES";
        public const string ACC_FAXTRANSMISSIONTIME = "FAX_TRANSMISSION_TIME";
        public const string ACC_DUPLEX1SIDED = "DUPLEX_1_SIDED";
        public const string ACC_DUPLEX2SIDED = "DUPLEX_2_SIDED";
        public const string ACC_COMBINENONE = "COMBINE_NONE";
        public const string ACC_COMBINE2IN1 = "COMBINE_2_IN_1";
        public const string ACC_COMBINE4IN1 = "COMBINE_4_IN_1";
        public const string ACC_PS1 = "PS_1";
        public const string ACC_PS2 = "PS_2";
        public const string ACC_PS3 = "PS_3";
        public const string ACC_PS4 = "PS_4";
        public const string ACC_PS5 = "PS_5";
        public const string ACC_PSOTHER = "PS_OTHER";
        public const string ACC_UPDATED = "UPDATED";

        /// <summary>
        /// Columns for the string R fields of Account; TOTAL_COUNTER maps to Account.TotalCounter.
        /// </summary>
        public const string ACCR_PRINTTOTAL = "PRINT_TOTAL_R";
        public const string ACCR_PRINTFULLCOLOR = "PRINT_FULLCOLOR_R";
        public const string ACCR_PRINTSINGLECOLOR = "PRINT_SINGLECOLOR_R";
        public const string ACCR_COPYTOTAL = "COPY_TOTAL_R";
        public const string ACCR_COPYFULLCOLOR = "COPY_FULLCOLOR_R";
        public const string ACCR_COPYSINGLECOLOR = "COPY_SINGLECOLOR_R";
        public const string ACCR_SCANTOTAL = "SCAN_TOTAL_R";
        public const string ACCR_SCANOTHER = "SCAN_OTHER_R";
        public const string ACCR_FAXTRANSMISSION = "FAX_TRANSMISSION_R";
        public const string ACCR_FAXTRANSMISSIONPORT = "FAX_TRANSMISSION_PORT_R";
        public const string ACCR_TOTALCOUNTER = "TOTAL_COUNTER";
        // Media
        public const string MEDIA_ID = "MEDIA_ID";
        /// <summary>
        /// Media columns carry the DEV_ prefix; MEDIA_TYPE corresponds to DeviceMedia.MediaType and
        /// PAPER_SIZE to DeviceMedia.PaperSize.
        /// </summary>
        public const string DEV_PAPERSIZE = "PAPER_SIZE";
        public const string DEV_MADIATYPE = "MEDIA_TYPE";
        public const string DEV_MADIANAME = "MEDIA_NAME";

        //Define const
        public const string ACC_CONSTANT_NORMAL = "Normal";
        public const string ACC_CONSTANT_WARNING = "Warning";
        public const string ACC_CONSTANT_EXCEEDED = "Exceeded";

        /// <summary>
        /// GetAccountStatusByInt compares these levels with &gt;=, not as bit flags. As a result, 3
        /// falls in the Warning band and any value of 4 or more, such as 6, counts as Exceeded.
        /// </summary>
        public const int ACC_LIMIT_CONSTANT_UNLIMIT = 0;
        public const int ACC_LIMIT_CONSTANT_NORMAL = 1;
        public const int ACC_LIMIT_CONSTANT_WARNING = 2;
        public const int ACC_LIMIT_CONSTANT_EXCEEDED = 4;

        public const string SORT_TOTAL_ROW = "SORT_TOTAL_ROW";

        // Tables and columns written through ObjectE (their names are the ToString() of the members).
        public enum TableToUpdate { ACC_DEVICE, ACC_COUNTERS, ACC_RESTRICTIONS }

        /// <summary>
        /// Each member name equals a column constant's value (for example, PRINT_TOTAL matches
        /// ACC_PRINTTOTAL), so renaming a member changes the column it names. DEVICE_ID, ACCOUNT_ID
        /// and every device column except NUMBER_ACCOUNTS are not members.
        /// </summary>
        public enum TableFields
        {
            NUMBER_ACCOUNTS, ACCOUNT_STATUS, ACCOUNT_STATUS_INT, ACCOUNT_NAME, ACCOUNT_SUBNAME,
            PRINT_TOTAL, PRINT_FULLCOLOR, PRINT_SINGLECOLOR, PRINT_MONOCOLOR, COPY_TOTAL, COPY_FULLCOLOR,
            COPY_SINGLECOLOR, COPY_MONOCOLOR, FAX_RECEIVE, SCAN_TOTAL, SCAN_COPY, SCAN_FAX, SCAN_OTHER,
            FAX_TRANSMISSION_PAGES, FAX_TRANSMISSION_TIME, DUPLEX_1_SIDED, DUPLEX_2_SIDED, COMBINE_NONE,
            COMBINE_2_IN_1, COMBINE_4_IN_1, PS_1, PS_2, PS_3, PS_4, PS_5, PS_OTHER, UPDATED,
            PRINT_TOTAL_R, PRINT_FULLCOLOR_R, PRINT_SINGLECOLOR_R, COPY_TOTAL_R, COPY_FULLCOLOR_R,
            COPY_SINGLECOLOR_R, SCAN_TOTAL_R, SCAN_OTHER_R, FAX_TRANSMISSION_R, FAX_TRANSMISSION_PORT_R
        }


        /// <summary>
        /// Static log4net logger looked up by the name "fenvevo.log" and shared by all uses of the
        /// class.
        /// </summary>
        private static ILog logger = LogManager.GetLogger("fenvevo.log");

        private static AccountInfoDBConstant deviceDBConstant = null;

        /// <summary>
        /// Checks the highest threshold first, so a value of 4 or more never reaches the Warning
        /// test; 0, 1 and negative numbers all give Normal.
        /// </summary>
        public static string GetAccountStatusByInt(int status)
        {
            if (status >= ACC_LIMIT_CONSTANT_EXCEEDED)
                return ACC_CONSTANT_EXCEEDED;
            // Reached only for values below 4, so this band holds 2 and 3.
            if (status >= ACC_LIMIT_CONSTANT_WARNING)
                return ACC_CONSTANT_WARNING;
            return ACC_CONSTANT_NORMAL;
        }

        /// <summary>
        /// Switches on the change type first and then on the table name. Only ACC_DEVICE and
        /// ACC_COUNTERS produce names; ACC_MEDIA, ACC_RESTRICTIONS, any other table and a null
        /// tableName give string.Empty. For example, (ACC_COUNTERS, Update) gives
        /// EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT.
        /// </summary>
        internal static string GetEventName(string tableName, EventType type)
        {
            switch (type)
            {
                case EventType.Insert:
                    switch (tableName)
                    {
                        case TBL_ACC_DEVICE:
                            return EVENT_TYPE_DID_NEW_DEVICE;
                        case TBL_ACC_MEDIA:
                            // Media and restriction tables are listed explicitly but map to no
                            // event, the same result as the default branch.
                            return string.Empty;
                        case TBL_ACC_COUNTERS:
                            return EVENT_TYPE_DID_NEW_ACCOUNT;
                        case TBL_ACC_RESTRICTIONS:
                            return string.Empty;
                        default:
                            return string.Empty;
                    } break;
                case EventType.Update:
                    switch (tableName)
                    {
                        case TBL_ACC_DEVICE:
                            return EVENT_TYPE_DID_UPDATE_DEVICE;
                        case TBL_ACC_MEDIA:
                            return string.Empty;
                        case TBL_ACC_COUNTERS:
                            return EVENT_TYPE_DID_UPDATE_ACCOUNT;
                        case TBL_ACC_RESTRICTIONS:
                            return string.Empty;
                        default:
                            return string.Empty;
                    } break;
                case EventType.Delete:
                    switch (tableName)
                    {
                        case TBL_ACC_DEVICE:
                            return EVENT_TYPE_DID_DELETE_DEVICE;
                        case TBL_ACC_MEDIA:
                            return string.Empty;
                        case TBL_ACC_COUNTERS:
                            return EVENT_TYPE_DID_DELETE_ACCOUNT;
                        case TBL_ACC_RESTRICTIONS:
                            return string.Empty;
                        default:
                            return string.Empty;
                    } break;
            }
            // Reached for any EventType value other than Insert, Update and Delete.
            return string.Empty;
        }
    }
}
