// Stand-in for the device maker's entry schemas that ObjectConverter reads and writes (not served by any registry):
// plain XML-serializable classes with the members their users touch. A "...Specified" field tells whether the value
// before it is set.
using System.Xml.Serialization;

namespace telbelia_account_management
{
    public enum ON_OFF_TYPE { ON_OFF_TYPE_ON, ON_OFF_TYPE_OFF }
    public enum PRINT_COUNTER_MODE_TYPE { COUNTER_PRINT, COUNTER_PRINTSIDE }
    public enum LIMIT_SHEET_OVER_CANCEL_TYPE { LIMIT_SHEET_OVER_CANCEL_CONTINUE, LIMIT_SHEET_OVER_CANCEL_JOB, LIMIT_SHEET_OVER_CANCEL_JOB_AND_WARNING }
    /// <summary>The counters: the media counters and limits of the job accounting, and the restriction kinds of an account.</summary>
    public enum COUNTER_KIND_TYPE
    {
        COUNTER_COPY1, COUNTER_COPY2, COUNTER_COPY3, COUNTER_COPY4, COUNTER_COPY5, COUNTER_PRINT, COUNTER_PRINTSIDE,
        COUNTER_PRINTCOLOR, COUNTER_PRINTSIDECOLOR, COUNTER_PRINTBLACKWHITE, COUNTER_COPY, COUNTER_COPYBLACKWHITE,
        COUNTER_COPYCOLOR, COUNTER_SEND_FAX, COUNTER_OTHER,
        TOTAL, COLOR_LARGE, BLACK, COPY_EXEC, COPY_COLOR_LARGE, COPY_BLACK, PRINT_EXEC, PRINT_COLOR_LARGE, SCAN_DDOSEND_EXEC, FAX_EXEC
    }
    public enum ACCOUNT_PAPER_SIZE_TYPE { NONE, A3, A4, A5, B4, B5, LEDGER, LETTER, LEGAL, STATEMENT, FOLIO }
    public enum ACCOUNT_MEDIA_TYPE
    {
        ALL, PLAIN, TRANSPARENCY, PREPRINTED, LABELS, BOND, RECYCLE, VELLUM, ROUGH, LETTERHEAD, COLOR, PREPUNCHED, ENVELOPE,
        CARDSTOCK, COATED, INDEX_TAB_DIVIDERS, THICK, HIGH_QUALITY, CUSTOM1, CUSTOM2, CUSTOM3, CUSTOM4, CUSTOM5, CUSTOM6, CUSTOM7, CUSTOM8
    }

    public class ACCOUNT_MANAGEMENT_ENTRY
    {
        public ON_OFF_TYPE account_mode;
        [XmlIgnore] public bool account_modeSpecified;
        public PRINT_COUNTER_MODE_TYPE print_counter_mode;
        [XmlIgnore] public bool print_counter_modeSpecified;
        public LIMIT_SHEET_OVER_CANCEL_TYPE limit_sheet_over_cancel;
        [XmlIgnore] public bool limit_sheet_over_cancelSpecified;
        public ON_OFF_TYPE unknown_code_print_permission;
        [XmlIgnore] public bool unknown_code_print_permissionSpecified;
        [XmlElement("media_counter_setting")]
        public MEDIA_COUNTER_SETTING_ENTRY[] media_counter_setting;
        [XmlElement("limit_sheet_default_setting")]
        public LIMIT_SHEET_DEFAULT_SETTING_ENTRY[] limit_sheet_default_setting;
    }

    public class MEDIA_COUNTER_SETTING_ENTRY
    {
        public ACCOUNT_PAPER_SIZE_TYPE paper_size;
        public ACCOUNT_MEDIA_TYPE paper_type;
        [XmlIgnore] public bool paper_typeSpecified;
        public COUNTER_KIND_TYPE kind;
    }

    public class LIMIT_SHEET_DEFAULT_SETTING_ENTRY
    {
        public COUNTER_KIND_TYPE kind;
        public uint limit_count;
    }
}

namespace gartedor_xml_schemata.xxkoxxkocxx001
{
    using telbelia_account_management;

    /// <summary>How an account may use a counter; the numbers are the modes of the editor's "mode(count)" texts.</summary>
    public enum LIMIT_TYPE { UNLIMITED = 0, LIMITED = 1, LIMITED_ADMINISTRATOR = 2 }
    public enum LIMIT_FAX_PORT_TYPE { ALL, ONLY_PORT_0, ONLY_PORT_1 }

    public class ACCOUNT_INFORMATION_ENTRY
    {
        public ACCOUNT_GROUP_ENTRY group;
        public ACCOUNT_LIMIT_ENTRY limit;
    }

    public class ACCOUNT_GROUP_ENTRY
    {
        public string code;
        public string name;
        public string furigana;
    }

    public class ACCOUNT_LIMIT_ENTRY
    {
        public LIMIT_FAX_PORT_TYPE limit_fax_port;
        [XmlIgnore] public bool limit_fax_portSpecified;
        [XmlElement("limit_setting")]
        public RESTRICTION_SETTING_ENTRY[] limit_setting;
    }

    public class RESTRICTION_SETTING_ENTRY
    {
        public COUNTER_KIND_TYPE kind;
        public LIMIT_TYPE mode;
        public uint count;
    }
}

namespace telbelia_device_setting
{
    public enum JOB_ACCOUNTING_MODE_TYPE { MODE_JOB_ACCOUNTING, MODE_LOCAL_ACCOUNTING }

    public class JOB_ACCOUNTING_SETTING_ENTRY
    {
        public JOB_ACCOUNTING_MODE_TYPE mode;
        [XmlIgnore] public bool modeSpecified;
    }
}

namespace telbelia_user_list
{
    /// <summary>On = restricted, Off = permitted.</summary>
    public enum PERMIT_PROHIBIT_TYPE { On, Off }
    public enum USER_TYPE { Powerful, Typical, General }
    /// <summary>On = network user, Off = local user.</summary>
    public enum AUTHENTICATION_INFORMATION_TYPE { On, Off }
    public enum ACCESS_LEVEL_TYPE { Administrator, GeneralUser, GeneralUserWithAdministrator }
    public enum DUPLEX_PERMIT_PROHIBIT_TYPE { Off, Two_sided_only }
    public enum COMBINE_PERMIT_PROHIBIT_TYPE { Off, Permit_2_in_1_and_4_in_1_only, Permit_4_in_1_only }
    public enum ECOPRINT_PERMIT_PROHIBIT_TYPE { Off, Ecoprint_only }
    public enum SHORTCUT_TYPE { short_cut_1, short_cut_2 }
    public enum SYSTEM_SETTING_TYPE { SYSTEM, USER }
    public enum DEFAULT_ADDRESS_BOOK_TYPE { Mechine, External }
    public enum DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE { Address_book1, Address_book2, Address_book3, Address_book4 }
    public enum SEND_DEFAULT_SCREEN_TYPE { Address_Book, Destination, External_Address_Book, One_touch_key }
    public enum DISPLAY_LANGUAGE_TYPE
    {
        Arabic, Bulgarian, Catalan, Croatian, Czech, Danish, Dutch, English, Estonian, Finnish, French, German, Greek, Hebrew,
        Hindi, Hungarian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, PortugueseBrazil, PortuguesePortugal,
        Romanian, Russian, SimplifiedChinese, Slovak, Slovene, Spanish, Swedish, Thai, TraditionalChinese, Turkish, Vietnamese, Welsh
    }
    public enum DEFAULT_SCREEN_TYPE
    {
        Accessibility_FAX, Accessibility_copy, Accessibility_send, Application, Application_extension, Browser, Copy, Custom_box,
        Document_box, FAX, FAX_box, FAX_memory_reception_box, FAX_polling_box, Home, Home_accessibility, Job_box,
        Printing_system, Program, Removable_memory, Send, Status
    }

    public class USER_INFORMATION_ENTRY
    {
        public int id;
        [XmlIgnore] public bool idSpecified;
        public string login_user_name;
        public string login_user_password;
        public string user_name;
        public string furigana;
        public string email_address;
        public string domain_name;
        public string account_code;
        public int account_id;
        public USER_TYPE user_type;
        [XmlIgnore] public bool user_typeSpecified;
        public AUTHENTICATION_INFORMATION_TYPE authentication_information;
        [XmlIgnore] public bool authentication_informationSpecified;
        public int group_id;
        [XmlIgnore] public bool group_idSpecified;
        public int ldap_full_name;
        [XmlIgnore] public bool ldap_full_nameSpecified;
        public ACCESS_LEVEL_TYPE access_level;
        [XmlIgnore] public bool access_levelSpecified;
        public JOB_AUTHORIZATION_ENTRY job_authorization;
        public POWER_USER_AUTHORITY_ENTRY power_user_authority;
        public IC_CARD_INFORMATION_ENTRY ic_card_information;
        public PERSONALIZE_ENTRY personalize;
    }

    public class JOB_AUTHORIZATION_ENTRY
    {
        public PERMIT_PROHIBIT_TYPE print_restriction_black_and_white;
        [XmlIgnore] public bool print_restriction_black_and_whiteSpecified;
        public PERMIT_PROHIBIT_TYPE print_restriction_full_color;
        [XmlIgnore] public bool print_restriction_full_colorSpecified;
        public PERMIT_PROHIBIT_TYPE copy_restriction_black_and_white;
        [XmlIgnore] public bool copy_restriction_black_and_whiteSpecified;
        public PERMIT_PROHIBIT_TYPE copy_restriction_single_color;
        [XmlIgnore] public bool copy_restriction_single_colorSpecified;
        public PERMIT_PROHIBIT_TYPE copy_restriction_full_color;
        [XmlIgnore] public bool copy_restriction_full_colorSpecified;
        public PERMIT_PROHIBIT_TYPE fax_send_restriction;
        [XmlIgnore] public bool fax_send_restrictionSpecified;
        public PERMIT_PROHIBIT_TYPE send_restriction;
        [XmlIgnore] public bool send_restrictionSpecified;
        public PERMIT_PROHIBIT_TYPE storing_restriction_in_box;
        [XmlIgnore] public bool storing_restriction_in_boxSpecified;
        public PERMIT_PROHIBIT_TYPE storing_restriction_in_memory;
        [XmlIgnore] public bool storing_restriction_in_memorySpecified;
        public DUPLEX_PERMIT_PROHIBIT_TYPE copy_print_duplex;
        [XmlIgnore] public bool copy_print_duplexSpecified;
        public COMBINE_PERMIT_PROHIBIT_TYPE copy_print_combine;
        [XmlIgnore] public bool copy_print_combineSpecified;
        public ECOPRINT_PERMIT_PROHIBIT_TYPE copy_print_ecoprint;
        [XmlIgnore] public bool copy_print_ecoprintSpecified;
    }

    public class POWER_USER_AUTHORITY_ENTRY
    {
        public PERMIT_PROHIBIT_TYPE power_user_authority_1;
        [XmlIgnore] public bool power_user_authority_1Specified;
        public PERMIT_PROHIBIT_TYPE power_user_authority_2;
        [XmlIgnore] public bool power_user_authority_2Specified;
        public PERMIT_PROHIBIT_TYPE power_user_authority_3;
        [XmlIgnore] public bool power_user_authority_3Specified;
        public PERMIT_PROHIBIT_TYPE power_user_authority_4;
        [XmlIgnore] public bool power_user_authority_4Specified;
        public PERMIT_PROHIBIT_TYPE power_user_authority_5;
        [XmlIgnore] public bool power_user_authority_5Specified;
        public PERMIT_PROHIBIT_TYPE power_user_authority_6;
        [XmlIgnore] public bool power_user_authority_6Specified;
    }

    public class IC_CARD_INFORMATION_ENTRY
    {
        public string unique_id;
    }

    public class SHORTCUT_INFORMATION_ENTRY
    {
        public SHORTCUT_TYPE shortcut_type;
    }

    public class PERSONALIZE_ENTRY
    {
        public SYSTEM_SETTING_TYPE default_language_setting;
        [XmlIgnore] public bool default_language_settingSpecified;
        public SYSTEM_SETTING_TYPE default_system_user_setting;
        [XmlIgnore] public bool default_system_user_settingSpecified;
        public DISPLAY_LANGUAGE_TYPE display_language;
        [XmlIgnore] public bool display_languageSpecified;
        public DEFAULT_SCREEN_TYPE default_screen;
        [XmlIgnore] public bool default_screenSpecified;
        public string default_screen_application;
        public SEND_DEFAULT_SCREEN_TYPE send_default_screen;
        [XmlIgnore] public bool send_default_screenSpecified;
        public SHORTCUT_INFORMATION_ENTRY shortcut_setting;
        public DEFAULT_ADDRESS_BOOK_TYPE default_address_book;
        [XmlIgnore] public bool default_address_bookSpecified;
        public DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE default_external_address_book;
        [XmlIgnore] public bool default_external_address_bookSpecified;
    }
}

namespace telbelia_authentication_authorization_setting
{
    /// <summary>The 40 icons of a simple login key (0-19 the old set, 20-39 the new one).</summary>
    public enum ICON_TYPE
    {
        ICON_0, ICON_1, ICON_2, ICON_3, ICON_4, ICON_5, ICON_6, ICON_7, ICON_8, ICON_9, ICON_10, ICON_11, ICON_12, ICON_13,
        ICON_14, ICON_15, ICON_16, ICON_17, ICON_18, ICON_19, ICON_20, ICON_21, ICON_22, ICON_23, ICON_24, ICON_25, ICON_26,
        ICON_27, ICON_28, ICON_29, ICON_30, ICON_31, ICON_32, ICON_33, ICON_34, ICON_35, ICON_36, ICON_37, ICON_38, ICON_39
    }
    public enum ON_OFF_TYPE { On, Off }
    public enum AUTHENTICATION_MODE_TYPE { Local, Network }

    public class SIMPLE_LOGIN_INFORMATION_ENTRY
    {
        public int id;
        [XmlIgnore] public bool idSpecified;
        public string name;
        public ICON_TYPE icon;
        [XmlIgnore] public bool iconSpecified;
        public AUTHENTICATION_MODE_TYPE authentication_mode;
        [XmlIgnore] public bool authentication_modeSpecified;
        public LOCAL_USER_SETTING_ENTRY local_user_setting;
        public NETWORK_USER_SIMPLE_LOGIN_SETTING_ENTRY network_user_setting;
        public ON_OFF_TYPE password_input_mode;
        [XmlIgnore] public bool password_input_modeSpecified;
    }

    public class LOCAL_USER_SETTING_ENTRY
    {
        public int id;
        [XmlIgnore] public bool idSpecified;
        public string login_user_name;
    }

    public class NETWORK_USER_SIMPLE_LOGIN_SETTING_ENTRY
    {
        public string login_id;
        public string domain_name;
        public string password;
    }
}

namespace telbelia_fax_setting
{
    public enum FAX_SETTING_ENTRY_TYPE
    {
        DT_TELBELIA_FAX_AIO_ALL, DT_TELBELIA_FAX_AIO_COMMON_SETTING, DT_TELBELIA_FAX_AIO_FAX_SETTING,
        DT_TELBELIA_FAX_AIO_COUNTRY_SETTING, DT_TELBELIA_FAX_AIO_RECEIVE_SETTING, DT_TELBELIA_FAX_AIO_AUTO_DRD_SETTING
    }
    public enum ON_OFF_TYPE { ON, OFF }
    public enum FAX_LINE_TYPE { TONE_DIAL, DIAL_10PPS, DIAL_20PPS }
    public enum RECEIVE_MODE_TYPE { NONE, FAX_TELL_AUTO_CHANGE, TAD, AUTO_RECEIVE, MANUAL_RECEIVE }
    public enum DRD_PATTERN_TYPE { NONE, PATTERN2, PATTERN3, PATTERN4 }

    public class FAX_SETTING_ENTRY
    {
        public COMMON_SETTING_ENTRY common_setting;
        public FAX_SETTING fax_setting;
        public FAX_COUNTRY_SETTING_ENTRY fax_country_setting;
    }

    public class COMMON_SETTING_ENTRY
    {
        public LOCAL_FAX_NAME_FOR_COMMUNICATION_ENTRY local_fax_name_for_communication;
        public LOCAL_FAX_NAME_ENTRY local_fax_name;
    }

    public class LOCAL_FAX_NAME_FOR_COMMUNICATION_ENTRY
    {
        public string port_1_local_fax_name_for_communication;
        public string port_2_local_fax_name_for_communication;
    }

    public class LOCAL_FAX_NAME_ENTRY
    {
        public string port_1_local_fax_name;
        public string port_2_local_fax_name;
    }

    public class FAX_SETTING
    {
        public LOCAL_PHONE_NUMBER_ENTRY local_phone_number;
        public FAX_LINE_ENTRY fax_line;
        public BELL_SETTING_ENTRY bell_setting;
        public int redial_frequency;
        [XmlIgnore] public bool redial_frequencySpecified;
        public DIAL_IN_ENTRY dial_in;
        public RECEIVE_MODE_TYPE receive_mode;
        [XmlIgnore] public bool receive_modeSpecified;
        public DRD_PATTERN_TYPE drd_pattern;
        [XmlIgnore] public bool drd_patternSpecified;
    }

    public class LOCAL_PHONE_NUMBER_ENTRY
    {
        public string port_1_phone_number;
        public string port_2_phone_number;
    }

    public class FAX_LINE_ENTRY
    {
        public FAX_LINE_TYPE port_1_line;
        [XmlIgnore] public bool port_1_lineSpecified;
        public FAX_LINE_TYPE port_2_line;
        [XmlIgnore] public bool port_2_lineSpecified;
    }

    public class BELL_SETTING_ENTRY
    {
        public int number_of_rings_normal;
        [XmlIgnore] public bool number_of_rings_normalSpecified;
        public int number_of_rings_tad;
        [XmlIgnore] public bool number_of_rings_tadSpecified;
        public int number_of_rings_fax_tel;
        [XmlIgnore] public bool number_of_rings_fax_telSpecified;
    }

    public class DIAL_IN_ENTRY
    {
        public ON_OFF_TYPE dial_in;
        [XmlIgnore] public bool dial_inSpecified;
        public string dial_in_number;
        public string dial_in_fax_number;
    }

    public class FAX_COUNTRY_SETTING_ENTRY
    {
        public string country_code;
    }
}

namespace kdc_authentication_authorization_setting
{
    public enum PERMIT_PROHIBIT_TYPE { Perimit, Prohibit }
    public enum DUPLEX_PERMIT_PROHIBIT_TYPE { No_Limitation, Only_Use_Duplex }
    public enum ECOPRINT_PERMIT_PROHIBIT_TYPE { No_Limitation, Only_Use_EcoPrint }
    public enum COMBINE_PERMIT_PROHIBIT_TYPE { No_Limitation, Only_Use_2_In_1_And_4_In_1, Only_Use_4_In_1 }
    public enum ON_OFF_TYPE { On, Off }
    public enum AUTHENTICATION_MODE_TYPE { Off, Local, Network }
    public enum NETWORK_AUTHENTICATION_SERVER_TYPE { Net_NTLM, Net_Kerberos, Account_Agency }
    public enum LDAP_ENCRYPTION_TYPE { Off, LDAPoverSSL, LDAPv3TLS }
    public enum LDAP_AUTHENTICATION_MODE_TYPE { Simple, SASL, SASLWithSign }
    public enum IC_CARD_LOGIN_METHOD_TYPE { OFF, USE_PASSWORD, USE_PIN }
    public enum AUTH_STATUS_AFTER_PRINTING_TYPE { KEEP_LOGIN, LOGOUT }
    /// <summary>ON = administrator group.</summary>
    public enum ACCESS_LEVEL_TYPE { ON, OFF }

    public class USER_AUTHENTICATION_SETTING_ENTRY
    {
        public PERMIT_PROHIBIT_TYPE permit_no_login_id_print;
        [XmlIgnore] public bool permit_no_login_id_printSpecified;
        public PERMIT_PROHIBIT_TYPE keybord_login;
        [XmlIgnore] public bool keybord_loginSpecified;
        public PERMIT_PROHIBIT_TYPE pin_login;
        [XmlIgnore] public bool pin_loginSpecified;
        public IC_CARD_LOGIN_METHOD_TYPE ic_card_login_method;
        [XmlIgnore] public bool ic_card_login_methodSpecified;
        public AUTHENTICATION_MODE_TYPE authentication_mode;
        [XmlIgnore] public bool authentication_modeSpecified;
        public ON_OFF_TYPE job_authorization_mode;
        [XmlIgnore] public bool job_authorization_modeSpecified;
        public NETWORK_AUTHENTICATION_SETTING_ENTRY network_authentication_setting;
        public DEFAULT_USER_AUTHORITY_SETTING_ENTRY default_user_authority_setting;
        public MY_JOB_BATCH_OUTPUT_SETTING_ENTRY my_job_batch_output_setting;
    }

    public class NETWORK_AUTHENTICATION_SETTING_ENTRY
    {
        public ON_OFF_TYPE authentication_server_mode;
        [XmlIgnore] public bool authentication_server_modeSpecified;
        public USER_INFORMATION_SETTING_ENTRY user_information_setting;
        [XmlElement("domain_name_list")]
        public DOMAIN_NAME_LIST_ENTRY[] domain_name_list;
        public int default_domain_id;
        [XmlIgnore] public bool default_domain_idSpecified;
        public string domain_name;
        public string host_name;
        public NETWORK_AUTHENTICATION_SERVER_TYPE server_type;
        [XmlIgnore] public bool server_typeSpecified;
        public int port_number;
        [XmlIgnore] public bool port_numberSpecified;
    }

    public class USER_INFORMATION_SETTING_ENTRY
    {
        public ON_OFF_TYPE user_registration_to_device;
        [XmlIgnore] public bool user_registration_to_deviceSpecified;
        public ON_OFF_TYPE overwriting;
        [XmlIgnore] public bool overwritingSpecified;
        public ON_OFF_TYPE expiration_setting;
        [XmlIgnore] public bool expiration_settingSpecified;
        public int expiration_time;
        [XmlIgnore] public bool expiration_timeSpecified;
    }

    public class DOMAIN_NAME_LIST_ENTRY
    {
        public string domain_name;
        public string primary_authentication_server;
        public string secondary_authentication_server;
    }

    public class DEFAULT_USER_AUTHORITY_SETTING_ENTRY
    {
        public JOB_AUTHORIZATION_ENTRY job_authorization_information;
    }

    public class JOB_AUTHORIZATION_ENTRY
    {
        public PERMIT_PROHIBIT_TYPE print_black_and_white;
        [XmlIgnore] public bool print_black_and_whiteSpecified;
        public PERMIT_PROHIBIT_TYPE print_full_color;
        [XmlIgnore] public bool print_full_colorSpecified;
        public PERMIT_PROHIBIT_TYPE copy_black_and_white;
        [XmlIgnore] public bool copy_black_and_whiteSpecified;
        public PERMIT_PROHIBIT_TYPE copy_full_color;
        [XmlIgnore] public bool copy_full_colorSpecified;
        public PERMIT_PROHIBIT_TYPE copy_single_color;
        [XmlIgnore] public bool copy_single_colorSpecified;
        public PERMIT_PROHIBIT_TYPE send;
        [XmlIgnore] public bool sendSpecified;
        public PERMIT_PROHIBIT_TYPE fax_send;
        [XmlIgnore] public bool fax_sendSpecified;
        public PERMIT_PROHIBIT_TYPE storing_in_box;
        [XmlIgnore] public bool storing_in_boxSpecified;
        public PERMIT_PROHIBIT_TYPE storing_in_memory;
        [XmlIgnore] public bool storing_in_memorySpecified;
        public DUPLEX_PERMIT_PROHIBIT_TYPE copy_print_duplex;
        [XmlIgnore] public bool copy_print_duplexSpecified;
        public ECOPRINT_PERMIT_PROHIBIT_TYPE copy_print_ecoprint;
        [XmlIgnore] public bool copy_print_ecoprintSpecified;
        public COMBINE_PERMIT_PROHIBIT_TYPE copy_print_combine;
        [XmlIgnore] public bool copy_print_combineSpecified;
    }

    public class MY_JOB_BATCH_OUTPUT_SETTING_ENTRY
    {
        public ON_OFF_TYPE mode;
        [XmlIgnore] public bool modeSpecified;
        public AUTH_STATUS_AFTER_PRINTING_TYPE auth_status_after_printing;
        [XmlIgnore] public bool auth_status_after_printingSpecified;
        public ON_OFF_TYPE omit_pin_and_copies;
        [XmlIgnore] public bool omit_pin_and_copiesSpecified;
    }

    public class SIMPLE_LOGIN_SETTING_ENTRY
    {
        public ON_OFF_TYPE simple_login_mode;
        [XmlIgnore] public bool simple_login_modeSpecified;
    }

    public class NETWORK_USER_PROPERTY_SETTING_ENTRY
    {
        public ON_OFF_TYPE obtain_network_user_property;
        [XmlIgnore] public bool obtain_network_user_propertySpecified;
        public LDAP_SETTING_ENTRY ldap_setting;
        public ACQUISITION_OF_USER_INFORMATION_ENTRY acquisition_of_user_information;
    }

    public class LDAP_SETTING_ENTRY
    {
        public string server_name;
        public int port_number;
        [XmlIgnore] public bool port_numberSpecified;
        public int search_timeout;
        [XmlIgnore] public bool search_timeoutSpecified;
        public LDAP_ENCRYPTION_TYPE encryption;
        [XmlIgnore] public bool encryptionSpecified;
        public LDAP_AUTHENTICATION_MODE_TYPE authentication_mode;
        [XmlIgnore] public bool authentication_modeSpecified;
    }

    public class ACQUISITION_OF_USER_INFORMATION_ENTRY
    {
        public string name1;
        public string name2;
        public string email;
    }

    public class GROUP_AUTHORIZATION_SETTING_ENTRY
    {
        public ON_OFF_TYPE group_authorization;
        [XmlIgnore] public bool group_authorizationSpecified;
    }

    public class EACH_FUNCTION_LOGIN_SETTING_ENTRY
    {
        public ON_OFF_TYPE mode;
        [XmlIgnore] public bool modeSpecified;
        public GUEST_USER_SETTING_ENTRY guest_user_setting;
        public GUEST_USER_SETTING_ENTRY guest2_user_setting;
    }

    public class GUEST_USER_SETTING_ENTRY
    {
        public string user_name;
        public string furigana;
        public string account_code;
        public JOB_AUTHORIZATION_ENTRY job_authorization;
    }

    public class GROUP_AUTHORIZATION_PROPERTY_ENTRY
    {
        public uint group_id;
        public string group_name;
        public ACCESS_LEVEL_TYPE access_level;
        [XmlIgnore] public bool access_levelSpecified;
        public JOB_AUTHORIZATION_ENTRY job_authorization;
    }
}
