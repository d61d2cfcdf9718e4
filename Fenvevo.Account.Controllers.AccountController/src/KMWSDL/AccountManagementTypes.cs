// The request, response and data types of the account_management SOAP service that Reference.cs
// (a partial copy of the generated proxy) lacks. Elements are qualified with the service namespace;
// arrays are repeated elements.
namespace Fenvevo.Account.Controllers.AccountController.KMWSDL
{
    using System.Xml.Serialization;
    using Fenvevo.Account.Controllers.AccountController.KMWSDL.Account;

    /// <summary>
    /// The result that every response type here carries, and the authentication responses as well.
    /// XmlSerializer writes and reads each member by its name as element text. A renamed member no
    /// longer matches the device's answer, and a text the enum lacks makes deserialization throw.
    /// </summary>
    public enum RESULT_CODE_TYPE
    {
        SUCCESS,
        ACCOUNT_INFORMATION_NOT_FOUND_ERROR,
        OVERLAPED_CODE_ERROR,
        MAXIMUM_ACCOUNT_INFORMATION_ERROR,
        PREPARING_NOW,
        ALL_GET_COMPLETE,
        AUTHENTICATION_ERROR,
        ERROR
    }

    /// <summary>
    /// Names a counter for both ACCOUNT_MEDIA_COUNTER_SETTING_ENTRY.kind and
    /// RESTRICTION_SETTING_ENTRY.kind. It travels by name, so member order does not matter on the
    /// wire, but each name has to match the schema's text exactly.
    /// </summary>
    public enum COUNTER_KIND_TYPE
    {
        TOTAL_PRINT,
        TOTAL_FULL_COLOR,
        TOTAL_SINGLE_COLOR,
        COPY_TOTAL,
        COPY_FULL_COLOR,
        COPY_SINGLE_COLOR,
        COPY_BLACK_AND_WHITE,
        PRINTER_TOTAL,
        PRINTER_COLOR,
        PRINTER_BLACK_AND_WHITE,
        SCAN_COPY,
        SCAN_FAX,
        SCAN_OTHER,
        FAX_SEND,
        FAX_PRINT,
        DUPLEX_PRINT,
        SIMPLEX_PRINT,
        NON_NUP_PRINT,
        TWO_IN_ONE_PRINT,
        FOUR_IN_ONE_PRINT,
        MEDIA_COUNTER_1,
        MEDIA_COUNTER_2,
        MEDIA_COUNTER_3,
        MEDIA_COUNTER_4,
        MEDIA_COUNTER_5,
        MEDIA_COUNTER_OTHER,
        FAX_SEND_TIME
    }

    public enum COUNTER_UNIT_TYPE
    {
        PAGE,
        SECOND
    }

    /// <summary>
    /// Public read-write properties become child elements of the same name in the service
    /// namespace, in declaration order. A null string property is left out of the XML rather than
    /// sent empty.
    /// </summary>
    [XmlType(Namespace = AccountManagementService.@namespace)]
    public class ACCOUNT_GROUP_ENTRY
    {
        public string code { get; set; }
        public string name { get; set; }
        public string furigana { get; set; }
    }

    /// <summary>
    /// One account as the service sees it: its identity in group and its limits in limit. Either
    /// may be null, and then its element is omitted.
    /// </summary>
    [XmlType(Namespace = AccountManagementService.@namespace)]
    public class ACCOUNT_INFORMATION_ENTRY
    {
        public ACCOUNT_GROUP_ENTRY group { get; set; }
        public ACCOUNT_RESTRICTION_SETTING_ENTRY limit { get; set; }
    }

    /// <summary>
    /// AnonymousType marks the response as a type with no schema name of its own, the wrapper of
    /// the operation's answer. Every Response class here follows this pattern.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class get_service_informationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    /// <summary>
    /// Request classes carry no XmlType. In the authentication service of this program, request
    /// fields are copied one by one into a SoapRequest rather than serialized as an object.
    /// </summary>
    public class set_account_configurationRequest
    {
        public ACCOUNT_MANAGEMENT_ENTRY account_management { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class set_account_configurationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    /// <summary>
    /// Empty because the operation takes no parameters. The other empty request classes below
    /// follow the same rule.
    /// </summary>
    public class get_account_configurationRequest
    {
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class get_account_configurationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public ACCOUNT_MANAGEMENT_ENTRY account_management { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class add_account_informationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class update_account_informationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class delete_account_informationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class search_account_information_by_codeRequest
    {
        public string code { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class search_account_information_by_codeResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public ACCOUNT_INFORMATION_ENTRY account_information { get; set; }
    }

    public class search_account_information_by_nameRequest
    {
        public string name { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class search_account_information_by_nameResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public ACCOUNT_INFORMATION_ENTRY account_information { get; set; }
    }

    /// <summary>
    /// The returned enumeration string is the handle that get_account_information_list and
    /// destroy_account_information_enumeration both take. A list read therefore starts with this
    /// call and ends with the destroy call.
    /// </summary>
    public class create_account_information_enumerationRequest
    {
        /// <summary>Accounts per get_account_information_list answer.</summary>
        public int number { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class create_account_information_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public string enumeration { get; set; }
    }

    public class get_account_information_listRequest
    {
        public string enumeration { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class get_account_information_listResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        [XmlElement("account_information")]
        public ACCOUNT_INFORMATION_ENTRY[] account_information { get; set; }
    }

    public class destroy_account_information_enumerationRequest
    {
        public string enumeration { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class destroy_account_information_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    /// <summary>
    /// code selects the one account whose counters are read. clear_counterRequest below takes the
    /// same code, while clear_all_counterRequest takes none.
    /// </summary>
    public class get_counterRequest
    {
        public string code { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class get_counterResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        [XmlElement("counter")]
        public ACCOUNT_COUNTER_ENTRY[] counter { get; set; }
    }

    public class clear_counterRequest
    {
        public string code { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class clear_counterResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class clear_all_counterRequest
    {
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class clear_all_counterResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class delete_all_account_informationRequest
    {
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class delete_all_account_informationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    /// <summary>
    /// Carries the account list and the device-wide configuration in one call, the only request
    /// here that holds both.
    /// </summary>
    public class import_accountRequest
    {
        public ACCOUNT_INFORMATION_ENTRY[] account_information { get; set; }
        public ACCOUNT_MANAGEMENT_ENTRY account_management { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class import_accountResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class export_accountRequest
    {
    }

    [XmlType(AnonymousType = true, Namespace = AccountManagementService.@namespace)]
    public class export_accountResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }
}

// The device-wide and per-account settings of the account_management schema.
namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.Account
{
    using System.Xml.Serialization;

    public enum ON_OFF_TYPE
    {
        ON,
        OFF
    }

    public enum PRINT_COUNTER_MODE_TYPE
    {
        COPY_AND_PRINT,
        COPY_EACH_PRINT
    }

    public enum LIMIT_SHEET_OVER_CANCEL_TYPE
    {
        STOP_NEXT_JOB,
        STOP_NOW,
        WARNING
    }

    public enum LIMIT_TYPE
    {
        LIMIT,
        PROHIBIT,
        NONE
    }

    public enum LIMIT_FAX_PORT_TYPE
    {
        PORT_1_ONLY,
        PORT_2_ONLY,
        NONE
    }

    /// <summary>Paper sizes; the names are the ones of the model file's size lists.</summary>
    public enum ACCOUNT_PAPER_SIZE_TYPE
    {
        NONE, A3, B4, A4, B5, A5, FOLIO, LEDGER, LEGAL, LETTER, STATEMENT
    }

    /// <summary>Media types; the names are the ones of the model file's type lists.</summary>
    public enum ACCOUNT_MEDIA_TYPE
    {
        ALL, PLAIN, TRANSPARENCY, PREPRINTED, LABELS, BOND, RECYCLE, VELLUM, ROUGH, LETTERHEAD, COLOR,
        PREPUNCHED, ENVELOPE, CARDSTOCK, COATED, INDEX_TAB_DIVIDERS,
        /// <summary>
        /// A C# name cannot begin with a digit, so the member gets a leading underscore and XmlEnum
        /// maps it to the text 2ND_SIDE. Without the attribute the serializer would write and
        /// expect _2ND_SIDE.
        /// </summary>
        [XmlEnum("2ND_SIDE")] _2ND_SIDE,
        THICK, HIGH_QUALITY, CUSTOM1, CUSTOM2, CUSTOM3, CUSTOM4, CUSTOM5, CUSTOM6, CUSTOM7, CUSTOM8
    }

    /// <summary>
    /// Each value-type setting has an XmlIgnore bool named with Specified. XmlSerializer writes the
    /// element only while that flag is true, and sets the flag to true when it reads the element.
    /// For example, setting account_mode to OFF without account_modeSpecified = true sends no
    /// account_mode element at all.
    /// </summary>
    [XmlType(Namespace = AccountManagementService.@namespace)]
    public class ACCOUNT_MANAGEMENT_ENTRY
    {
        public ON_OFF_TYPE account_mode { get; set; }
        [XmlIgnore]
        public bool account_modeSpecified { get; set; }
        public PRINT_COUNTER_MODE_TYPE print_counter_mode { get; set; }
        [XmlIgnore]
        public bool print_counter_modeSpecified { get; set; }
        /// <summary>
        /// A null array leaves the element out, and an empty array writes no elements either.
        /// </summary>
        [XmlElement("media_counter_setting")]
        public ACCOUNT_MEDIA_COUNTER_SETTING_ENTRY[] media_counter_setting { get; set; }
        public LIMIT_SHEET_OVER_CANCEL_TYPE limit_sheet_over_cancel { get; set; }
        [XmlIgnore]
        public bool limit_sheet_over_cancelSpecified { get; set; }
        public ON_OFF_TYPE unknown_code_print_permission { get; set; }
        [XmlIgnore]
        public bool unknown_code_print_permissionSpecified { get; set; }
        [XmlElement("limit_sheet_default_setting")]
        public LIMIT_SHEET_DEFAULT_SETTING_ENTRY[] limit_sheet_default_setting { get; set; }
    }

    /// <summary>What one media counter counts.</summary>
    [XmlType(Namespace = AccountManagementService.@namespace)]
    public class ACCOUNT_MEDIA_COUNTER_SETTING_ENTRY
    {
        /// <summary>
        /// paper_size and kind have no Specified flag, so they are always written. An untouched
        /// entry sends NONE and TOTAL_PRINT, the first members, while paper_type goes out only when
        /// paper_typeSpecified is true.
        /// </summary>
        public ACCOUNT_PAPER_SIZE_TYPE paper_size { get; set; }
        public ACCOUNT_MEDIA_TYPE paper_type { get; set; }
        [XmlIgnore]
        public bool paper_typeSpecified { get; set; }
        public COUNTER_KIND_TYPE kind { get; set; }
    }

    /// <summary>The default limit of new accounts; the controller always sends none.</summary>
    [XmlType(Namespace = AccountManagementService.@namespace)]
    public class LIMIT_SHEET_DEFAULT_SETTING_ENTRY
    {
    }

    /// <summary>
    /// limit_fax_port travels only with limit_fax_portSpecified set. Each element of limit_setting
    /// limits one counter kind.
    /// </summary>
    [XmlType(Namespace = AccountManagementService.@namespace)]
    public class ACCOUNT_RESTRICTION_SETTING_ENTRY
    {
        public LIMIT_FAX_PORT_TYPE limit_fax_port { get; set; }
        [XmlIgnore]
        public bool limit_fax_portSpecified { get; set; }
        [XmlElement("limit_setting")]
        public RESTRICTION_SETTING_ENTRY[] limit_setting { get; set; }
    }

    /// <summary>The limit of one counter of an account.</summary>
    [XmlType(Namespace = AccountManagementService.@namespace)]
    public class RESTRICTION_SETTING_ENTRY
    {
        public COUNTER_KIND_TYPE kind { get; set; }
        /// <summary>
        /// As a uint this cannot hold the -1 that AccountsBalanceItemValue uses for no limit. kind,
        /// count and mode have no Specified flags, so all three are always written, with mode
        /// defaulting to LIMIT.
        /// </summary>
        public uint count { get; set; }
        public LIMIT_TYPE mode { get; set; }
    }
}
