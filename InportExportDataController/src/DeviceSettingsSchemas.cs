/*
 * The editor's XML documents that part 012 writes and reads and that the first commit lacks, as plain
 * XML-serializable classes: a value is an element <Name value="..."/>; the groups of the network group document
 * and the domain names are elements whose values are attributes.
 */
using System.Xml.Serialization;

/// <summary>
/// Serialized as &lt;Name value="..."/&gt;, where the element name comes from the field that holds
/// it. A null field is left out of the output.
/// </summary>
public class stringValue
{
    [XmlAttribute] public string value;
}

/// <summary>A number kept as text (some settings keep names in it).</summary>
public class IntegerProperty
{
    /// <summary>
    /// Kept as a string, so non-numeric text such as a name round-trips unchanged; nothing here
    /// parses it.
    /// </summary>
    [XmlAttribute] public string value;
}

public class nonNegativeIntegerValue
{
    /// <summary>
    /// Also a plain string; nothing in this class checks that the text is a non-negative number.
    /// </summary>
    [XmlAttribute] public string value;
}

public class boolValueComplex
{
    /// <summary>
    /// The enum attribute is written only when valueSpecified is true, and XmlSerializer sets the
    /// flag when reading finds the attribute. A value set without setting the flag is silently
    /// dropped on writing.
    /// </summary>
    [XmlAttribute] public boolValue value;
    [XmlIgnore] public bool valueSpecified;
}

public class ldapAuthenticationTypeValueComplex
{
    /// <summary>
    /// Follows the same rule: the attribute is written only while valueSpecified is true.
    /// </summary>
    [XmlAttribute] public ldapAuthenticationTypeValue value;
    [XmlIgnore] public bool valueSpecified;
}

/// <summary>One domain of the network authentication: its name (value), position and servers.</summary>
public class domainNameEntryValue
{
    [XmlAttribute] public string value;
    /// <summary>
    /// The index and both server names are written exactly as given; no numeric check is made on
    /// index.
    /// </summary>
    [XmlAttribute] public string index;
    [XmlAttribute] public string authServer1;
    [XmlAttribute] public string authServer2;
    /// <summary>
    /// The @ escapes the C# keyword, so the attribute is named "default". It is written only when
    /// defaultSpecified is true.
    /// </summary>
    [XmlAttribute] public boolValue @default;
    [XmlIgnore] public bool defaultSpecified;
}

/// <summary>The item of the unused DeviceUserList_v5_2 document.</summary>
public class UserValue
{
}

/// <summary>
/// Each of these six wraps one string value attribute, the same shape as stringValue but as
/// separate types.
/// </summary>
public class AccountModeType { [XmlAttribute] public string value; }
public class AccountModeMainType { [XmlAttribute] public string value; }
public class ManagementTypeType { [XmlAttribute] public string value; }
public class ErrorReportType { [XmlAttribute] public string value; }
public class ErrorCancelType { [XmlAttribute] public string value; }
public class PrintPermittionType { [XmlAttribute] public string value; }

public class BalancePatternType
{
    /// <summary>
    /// The enum attributes of these three types follow the Specified-flag rule of boolValueComplex.
    /// </summary>
    [XmlAttribute] public BalancePatternTypeValue value;
    [XmlIgnore] public bool valueSpecified;
}

public class MediaSizeType
{
    [XmlAttribute] public MediaSizeTypeValue value;
    [XmlIgnore] public bool valueSpecified;
}

public class MediaTypeType
{
    [XmlAttribute] public MediaTypeTypeValue value;
    [XmlIgnore] public bool valueSpecified;
}

/// <summary>The device's job accounting settings (as part 011 writes them).</summary>
[XmlRoot("AccountingDeviceValue_v5.2")]
public class AccountingDeviceValue_v52
{
    /// <summary>
    /// Fields become child elements named after the fields and are written in declaration order; a
    /// null field produces no element.
    /// </summary>
    public AccountModeType AccountMode;
    public AccountModeMainType AccountModeMain;
    public ManagementTypeType ManagementType;
    public ErrorReportType ErrorReport;
    public ErrorCancelType ErrorCancel;
    public PrintPermittionType PrintPermittion;
    public BalancePatternType BalancePattern;
    public IntegerProperty PrintTotalLimit;
    public IntegerProperty PrintFullColorLimit;
    public IntegerProperty PrintSingleColorLimit;
    public IntegerProperty PrintBlackWhiteLimit;
    public IntegerProperty CopyTotalLimit;
    public IntegerProperty CopyFullColorLimit;
    public IntegerProperty CopySingleColorLimit;
    public IntegerProperty FaxReceiveLimit;
    public IntegerProperty ScanOtherLimit;
    /// <summary>
    /// The wrapper and its items share one name, giving &lt;MediaSize&gt;&lt;MediaSize
    /// value="..."/&gt;&lt;/MediaSize&gt;. A null array writes no wrapper, while an empty array
    /// writes an empty one.
    /// </summary>
    [XmlArray("MediaSize"), XmlArrayItem("MediaSize")] public MediaSizeType[] MediaSize;
    [XmlArray("MediaType"), XmlArrayItem("MediaType")] public MediaTypeType[] MediaType;
}

/// <summary>The device's authentication settings, with its list of domain names.</summary>
[XmlRoot("DeviceAuthenticationSettings_v5_2")]
public class AuthenticationSettingsType_DomainNamesList
{
    /// <summary>
    /// Element names come from the field names, so renaming a field changes the XML it reads and
    /// writes.
    /// </summary>
    public stringValue PermitUnknownJob;
    public boolValueComplex KeyboardLogin;
    public boolValueComplex PinLogin;
    public stringValue PasswordLogin;
    public stringValue AuthenticationType;
    public boolValueComplex LocalAuthorization;
    public boolValueComplex AuthenticationServerMode;
    public boolValueComplex RegisterLoginNetworkUser;
    public boolValueComplex DeleteOldNetworkUser;
    public boolValueComplex AllowExpirationSetting;
    public nonNegativeIntegerValue NetworkUserValidityPeriod;
    /// <summary>
    /// Unlike MediaSize, the entries appear as repeated DomainNameEntry elements directly in the
    /// root, with no wrapper element.
    /// </summary>
    [XmlElement("DomainNameEntry")] public domainNameEntryValue[] DomainNameEntry;
    public stringValue DomainName;
    public stringValue ServerName;
    public stringValue ServerType;
    public nonNegativeIntegerValue PortNumber;
    public boolValueComplex PermitPrintBlankAndWhite;
    public boolValueComplex PermitPrintFullColor;
    public boolValueComplex PermitCopyBlankAndWhite;
    public boolValueComplex PermitCopyFullColor;
    public boolValueComplex PermitCopySingleColor;
    public boolValueComplex PermitSend;
    public boolValueComplex PermitFaxSend;
    public boolValueComplex PermitStoringInBox;
    public boolValueComplex PermitStoringInMemory;
    public stringValue PermitCopyPrintDuplex;
    public stringValue PermitCopyPrintEcoPrint;
    public IntegerProperty PermitCopyPrintCombine;
    public boolValueComplex MyJobBatchOutput;
    public stringValue AuthStatusAfterPrint;
    public boolValueComplex PinAndNumberOfPrints;
    public boolValueComplex SimpleLogin;
    public stringValue ObtainNetworkUserProperty;
    public stringValue LDAPServerName;
    public nonNegativeIntegerValue LDAPPortNumber;
    public nonNegativeIntegerValue SearchTimeout;
    public stringValue LDAPEncryption;
    public ldapAuthenticationTypeValueComplex LDAPAuthenticationType;
    public stringValue Name1;
    public stringValue Name2;
    public stringValue EmailAddress;
    public boolValueComplex LocalJobPermission;
    public boolValueComplex FunctionLogin;
    public stringValue FL_DefaultUserName;
    public stringValue FL_DefaultUserNameFurigana;
    public stringValue FL_AccountCode;
    public boolValueComplex FL_CopyRestriction;
    public boolValueComplex FL_CopyRestrictionColor;
    public boolValueComplex FL_CopyRestrictionFullColor;
    public boolValueComplex FL_PrintRestriction;
    public boolValueComplex FL_PrintRestrictionColor;
    public boolValueComplex FL_RestrictionDuplex;
    public boolValueComplex FL_RestrictionEcoPrint;
    public IntegerProperty FL_RestrictionCombine;
    public boolValueComplex FL_FaxTxRestriction;
    public boolValueComplex FL_SendRestriction;
    public boolValueComplex FL_SendRestrictionInBox;
    public boolValueComplex FL_SendRestrictionInMemory;
    public stringValue FL2_DefaultUserName;
    public stringValue FL2_DefaultUserNameFurigana;
    public stringValue FL2_AccountCode;
    public boolValueComplex FL2_PrintRestriction;
    public boolValueComplex FL2_PrintRestrictionColor;
}

/// <summary>The groups of the device's group authorization.</summary>
public class PACGroups_v5_2
{
    /// <summary>
    /// With no XmlRoot attribute, the root element is named after the class. Each group is a Group
    /// element directly under it.
    /// </summary>
    [XmlElement("Group")] public PACGroup[] Group;
}

/// <summary>One group: its id ("0" the other group), name and what its members may do.</summary>
public class PACGroup
{
    [XmlAttribute] public string id;
    [XmlAttribute] public string name;
    /// <summary>
    /// Every PACBool attribute is paired with a Specified flag; a flag left false means the
    /// attribute is not written.
    /// </summary>
    [XmlAttribute] public PACBool isOther;
    [XmlIgnore] public bool isOtherSpecified;
    [XmlAttribute] public PACBool isAdministrator;
    [XmlIgnore] public bool isAdministratorSpecified;
    [XmlAttribute] public PACBool printBlackAndWhite;
    [XmlIgnore] public bool printBlackAndWhiteSpecified;
    [XmlAttribute] public PACBool printFullColor;
    [XmlIgnore] public bool printFullColorSpecified;
    [XmlAttribute] public PACBool copyBlackAndWhite;
    [XmlIgnore] public bool copyBlackAndWhiteSpecified;
    [XmlAttribute] public PACBool copySingleColor;
    [XmlIgnore] public bool copySingleColorSpecified;
    [XmlAttribute] public PACBool copyFullColor;
    [XmlIgnore] public bool copyFullColorSpecified;
    [XmlAttribute] public PACBool send;
    [XmlIgnore] public bool sendSpecified;
    [XmlAttribute] public PACBool faxTX;
    [XmlIgnore] public bool faxTXSpecified;
    [XmlAttribute] public PACBool storeInBox;
    [XmlIgnore] public bool storeInBoxSpecified;
    [XmlAttribute] public PACBool storingInMemory;
    [XmlIgnore] public bool storingInMemorySpecified;
    [XmlAttribute] public PACBool copyprintDuplex;
    [XmlIgnore] public bool copyprintDuplexSpecified;
    [XmlAttribute] public PACBool copyprintEcoPrint;
    [XmlIgnore] public bool copyprintEcoPrintSpecified;
    /// <summary>
    /// Uses a different enum type from the other permissions but follows the same Specified-flag
    /// rule.
    /// </summary>
    [XmlAttribute] public PACPrintCombinationRestriction copyprintcombination;
    [XmlIgnore] public bool copyprintcombinationSpecified;
}
