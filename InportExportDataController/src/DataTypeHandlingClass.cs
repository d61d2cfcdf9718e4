using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

#region Enumaration

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum boolValue
{
    True,
    False
};

[Serializable]
[GeneratedCode("xsd", "2.0.50727.42")]
public enum AddressBookItemType
{
    Contact,
    Group,
    OneTouchKey
};

[Serializable]
[GeneratedCode("xsd", "2.0.50727.42")]
public enum AddressTypeType
{
    SMB,
    FTP,
    EMAIL,
    FAX,
    IFAX,
    GROUP
};

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum DeviceUserListItemType
{
    User,
    SimpleLogin
};

[Serializable]
[GeneratedCode("xsd", "2.0.50727.42")]
[XmlType(AnonymousType = true)]
public enum MediaSizeTypeValue
{
    NONE,
    A3,
    A4,
    A5,
    B4,
    B5,
    LEDGER,
    LETTER,
    LEGAL,
    STATEMENT,
    FOLIO,
    Unknown
};

[Serializable]
[GeneratedCode("xsd", "2.0.50727.42")]
[XmlType(AnonymousType = true)]
public enum MediaTypeTypeValue
{
    ALL,
    PLAIN,
    TRANSPARENCY,
    PREPRINTED,
    LABELS,
    BOND,
    RECYCLE,
    VELLUM,
    ROUGH,
    LETTERHEAD,
    COLOR,
    PREPUNCHED,
    ENVELOPE,
    CARDSTOCK,
    COATED,
    INDEX_TAB_DIVIDERS,
    _2ND_SIDE,
    THICK,
    HIGH_QUALITY,
    CUSTOM1,
    CUSTOM2,
    CUSTOM3,
    CUSTOM4,
    CUSTOM5,
    CUSTOM6,
    CUSTOM7,
    CUSTOM8,
    Unknown
};

[Serializable]
[GeneratedCode("xsd", "2.0.50727.42")]
[XmlType(AnonymousType = true)]
public enum BalancePatternTypeValue
{
    [XmlEnum("-1")]
    Item1,
    [XmlEnum("1")]
    Item11,
    [XmlEnum("2")]
    Item2
};

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(AnonymousType = true)]
public enum DialingModePortType
{
    DTMF,
    PPS_10,
    PPS_20
};

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(AnonymousType = true)]
public enum RxSettingsType
{
    AUTO_NORMAL,
    AUTO_FAX_TEL,
    AUTO_DRD,
    MANUAL,
    AUTO_TAD
};

[Serializable]
[GeneratedCode("xsd", "2.0.50727.42")]
public enum IFaxSendModeTypeType
{
    IFAX,
    DIRECT_SMTP
};

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum CopyRestrictionEcoPrint
{
    [XmlEnum("")]
    Item,
    Off,
    [XmlEnum("Permit EcoPrint only")]
    PermitEcoPrintonly
};

[Serializable]
[GeneratedCode("xsd", "2.0.50727.42")]
public enum FaxOnOffType
{
    On,
    Off
};

[Serializable]
[GeneratedCode("xsd", "2.0.50727.42")]
public enum FaxCommSpeedType
{
    BPS_33600,
    BPS_14400,
    BPS_9600
};

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum DefaultAddressBookType
{
   [XmlEnum("")]
   Item,
   [XmlEnum("Machine address book")]
   Machineaddressbook,
   [XmlEnum("External address book 1")]
   Externaladdressbook1,
   [XmlEnum("External address book 2")]
   Externaladdressbook2,
   [XmlEnum("External address book 3")]
   Externaladdressbook3,
   [XmlEnum("External address book 4")]
   Externaladdressbook4
}

[Serializable]
[GeneratedCode("xsd", "2.0.50727.42")]
public enum SolrivikFAXModeType
{
    Unknown,
    Simple,
    Full
};

[Serializable]
[GeneratedCode("xsd", "2.0.50727.42")]
public enum SolrivikFAXFileTypeType
{
    Unknown,
    TIFF_MMR,
    TIFF_MR,
    TIFF_MH,
    TIFF_JBIG
};

[Serializable]
[GeneratedCode("xsd", "2.0.50727.42")]
public enum PACBool
{
    True,
    False
};

[Serializable]
[GeneratedCode("xsd", "2.0.50727.42")]
public enum PACPrintCombinationRestriction
{
    Off,
    Permit_2_1_and_4_1_only,
    Permit_4_1_only
};

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum LocalLanguage
{
    [XmlEnum("")]
    Item,
    English,
    Russian,
    Dutch,
    French,
    Spanish,
    Hungarian,
    Italian,
    Danish,
    Swedish,
    Norwegian,
    German,
    [XmlEnum("Portuguese(Brazil)")]
    PortugueseBrazil,
    Japanese,
    Romanian,
    Thai,
    Greek,
    Polish,
    Turkish,
    Hindi,
    [XmlEnum("Portuguese(Portugal)")]
    PortuguesePortugal,
    Finnish,
    Lithuanian,
    Czech,
    Korean,
    [XmlEnum("Simplified Chinese")]
    SimplifiedChinese,
    [XmlEnum("Traditional Chinese")]
    TraditionalChinese,
    Arabic,
    Hebrew,
    Catalan,
    Vietnamese,
    Croatian,
    Slovene,
    Bulgarian,
    Slovak,
    Latvian,
    Estonian,
    Welsh
};

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum LocalOperation
{
    [XmlEnum("")]
    Item,
    Status,
    Copy,
    Send,
    [XmlEnum("Document box")]
    Documentbox,
    Program,
    [XmlEnum("Accessibility copy")]
    Accessibilitycopy,
    [XmlEnum("Accessibility send")]
    Accessibilitysend,
    Application,
    [XmlEnum("Application Extend")]
    ApplicationExtend,
    [XmlEnum("Internet browser")]
    Internetbrowser,
    FAX,
    [XmlEnum("Program/Favorites")]
    ProgramFavorites,
    [XmlEnum("Favorites/Application")]
    FavoritesApplication,
    Home,
    [XmlEnum("Accessibility FAX")]
    AccessibilityFAX,
    [XmlEnum("Home (Accessibility)")]
    HomeAccessibility,
    [XmlEnum("Custom box")]
    Custombox,
    [XmlEnum("Job box")]
    Jobbox,
    [XmlEnum("USB drive")]
    Removablememory,
    [XmlEnum("FAX box")]
    FAXbox,
    [XmlEnum("Printing system")]
    Printingsystem,
    [XmlEnum("Home(Accessibility)")]
    HomeAccessibility1,
    [XmlEnum("FAX polling box")]
    FAXpollingbox,
    [XmlEnum("Fax memory RX box")]
    FAXmemoryRXbox
};

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum LocalBool
{
    True,
    False
};

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum LocalSendOperation
{
    [XmlEnum("")]
    Item,
    Destination,
    [XmlEnum("Address Book")]
    AddressBook,
    [XmlEnum("Ext Address Book")]
    ExtAddressBook,
    [XmlEnum("One Touch Key")]
    OneTouchKey
};

public enum AUTHENTICATION_TYPE
{
    Local,
    Network
};

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum CopyRestrictionCombine
{
    [XmlEnum("")]
    Item,
    Off,
    [XmlEnum("Permit 2 in 1 and 4 in 1 only")]
    Permit2in1and4in1only,
    [XmlEnum("Permit 4 in 1 only")]
    Permit4in1only
};

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum CopyRestrictionDuplex
{
    [XmlEnum("")]
    Item,
    Off,
    [XmlEnum("Permit 2-sided only")]
    Permit2sidedonly
};

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum ldapAuthenticationTypeValue
{
    Simple,
    SASL,
    SASLWithSign
};

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum SimpleLoginAuthenticationModeType
{
    Local,
    Network
}

public enum SYSTEM_SETTING_TYPE
{
    SYSTEM,
    USER
}

#endregion
