using System.Xml.Serialization;



[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class DeviceAddressBook_v5_2 {
    private AddressBookItem[] itemField;
    
    [System.Xml.Serialization.XmlElementAttribute("Item")]
    public AddressBookItem[] Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class AddressBookItem {
    
    private AddressBookItemType typeField;
    
    private string idField;
    
    private string displayNameField;
    
    private string displayNameKanaField;
    
    private string sendKeisyouField;
    
    private string mailAddressField;
    
    private string sendCorpNameField;
    
    private string sendPostNameField;
    
    private string sendAddrNameField;
    
    private string smbHostNameField;
    
    private string smbPathField;
    
    private string smbLoginNameField;
    
    private string smbLoginPasswdField;
    
    private string smbPortField;
    
    private string ftpPathField;
    
    private string ftpHostNameField;
    
    private string ftpLoginNameField;
    
    private string ftpLoginPasswdField;
    
    private string ftpPortField;
    
    private string faxNumberField;
    
    private string faxSubaddressField;
    
    private string faxPasswordField;
    
    private FaxCommSpeedType faxCommSpeedField;
    private bool faxCommSpeedFieldSpecified;
    
    private FaxOnOffType faxECMField;
    private bool faxECMFieldSpecified;
    
    private string faxEncryptKeyNumberField;
    
    private FaxOnOffType faxEncryptionField;
    private bool faxEncryptionFieldSpecified;
    
    private FaxOnOffType faxEncryptBoxEnabledField;
    private bool faxEncryptBoxEnabledFieldSpecified;
    
    private string faxEncryptBoxIDField;
    
    private string faxOppositeSpeedField;
    
    private string faxOppositeCodeField;
    
    private string faxOppositeRecodeWidthField;
    
    private string faxOppositeRecodeLengthField;
    
    private string faxOppositeMinTimespanField;
    
    private string faxOppositeResolutionField;
    
    private FaxOnOffType faxReductionProtocolField;
    private bool faxReductionProtocolFieldSpecified;
    
    private string solrivikFAXAddrField;
    
    private SolrivikFAXModeType solrivikFAXModeField;
    private bool solrivikFAXModeFieldSpecified;
    
    private string solrivikFAXResolutionField;
    
    private SolrivikFAXFileTypeType solrivikFAXFileTypeField;
    private bool solrivikFAXFileTypeFieldSpecified;
    
    private string solrivikFAXDataSizeField;
    
    private string solrivikFAXPaperSizeField;
    
    private string solrivikFAXResolutionEnumField;
    
    private string solrivikFAXPaperSizeEnumField;
    
    private string idFTPField;
    
    private string idSMBField;
    
    private string idFAXField;
    
    private string idMailField;
    
    private string idIFaxField;
    
    private string addressIdField;
    
    private AddressTypeType addressTypeField;
    private bool addressTypeFieldSpecified;
    
    private IFaxSendModeTypeType iFaxSendModeTypeField;
    private bool iFaxSendModeTypeFieldSpecified;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public AddressBookItemType Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DisplayName {
        get {
            return this.displayNameField;
        }
        set {
            this.displayNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DisplayNameKana {
        get {
            return this.displayNameKanaField;
        }
        set {
            this.displayNameKanaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string SendKeisyou {
        get {
            return this.sendKeisyouField;
        }
        set {
            this.sendKeisyouField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string MailAddress {
        get {
            return this.mailAddressField;
        }
        set {
            this.mailAddressField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SendCorpName {
        get {
            return this.sendCorpNameField;
        }
        set {
            this.sendCorpNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SendPostName {
        get {
            return this.sendPostNameField;
        }
        set {
            this.sendPostNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SendAddrName {
        get {
            return this.sendAddrNameField;
        }
        set {
            this.sendAddrNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SmbHostName {
        get {
            return this.smbHostNameField;
        }
        set {
            this.smbHostNameField = value;
        }
    }
    
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SmbPath {
        get {
            return this.smbPathField;
        }
        set {
            this.smbPathField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SmbLoginName {
        get {
            return this.smbLoginNameField;
        }
        set {
            this.smbLoginNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SmbLoginPasswd {
        get {
            return this.smbLoginPasswdField;
        }
        set {
            this.smbLoginPasswdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string SmbPort {
        get {
            return this.smbPortField;
        }
        set {
            this.smbPortField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FtpPath {
        get {
            return this.ftpPathField;
        }
        set {
            this.ftpPathField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FtpHostName {
        get {
            return this.ftpHostNameField;
        }
        set {
            this.ftpHostNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FtpLoginName {
        get {
            return this.ftpLoginNameField;
        }
        set {
            this.ftpLoginNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FtpLoginPasswd {
        get {
            return this.ftpLoginPasswdField;
        }
        set {
            this.ftpLoginPasswdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string FtpPort {
        get {
            return this.ftpPortField;
        }
        set {
            this.ftpPortField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FaxNumber {
        get {
            return this.faxNumberField;
        }
        set {
            this.faxNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FaxSubaddress {
        get {
            return this.faxSubaddressField;
        }
        set {
            this.faxSubaddressField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FaxPassword {
        get {
            return this.faxPasswordField;
        }
        set {
            this.faxPasswordField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public FaxCommSpeedType FaxCommSpeed {
        get {
            return this.faxCommSpeedField;
        }
        set {
            this.faxCommSpeedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FaxCommSpeedSpecified {
        get {
            return this.faxCommSpeedFieldSpecified;
        }
        set {
            this.faxCommSpeedFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public FaxOnOffType FaxECM {
        get {
            return this.faxECMField;
        }
        set {
            this.faxECMField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FaxECMSpecified {
        get {
            return this.faxECMFieldSpecified;
        }
        set {
            this.faxECMFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string FaxEncryptKeyNumber {
        get {
            return this.faxEncryptKeyNumberField;
        }
        set {
            this.faxEncryptKeyNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public FaxOnOffType FaxEncryption {
        get {
            return this.faxEncryptionField;
        }
        set {
            this.faxEncryptionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FaxEncryptionSpecified {
        get {
            return this.faxEncryptionFieldSpecified;
        }
        set {
            this.faxEncryptionFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public FaxOnOffType FaxEncryptBoxEnabled {
        get {
            return this.faxEncryptBoxEnabledField;
        }
        set {
            this.faxEncryptBoxEnabledField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FaxEncryptBoxEnabledSpecified {
        get {
            return this.faxEncryptBoxEnabledFieldSpecified;
        }
        set {
            this.faxEncryptBoxEnabledFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FaxEncryptBoxID {
        get {
            return this.faxEncryptBoxIDField;
        }
        set {
            this.faxEncryptBoxIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string FaxOppositeSpeed {
        get {
            return this.faxOppositeSpeedField;
        }
        set {
            this.faxOppositeSpeedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string FaxOppositeCode {
        get {
            return this.faxOppositeCodeField;
        }
        set {
            this.faxOppositeCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string FaxOppositeRecodeWidth {
        get {
            return this.faxOppositeRecodeWidthField;
        }
        set {
            this.faxOppositeRecodeWidthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string FaxOppositeRecodeLength {
        get {
            return this.faxOppositeRecodeLengthField;
        }
        set {
            this.faxOppositeRecodeLengthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string FaxOppositeMinTimespan {
        get {
            return this.faxOppositeMinTimespanField;
        }
        set {
            this.faxOppositeMinTimespanField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string FaxOppositeResolution {
        get {
            return this.faxOppositeResolutionField;
        }
        set {
            this.faxOppositeResolutionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public FaxOnOffType FaxReductionProtocol {
        get {
            return this.faxReductionProtocolField;
        }
        set {
            this.faxReductionProtocolField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FaxReductionProtocolSpecified {
        get {
            return this.faxReductionProtocolFieldSpecified;
        }
        set {
            this.faxReductionProtocolFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SolrivikFAXAddr {
        get {
            return this.solrivikFAXAddrField;
        }
        set {
            this.solrivikFAXAddrField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public SolrivikFAXModeType SolrivikFAXMode {
        get {
            return this.solrivikFAXModeField;
        }
        set {
            this.solrivikFAXModeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SolrivikFAXModeSpecified {
        get {
            return this.solrivikFAXModeFieldSpecified;
        }
        set {
            this.solrivikFAXModeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string SolrivikFAXResolution {
        get {
            return this.solrivikFAXResolutionField;
        }
        set {
            this.solrivikFAXResolutionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public SolrivikFAXFileTypeType SolrivikFAXFileType {
        get {
            return this.solrivikFAXFileTypeField;
        }
        set {
            this.solrivikFAXFileTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SolrivikFAXFileTypeSpecified {
        get {
            return this.solrivikFAXFileTypeFieldSpecified;
        }
        set {
            this.solrivikFAXFileTypeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string SolrivikFAXDataSize {
        get {
            return this.solrivikFAXDataSizeField;
        }
        set {
            this.solrivikFAXDataSizeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string SolrivikFAXPaperSize {
        get {
            return this.solrivikFAXPaperSizeField;
        }
        set {
            this.solrivikFAXPaperSizeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SolrivikFAXResolutionEnum {
        get {
            return this.solrivikFAXResolutionEnumField;
        }
        set {
            this.solrivikFAXResolutionEnumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SolrivikFAXPaperSizeEnum {
        get {
            return this.solrivikFAXPaperSizeEnumField;
        }
        set {
            this.solrivikFAXPaperSizeEnumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string IdFTP {
        get {
            return this.idFTPField;
        }
        set {
            this.idFTPField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string IdSMB {
        get {
            return this.idSMBField;
        }
        set {
            this.idSMBField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string IdFAX {
        get {
            return this.idFAXField;
        }
        set {
            this.idFAXField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string IdMail {
        get {
            return this.idMailField;
        }
        set {
            this.idMailField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string IdIFax {
        get {
            return this.idIFaxField;
        }
        set {
            this.idIFaxField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string AddressId {
        get {
            return this.addressIdField;
        }
        set {
            this.addressIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public AddressTypeType AddressType {
        get {
            return this.addressTypeField;
        }
        set {
            this.addressTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AddressTypeSpecified {
        get {
            return this.addressTypeFieldSpecified;
        }
        set {
            this.addressTypeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public IFaxSendModeTypeType IFaxSendModeType {
        get {
            return this.iFaxSendModeTypeField;
        }
        set {
            this.iFaxSendModeTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IFaxSendModeTypeSpecified {
        get {
            return this.iFaxSendModeTypeFieldSpecified;
        }
        set {
            this.iFaxSendModeTypeFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class AddressBookOneTouchKey {
    
    private string idField;
    
    private string displayNameField;
    
    private string addressIdField;
    
    private AddressTypeType addressTypeField;
    private bool addressTypeFieldSpecified;
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DisplayName {
        get {
            return this.displayNameField;
        }
        set {
            this.displayNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string AddressId {
        get {
            return this.addressIdField;
        }
        set {
            this.addressIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public AddressTypeType AddressType {
        get {
            return this.addressTypeField;
        }
        set {
            this.addressTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AddressTypeSpecified {
        get {
            return this.addressTypeFieldSpecified;
        }
        set {
            this.addressTypeFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class AddressBookGroup {
    
    private string idField;
    
    private string displayNameField;
    
    private string displayNameKanaField;
    
    private string idFTPField;
    
    private string idSMBField;
    
    private string idFAXField;
    
    private string idMailField;
    
    private string idIFaxField;
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DisplayName {
        get {
            return this.displayNameField;
        }
        set {
            this.displayNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DisplayNameKana {
        get {
            return this.displayNameKanaField;
        }
        set {
            this.displayNameKanaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string IdFTP {
        get {
            return this.idFTPField;
        }
        set {
            this.idFTPField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string IdSMB {
        get {
            return this.idSMBField;
        }
        set {
            this.idSMBField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string IdFAX {
        get {
            return this.idFAXField;
        }
        set {
            this.idFAXField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string IdMail {
        get {
            return this.idMailField;
        }
        set {
            this.idMailField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string IdIFax {
        get {
            return this.idIFaxField;
        }
        set {
            this.idIFaxField = value;
        }
    }
}
