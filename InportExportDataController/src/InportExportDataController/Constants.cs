/*
 * Gathers every fixed value the converter matches or writes: integer codes for models, data types,
 * file kinds and model families, text for CSV file names, binary file headers, ALPHARD2 file
 * names, and XML root, element and attribute names. Nothing here runs or holds state; the values
 * only line up across groups. A model ties together its MODEL_INFO code, CSV_FILENAME_MODEL text
 * and BIN_FILE_HEADER. A data type ties together its TYPE_INFO code, CSV_FILENAME_TYPE text and
 * XML_ELEMENT_NAME text. Because every member is a const, callers compile the values into their
 * own code, so changing one means rebuilding every assembly that uses it.
 */
using System;

namespace InportExportDataController
{
    /// <summary>
    /// A static class cannot be created or subclassed, so members are read as Constants.NAME. C#
    /// const values are copied into the calling assembly at build time, so an edited value reaches
    /// a caller only after that caller is rebuilt.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// ZIP_FILE and CSV_FILR are plain ints 1 and 2. Other groups here reuse the same numbers:
        /// MODEL_INFO_2GR, TYPE_INFO_PERSONAL_ADDRESS, FILE_TYPE_DEVICE_ADDRESS and
        /// MODEL_TYPE_OLDMODEL are all 1. The compiler cannot tell the groups apart, so a caller
        /// must pass the constant from the group the receiving code compares against.
        /// </summary>
        public const int ZIP_FILE = 1;
        public const int CSV_FILR = 2;
        public const int ZIP_HEADER_SIZE = 16;
        /// <summary>
        /// FILE_EXTENTION is the same "_S1" that ends the S1 ALPHARD2 names, for example "IEP_AC"
        /// plus "_S1" gives IEP_AC_S1. FILE_EXTENTION_XML already carries its leading dot, so it is
        /// appended with no extra separator.
        /// </summary>
        public const string FILE_EXTENTION = "_S1";
        public const string FILE_EXTENTION_XML = ".xml";
        /// <summary>
        /// The C# escape "\\" is a single backslash character. Concatenating a folder, FILE_CONECT
        /// and CONVERTER_INFO_FILE_NAME gives folder\ConverterInfo.xml, and a folder that already
        /// ends in a backslash would get two.
        /// </summary>
        public const string FILE_CONECT = "\\";
        public const string CONVERTER_INFO_FILE_NAME = "ConverterInfo.xml";
        /// <summary>
        /// There are two start strings and one end string shared by both. The \" escapes in
        /// FILE_PRESCRIBE_START put literal double quotes into the text, so it holds the quote
        /// characters themselves.
        /// </summary>
        public const string FILE_PRESCRIBE_START_FALCON3 = "!R!ETRG1;";
        public const string FILE_PRESCRIBE_START = "!R!KCFG\"ETRG\",1;";
        public const string FILE_PRESCRIBE_END = "WRED;EXIT;";
        // CSV保存用機種判定
        public const int MODEL_INFO_2GR = 1;
        /// <summary>
        /// The old-model codes run from 1 to 16 in declaration order, and MODEL_INFO_AFTER_ALPHARD2
        /// (17) stands for a family, not a single model. Each old code has a matching
        /// CSV_FILENAME_MODEL and BIN_FILE_HEADER. The names 2M9, 2MC, 2MD and 2LF have a CSV name
        /// and a header but no MODEL_INFO code of their own here.
        /// </summary>
        public const int MODEL_INFO_2H7 = 2;
        public const int MODEL_INFO_2H9 = 3;
        public const int MODEL_INFO_2KS = 4;
        public const int MODEL_INFO_2KA = 5;
        public const int MODEL_INFO_2KY = 6;
        public const int MODEL_INFO_2LW = 7;
        public const int MODEL_INFO_2LX = 8;
        public const int MODEL_INFO_2JN = 9;
        public const int MODEL_INFO_2KX = 10;
        public const int MODEL_INFO_2KW = 11;
        public const int MODEL_INFO_2K3 = 12;
        public const int MODEL_INFO_2KZ = 13;
        public const int MODEL_INFO_2M8 = 14;
        public const int MODEL_INFO_2LC = 15;
        public const int MODEL_INFO_2MN = 16;
        public const int MODEL_INFO_AFTER_ALPHARD2 = 17;
        // 機種名
        public const string CSV_FILENAME_MODEL_2GR = "2GR";
        /// <summary>
        /// Each CSV model name is the three-character code that also sits inside the binary header.
        /// For example, "2H7" appears in "02H7v103".
        /// </summary>
        public const string CSV_FILENAME_MODEL_2H7 = "2H7";
        public const string CSV_FILENAME_MODEL_2H9 = "2H9";
        public const string CSV_FILENAME_MODEL_2KS = "2KS";
        public const string CSV_FILENAME_MODEL_2KA = "2KA";
        public const string CSV_FILENAME_MODEL_2KY = "2KY";
        public const string CSV_FILENAME_MODEL_2LW = "2LW";
        public const string CSV_FILENAME_MODEL_2LX = "2LX";
        public const string CSV_FILENAME_MODEL_2JN = "2JN";
        public const string CSV_FILENAME_MODEL_2KX = "2KX";
        public const string CSV_FILENAME_MODEL_2KW = "2KW";
        public const string CSV_FILENAME_MODEL_2K3 = "2K3";
        public const string CSV_FILENAME_MODEL_2KZ = "2KZ";
        public const string CSV_FILENAME_MODEL_2M8 = "2M8";
        public const string CSV_FILENAME_MODEL_2M9 = "2M9";
        public const string CSV_FILENAME_MODEL_2MC = "2MC";
        public const string CSV_FILENAME_MODEL_2MD = "2MD";
        public const string CSV_FILENAME_MODEL_2LC = "2LC";
        public const string CSV_FILENAME_MODEL_2LF = "2LF";
        public const string CSV_FILENAME_MODEL_2MN = "2MN";
        // ファイル名
        public const string ALPHARD2_FILENAME_MODEL_IEP = "IEP";
        /// <summary>
        /// The ALPHARD2 names follow the pattern "IEP_", an area, then "_S" and an index. AC and AD
        /// run to S2, UA runs to S8, and OT and FAX have S1 only. The areas AC, AD, UA and OT are
        /// the CSV type names without their digit.
        /// </summary>
        public const string ALPHARD2_FILENAME_IEP_AC_S1 = "IEP_AC_S1";
        public const string ALPHARD2_FILENAME_IEP_AC_S2  = "IEP_AC_S2";
        public const string ALPHARD2_FILENAME_IEP_AD_S1  = "IEP_AD_S1";
        public const string ALPHARD2_FILENAME_IEP_AD_S2  = "IEP_AD_S2";
        public const string ALPHARD2_FILENAME_IEP_UA_S1  = "IEP_UA_S1";
        public const string ALPHARD2_FILENAME_IEP_UA_S2  = "IEP_UA_S2";
        public const string ALPHARD2_FILENAME_IEP_UA_S3  = "IEP_UA_S3";
        public const string ALPHARD2_FILENAME_IEP_UA_S4  = "IEP_UA_S4";
        public const string ALPHARD2_FILENAME_IEP_UA_S5  = "IEP_UA_S5";
        public const string ALPHARD2_FILENAME_IEP_UA_S6  = "IEP_UA_S6";
        public const string ALPHARD2_FILENAME_IEP_UA_S7  = "IEP_UA_S7";
        public const string ALPHARD2_FILENAME_IEP_UA_S8  = "IEP_UA_S8";
        public const string ALPHARD2_FILENAME_IEP_OT_S1  = "IEP_OT_S1";
        public const string ALPHARD2_FILENAME_IEP_FAX_S1 = "IEP_FAX_S1";

        // ヘッダー名
        public const string BIN_FILE_HEADER_2GR = "02GRv100";
        /// <summary>
        /// Every header is eight characters: "0", the three-character model code, "v" and three
        /// digits. 2GR is the only model at v100; all the others read v103. A new model added in
        /// the same form keeps the eight-character length.
        /// </summary>
        public const string BIN_FILE_HEADER_2H7 = "02H7v103";
        public const string BIN_FILE_HEADER_2H9 = "02H9v103";
        public const string BIN_FILE_HEADER_2JN = "02JNv103";
        public const string BIN_FILE_HEADER_2KS = "02KSv103";
        public const string BIN_FILE_HEADER_2KA = "02KAv103";
        public const string BIN_FILE_HEADER_2KY = "02KYv103";
        public const string BIN_FILE_HEADER_2LW = "02LWv103";
        public const string BIN_FILE_HEADER_2LX = "02LXv103";
        public const string BIN_FILE_HEADER_2KX = "02KXv103";
        public const string BIN_FILE_HEADER_2KW = "02KWv103";
        public const string BIN_FILE_HEADER_2K3 = "02K3v103";
        public const string BIN_FILE_HEADER_2KZ = "02KZv103";
        public const string BIN_FILE_HEADER_2M8 = "02M8v103";
        public const string BIN_FILE_HEADER_2M9 = "02M9v103";
        public const string BIN_FILE_HEADER_2MC = "02MCv103";
        public const string BIN_FILE_HEADER_2MD = "02MDv103";
        public const string BIN_FILE_HEADER_2LC = "02LCv103";
        public const string BIN_FILE_HEADER_2LF = "02LFv103";
        public const string BIN_FILE_HEADER_2MN = "02MNv103";
        // 種類情報
        public const int TYPE_INFO_PERSONAL_ADDRESS = 1;
        /// <summary>
        /// TYPE_INFO codes 1 to 12 follow the same order as the CSV_FILENAME_TYPE and
        /// XML_ELEMENT_NAME lists. For example, TYPE_INFO_ONETOUCH is 3 and pairs with "OT";
        /// TYPE_INFO_USER7_SIMPLE_LOGIN is 12 and pairs with "UA7".
        /// </summary>
        public const int TYPE_INFO_GROUP_ADDRESS = 2;
        public const int TYPE_INFO_ONETOUCH = 3;
        public const int TYPE_INFO_ACOUNT_LIST = 4;
        public const int TYPE_INFO_ACOUNT_SETTINGS = 5;
        public const int TYPE_INFO_USER1_LIST = 6;
        public const int TYPE_INFO_USER2_SETTINGS = 7;
        public const int TYPE_INFO_USER3_CARDINFO = 8;
        public const int TYPE_INFO_USER4_GROUP_AUTH = 9;
        public const int TYPE_INFO_USER5_DEVICE_AUTH = 10;
        public const int TYPE_INFO_USER6_DEVICE_AUTHSETTINGS = 11;
        public const int TYPE_INFO_USER7_SIMPLE_LOGIN = 12;
        // 種類別ヘッダー
        public const string CSV_FILENAME_TYPE_PERSONAL_ADDRESS = "AD1";
        /// <summary>
        /// Each CSV type name is the same string as the XML_ELEMENT_NAME of that type (AD1, AD2,
        /// OT, AC1, AC2, UA1 to UA7). A name taken from either side therefore matches the other
        /// with an ordinary string comparison.
        /// </summary>
        public const string CSV_FILENAME_TYPE_GROUP_ADDRESS = "AD2";
        public const string CSV_FILENAME_TYPE_ONETOUCH = "OT";
        public const string CSV_FILENAME_TYPE_ACOUNT_LIST = "AC1";
        public const string CSV_FILENAME_TYPE_ACOUNT_SETTINGS = "AC2";
        public const string CSV_FILENAME_TYPE_USER1_LIST = "UA1";
        public const string CSV_FILENAME_TYPE_USER2_SETTINGS = "UA2";
        public const string CSV_FILENAME_TYPE_USER3_CARDINFO = "UA3";
        public const string CSV_FILENAME_TYPE_USER4_GROUP_AUTH = "UA4";
        public const string CSV_FILENAME_TYPE_USER5_DEVICE_AUTH = "UA5";
        public const string CSV_FILENAME_TYPE_USER6_DEVICE_AUTHSETTINGS = "UA6";
        public const string CSV_FILENAME_TYPE_USER7_SIMPLE_LOGIN = "UA7";

        /// <summary>
        /// These are two family codes, 1 and 2. They relate to MODEL_INFO_AFTER_ALPHARD2 and the
        /// ALPHARD2 file names only through their names.
        /// </summary>
        public const int MODEL_TYPE_OLDMODEL = 1;
        public const int MODEL_TYPE_AFTER_ALPRAHD2 = 2;

        /// <summary>
        /// The account manager values are the strings "0" and "1", not ints, so they must be
        /// compared as text.
        /// </summary>
        public const string ACCOUNT_MANAGER_SEPALATE = "0";
        public const string ACCOUNT_MANAGER_ALL = "1";
        public const string NODE_NAME = "NodeName";
        public const string CSVHEADER = "CSVHeader";
        public const string INITVALUE = "InitialValue";
        public const string VALUE = "Value";
        /// <summary>
        /// VALUE2 differs from VALUE only in its first letter's case. XML names are case-sensitive,
        /// so "Value" and "value" select different elements or attributes and cannot stand in for
        /// each other.
        /// </summary>
        public const string VALUE2 = "value";
        public const string DEFAULT = "default";
        /// <summary>
        /// Each trailing comment names the CSV types whose data sits under that root. No root lists
        /// UA3.
        /// </summary>
        public const string XML_ROOT_ELEMENT_ADDRESS = "DeviceAddressBook_v5_2"; // DAB For AD1/AD2/OT
        public const string XML_ROOT_ELEMENT_USER_LIST = "DeviceUserList_v5_2_SimpleLogins"; // DUL For UA1
        public const string XML_ROOT_ELEMENT_DEVICE_AUTH = "DeviceAuthenticationSettings_v5_2"; // DAS For UA2/UA5/UA6/UA7
        public const string XML_ROOT_ELEMENT_DEVICE_NETWORK_GROUP = "PACGroups_v5_2"; // PG For UA4
        public const string XML_ROOT_ELEMENT_ACCOUNT_LIST = "DeviceAccountsList_v5_2"; // DAL For AC1
        /// <summary>
        /// This root alone uses a dot ("v5.2") where the others use "_v5_2". A dot is legal in an
        /// XML name, and lookups must use the exact text.
        /// </summary>
        public const string XML_ROOT_ELEMENT_ACCOUNT_SETTINGS = "AccountingDeviceValue_v5.2"; // ADV ForAC2
        public const string XML_ROOT_ELEMENT_DEVICE_FAX_SETTINGS = "DeviceFAXSettings_v5_2"; // DFS ForFAX
        /// <summary>
        /// XML_CHILD_ELEMENT_GROUP and XML_ELEMENT_TYPE_GROUP both hold "Group", so a string test
        /// cannot tell which of the two roles produced it.
        /// </summary>
        public const string XML_CHILD_ELEMENT_ITEM = "Item";
        public const string XML_CHILD_ELEMENT_GROUP = "Group";
        public const string XML_CHILD_ELEMENT_ACCOUNT = "AccountValue";
        public const string XML_ELEMENT_NAME_PERSONAL_ADDRESS = "AD1";
        public const string XML_ELEMENT_NAME_GROUP_ADDRESS = "AD2";
        public const string XML_ELEMENT_NAME_ONETOUCH = "OT";
        public const string XML_ELEMENT_NAME_ACOUNT_LIST = "AC1";
        public const string XML_ELEMENT_NAME_ACOUNT_SETTINGS = "AC2";
        public const string XML_ELEMENT_NAME_USER1_LIST = "UA1";
        public const string XML_ELEMENT_NAME_USER2_SETTINGS = "UA2";
        public const string XML_ELEMENT_NAME_USER3_CARDINFO = "UA3";
        public const string XML_ELEMENT_NAME_USER4_GROUP_AUTH = "UA4";
        public const string XML_ELEMENT_NAME_USER5_DEVICE_AUTH = "UA5";
        public const string XML_ELEMENT_NAME_USER6_DEVICE_AUTHSETTINGS = "UA6";
        public const string XML_ELEMENT_NAME_USER7_SIMPLE_LOGIN = "UA7";
        /// <summary>
        /// "Type" is the element name. The five constants after it are the values it can carry
        /// here: Contact, Group, OneTouchKey, User and SimpleLogin.
        /// </summary>
        public const string XML_ELEMENT_TYPE = "Type";
        public const string XML_ELEMENT_TYPE_CONTACT = "Contact";
        public const string XML_ELEMENT_TYPE_GROUP = "Group";
        public const string XML_ELEMENT_TYPE_ONETOUCH = "OneTouchKey";
        public const string XML_ELEMENT_TYPE_USER = "User";
        public const string XML_ELEMENT_TYPE_SIMPLE_LOGIN = "SimpleLogin";
        /// <summary>
        /// "UserPassword" is also SCHEMA_USERLIST_SIMPLELOGIN_USER_PASSWORD, and
        /// "SimpleLoginAuthenticationMode" is also
        /// SCHEMA_USERLIST_SIMPLELOGIN_SIMPLE_LOGIN_AUTH_MODE. Changing one constant of a pair
        /// leaves the other unchanged.
        /// </summary>
        public const string XML_ATTRIBUTE_USERLIST_PASSWORD = "UserPassword";
        public const string XML_ATTRIBUTE_USERLIST_SIMPLEMODE = "SimpleLoginAuthenticationMode";
        /// <summary>
        /// These names are lower-case snake_case, unlike the PascalCase schema names. Because
        /// matching is case-sensitive, they must be written exactly as given.
        /// </summary>
        public const string XML_ATTRIBUTE_SIMPLELOGIN_NLOGINUSENAME = "simple_login_name";
        public const string XML_ATTRIBUTE_SIMPLELOGIN_LOCAL_LOGINUSENAME = "simple_local_user_name";
        public const string XML_ATTRIBUTE_SIMPLELOGIN_LOGIN_PASSWORD = "simple_login_password";
        public const string XML_ATTRIBUTE_USER_AUTH = "user_authentication";
        public const string XML_ATTRIBUTE_USER_AUTH_TYPE = "authentication_type";
        public const string XML_ATTRIBUTE_USER_AUTH_DOMAIN_DEFAULT = "auth_server_domain_default";
        /// <summary>
        /// "DomainNameEntry" is also the value of SCHEMA_AUTHENTICATION_SETTINGS_DOMAIN_NAME_ENTRY.
        /// </summary>
        public const string XML_ATTRIBUTE_USER_AUTH_DOMAIN = "DomainNameEntry";
        public const string XML_ATTRIBUTE_USER_AUTH_ICCARD_LOGIN = "ic_card_login";
        public const string XML_ATTRIBUTE_ADDRESS_FAX_ENCRIPT_ID = "FaxEncryptBoxID";
        /// <summary>
        /// These are the group-address attributes. PAddressId sits beside Id, and DisplayNameKana
        /// pairs with DisplayName.
        /// </summary>
        public const string XML_ATTRIBUTE_GADDRESS_ID = "Id";
        public const string XML_ATTRIBUTE_GADDRESS_PADDRESS_ID = "PAddressId";
        public const string XML_ATTRIBUTE_GADDRESS_CATEGORY = "Category";
        public const string XML_ATTRIBUTE_GADDRESS_DISPLAYNAME = "DisplayName";
        public const string XML_ATTRIBUTE_GADDRESS_DISPLAYNAME_KANA = "DisplayNameKana";
        /// <summary>
        /// The six counter names follow Print or Copy, then Total, FullColor or SingleColor, then
        /// R. CopySinglecolorR has a lower-case "c", so it must be matched in that exact form.
        /// </summary>
        public const string XML_ATTRIBUTE_ACCOUNT_PRINT_TOTAL = "PrintTotalR";
        public const string XML_ATTRIBUTE_ACCOUNT_PRINT_FULLCOLOR = "PrintFullColorR";
        public const string XML_ATTRIBUTE_ACCOUNT_PRINT_SINGLECOLOR = "PrintSingleColorR";
        public const string XML_ATTRIBUTE_ACCOUNT_COPY_TOTAL = "CopyTotalR";
        public const string XML_ATTRIBUTE_ACCOUNT_COPY_FULLCOLOR = "CopyFullColorR";
        public const string XML_ATTRIBUTE_ACCOUNT_COPY_SINGLECOLOR = "CopySinglecolorR";
        public const string XML_ATTRIBUTE_ACCOUNTSETTING_MEDIA_SIZE = "MediaSize";
        public const string XML_ATTRIBUTE_ACCOUNTSETTING_MEDIA_TYPE = "MediaType";
        /// <summary>
        /// MEDIA_SIZE_NONE is the upper-case text "NONE", a value rather than an attribute name.
        /// </summary>
        public const string XML_ATTRIBUTE_ACCOUNTSETTING_MEDIA_SIZE_NONE = "NONE";
        // ヘッダー限定値用XML表示情報
        public const string XML_ATTRIBUTE_ACCOUNTSETTING_TOTAL_PRINTER_MAX = "total_printer_max";
        /// <summary>
        /// There are four max names and five numbered paper size names, paper_sum_total_1_size to
        /// paper_sum_total_5_size. A sixth slot would need a new constant.
        /// </summary>
        public const string XML_ATTRIBUTE_ACCOUNTSETTING_COLOR_PRINTER_MAX = "color_printer_max";
        public const string XML_ATTRIBUTE_ACCOUNTSETTING_TOTAL_ALLPRINTER_MAX = "total_allprint_max";
        public const string XML_ATTRIBUTE_ACCOUNTSETTING_COLOR_ALLPRINTER_MAX = "fullcolor_allprint_max";
        public const string XML_ATTRIBUTE_ACCOUNTSETTING_HEADER_MEDIA_SIZE1 = "paper_sum_total_1_size";
        public const string XML_ATTRIBUTE_ACCOUNTSETTING_HEADER_MEDIA_SIZE2 = "paper_sum_total_2_size";
        public const string XML_ATTRIBUTE_ACCOUNTSETTING_HEADER_MEDIA_SIZE3 = "paper_sum_total_3_size";
        public const string XML_ATTRIBUTE_ACCOUNTSETTING_HEADER_MEDIA_SIZE4 = "paper_sum_total_4_size";
        public const string XML_ATTRIBUTE_ACCOUNTSETTING_HEADER_MEDIA_SIZE5 = "paper_sum_total_5_size";
        // AuthenticationSettings
        public const string SCHEMA_AUTHENTICATION_SETTINGS_SERVERNAME = "ServerName";
        /// <summary>
        /// These are PascalCase names for authentication settings. Several are spelled differently
        /// from their member names, for example SERCHTIMEOUT holds "SearchTimeout" and
        /// LOGOUT_SETTINGS holds "AuthStatusAfterPrint".
        /// </summary>
        public const string SCHEMA_AUTHENTICATION_SETTINGS_DOMAINNAME = "DomainName";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_LDAP_SERVERNAME = "LDAPServerName";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_NAME1 = "Name1";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_NAME2 = "Name2";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_EMAIL = "EmailAddress";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_OBNETWORKPROP = "ObtainNetworkUserProperty";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PERMIT_UNKNOWNJOB = "PermitUnknownJob";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_SERCHTIMEOUT = "SearchTimeout";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_LDAP_PORT_NUMBER = "LDAPPortNumber";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_LDAP_ENCRIPTION = "LDAPEncryption";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_SERVER_TYPE = "ServerType";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_AUTHENTICATION_TYPE = "AuthenticationType";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_LDAP_AUTHENTICATION_TYPE = "LDAPAuthenticationType";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_USER_INFO = "UserInfo";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_KEYBORD_LOGIN = "KeyboardLogin";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PIN_LOGIN = "PinLogin";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PASSWORD_LOGIN = "PasswordLogin";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PORT_NUMBER = "PortNumber";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_LOCAL_AUTH = "LocalAuthorization";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_AUTH_SERVER_MODE = "AuthenticationServerMode";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_JOB_BATCH_OUTPUT = "MyJobBatchOutput";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_LOGOUT_SETTINGS = "AuthStatusAfterPrint";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_OMIT_PIN_AND_COPIES = "PinAndNumberOfPrints";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_SIMPLE_LOGIN = "SimpleLogin";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FUNCTION_LOGIN = "FunctionLogin";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_LOCAL_JOB_PERMITTION = "LocalJobPermission";
        /// <summary>
        /// The FL_ group has default user name, kana, account code and several print, copy, fax and
        /// send restrictions.
        /// </summary>
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL_DEFAULT_USER_NAME = "FL_DefaultUserName";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL_DEFAULT_USER_NAME_KANA = "FL_DefaultUserNameFurigana";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL_ACCOUNT_CODE = "FL_AccountCode";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL_PRINT_REST = "FL_PrintRestriction";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL_PRINT_REST_COLOR = "FL_PrintRestrictionColor";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL_COPY_REST = "FL_CopyRestriction";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL_COPY_REST_COLOR = "FL_CopyRestrictionColor";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL_COPY_REST_FULLCOLOR = "FL_CopyRestrictionFullColor";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL_FAX_REST = "FL_FaxTxRestriction";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL_SEND_REST = "FL_SendRestriction";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL_SEND_REST_INBOX = "FL_SendRestrictionInBox";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL_SEND_REST_INMEMORY = "FL_SendRestrictionInMemory";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_DOMAIN_NAME_ENTRY = "DomainNameEntry";
        /// <summary>
        /// The FL2_ group repeats only the first five FL_ fields (name, kana, account code, print
        /// restriction, colour print restriction) with an FL2_ prefix.
        /// </summary>
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL2_DEFAULT_USER_NAME = "FL2_DefaultUserName";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL2_DEFAULT_USER_NAME_KANA = "FL2_DefaultUserNameFurigana";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL2_ACCOUNT_CODE = "FL2_AccountCode";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL2_PRINT_REST = "FL2_PrintRestriction";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_FL2_PRINT_REST_COLOR = "FL2_PrintRestrictionColor";
        /// <summary>
        /// The member names from here on keep the mixed case of their values instead of upper-case
        /// words.
        /// </summary>
        public const string SCHEMA_AUTHENTICATION_SETTINGS_RegisterLoginNetworkUser = "RegisterLoginNetworkUser";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_DeleteOldNetworkUser = "DeleteOldNetworkUser";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_NetworkUserValidityPeriod = "NetworkUserValidityPeriod";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_AllowExpirationSetting = "AllowExpirationSetting";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PermitPrintBlankAndWhite = "PermitPrintBlankAndWhite";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PermitPrintFullColor = "PermitPrintFullColor";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PermitCopyBlankAndWhite = "PermitCopyBlankAndWhite";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PermitCopySingleColor = "PermitCopySingleColor";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PermitCopyFullColor = "PermitCopyFullColor";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PermitSend = "PermitSend";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PermitFaxSend = "PermitFaxSend";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PermitStoringInBox = "PermitStoringInBox";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PermitStoringInMemory = "PermitStoringInMemory";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PermitCopyPrintDuplex = "PermitCopyPrintDuplex";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PermitCopyPrintCombine = "PermitCopyPrintCombine";
        public const string SCHEMA_AUTHENTICATION_SETTINGS_PermitCopyPrintEcoPrint = "PermitCopyPrintEcoPrint";
        // UserListSimpleLogin
        public const string SCHEMA_USERLIST_SIMPLELOGIN_TYPE = "Type";
        /// <summary>
        /// These are user list element names. Most start with "User", while the PowerUser names and
        /// the SimpleLogin names further down do not.
        /// </summary>
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_ACCOUNT_CODE = "UserAccountCode";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_ACCOUNT_ID = "UserAccountID";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_AUTHORITY = "UserAuthority";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_EMAIL = "UserEmail";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_LOGIN = "UserLogin";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_NAME = "UserName";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_NAME_KANA = "UserNameKana";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_AUTH_TYPE = "UserAuthType";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_DOMAIN_NAME = "UserDomainName";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_GROUP_ID = "UserGroupID";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_LDAP_ENABLED = "IsLDAPEnabled";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_PASSWORD = "UserPassword";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_LANGUAGE = "UserLanguage";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_DEFAULT_OPERATION = "UserDefaultOperation";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_DEFAULT_SEND_OPERATION = "UserDefaultSendOperation";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_DEFAULT_LANGUAGE_SETTING = "UserDefaultLanguageSetting";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_DEFAULT_SYSTEM_USER_SETTING = "UserDefaultSystemUserSetting";
        /// <summary>
        /// "UserIdCardInformation" is also SCHEMA_USERLIST_IDINFOMATION_CARD_IDM, so the two names
        /// share one string.
        /// </summary>
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_IDCARD_INFO = "UserIdCardInformation";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RPRINT_BLACK_WHITE = "UserRPrintBlackAndWhite";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RPRINT_FULL_COLOR = "UserRPrintFullColor";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RCOPY_BLACK_WHITE = "UserRCopyBlackAndWhite";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RCOPY_SINGLE_COLOR = "UserRCopySingleColor";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RCOPY_FULL_COLOR = "UserRCopyFullColor";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RFAX = "UserRFaxTX";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RSEND = "UserRSend";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RBOX = "UserRStoringInBox";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RMEMORY = "UserRStoringInMemory";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RPOWERUSERPAPERSETTING = "PowerUserPaperSetting";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RPOWERUSERADDRESSBOOK = "PowerUserAddressBook";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RPOWERUSERAUTHJOBACCDOCBOX = "PowerUserAuthJobAccDocBox";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RPOWERUSERNETWORKSETTING = "PowerUserNetworkSetting";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RPOWERUSERBASICSETTING = "PowerUserBasicSetting";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_RPOWERUSERADVANCESETTING = "PowerUserAdvanceSetting";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_USER_SHORTCUT = "UserShortCut";
        /// <summary>
        /// The card data comes as a card type followed by length and value pairs: ID number length,
        /// company code length with company code, and employee code length with employee code.
        /// </summary>
        public const string SCHEMA_USERLIST_IDINFOMATION_CARD_TYPE = "UserCardType";
        public const string SCHEMA_USERLIST_IDINFOMATION_CARD_ID_LENGTH = "UserIdNumberLength";
        public const string SCHEMA_USERLIST_IDINFOMATION_CARD_IDM = "UserIdCardInformation";
        public const string SCHEMA_USERLIST_IDINFOMATION_CARD_COMPANY_CODE_LENGTH = "UserCompanyCodeLength";
        public const string SCHEMA_USERLIST_IDINFOMATION_CARD_TYPE_CAMPANY_CODE = "UserCompanyCode";
        public const string SCHEMA_USERLIST_IDINFOMATION_CARD_TYPE_EMPLOYEE_CODE_LENGTH = "UserEmployeeCodeLength";
        public const string SCHEMA_USERLIST_IDINFOMATION_CARD_TYPE_EMPLOYEE_CODE = "UserEmployeeCode";
        /// <summary>
        /// The SimpleLogin names describe one simple login entry: its number, icon, name,
        /// authentication mode, login user name and password, password login and domain name.
        /// </summary>
        public const string SCHEMA_USERLIST_SIMPLELOGIN_SIMPLE_LOGIN_NUMBER = "SimpleLoginNumber";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_SIMPLE_LOGIN_ICON = "SimpleLoginIcon";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_SIMPLE_LOGIN_NAME = "SimpleLoginName";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_SIMPLE_LOGIN_AUTH_MODE = "SimpleLoginAuthenticationMode";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_SIMPLE_LOGIN_LOGIN_USERNAME = "SimpleLoginLoginUserName";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_SIMPLE_LOGIN_LOGIN_PASSWORD = "SimpleLoginLoginPassword";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_SIMPLE_LOGIN_PASSWORD_LOGIN = "SimpleLoginPasswordLogin";
        public const string SCHEMA_USERLIST_SIMPLELOGIN_SIMPLE_LOGIN_DOMAIN_NAME = "SimpleLoginDomainName";

        /// XML
        public const int XML_FILE_TYPE_DEVICE_ADDRESS = 1;
        /// <summary>
        /// XML_FILE_TYPE codes 1 to 7 follow the root element order (address, user list, network
        /// group, authentication, account list, account settings, fax). For example,
        /// XML_FILE_TYPE_DEVICE_ACOUNTLIST is 5 and goes with DeviceAccountsList_v5_2.
        /// </summary>
        public const int XML_FILE_TYPE_DEVICE_USERLIST = 2;
        public const int XML_FILE_TYPE_DEVICE_NETWOEK_GROUP = 3;
        public const int XML_FILE_TYPE_DEVICE_AUTH = 4;
        public const int XML_FILE_TYPE_DEVICE_ACOUNTLIST = 5;
        public const int XML_FILE_TYPE_DEVICE_ACOUNTSETTINGS = 6;
        public const int XML_FILE_TYPE_DEVICE_FAXSETTINGS = 7;
        /// CSV
        public const int FILE_TYPE_DEVICE_ADDRESS = 1;
        /// <summary>
        /// The FILE_TYPE codes carry the same numbers and suffixes as XML_FILE_TYPE, so
        /// FILE_TYPE_DEVICE_AUTH and XML_FILE_TYPE_DEVICE_AUTH are both 4 and compare equal as
        /// ints.
        /// </summary>
        public const int FILE_TYPE_DEVICE_USERLIST = 2;
        public const int FILE_TYPE_DEVICE_NETWOEK_GROUP = 3;
        public const int FILE_TYPE_DEVICE_AUTH = 4;
        public const int FILE_TYPE_DEVICE_ACOUNTLIST = 5;
        public const int FILE_TYPE_DEVICE_ACOUNTSETTINGS = 6;
        public const int FILE_TYPE_DEVICE_FAXSETTINGS = 7;
    }
}
