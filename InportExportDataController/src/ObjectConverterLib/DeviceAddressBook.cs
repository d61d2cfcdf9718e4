namespace ObjectConverterLib {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class DeviceAddressBook {
        private AddressBookContact[] contactField;
        
        private AddressBookGroup[] groupField;
        
        private AddressBookOneTouchKey[] oneTouchKeyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Contact")]
        public AddressBookContact[] Contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Group")]
        public AddressBookGroup[] Group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OneTouchKey")]
        public AddressBookOneTouchKey[] OneTouchKey {
            get {
                return this.oneTouchKeyField;
            }
            set {
                this.oneTouchKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddressBookContact {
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisplayNameKana {
            get {
                return this.displayNameKanaField;
            }
            set {
                this.displayNameKanaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string SendKeisyou {
            get {
                return this.sendKeisyouField;
            }
            set {
                this.sendKeisyouField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MailAddress {
            get {
                return this.mailAddressField;
            }
            set {
                this.mailAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SendCorpName {
            get {
                return this.sendCorpNameField;
            }
            set {
                this.sendCorpNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SendPostName {
            get {
                return this.sendPostNameField;
            }
            set {
                this.sendPostNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SendAddrName {
            get {
                return this.sendAddrNameField;
            }
            set {
                this.sendAddrNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SmbHostName {
            get {
                return this.smbHostNameField;
            }
            set {
                this.smbHostNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SmbPath {
            get {
                return this.smbPathField;
            }
            set {
                this.smbPathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SmbLoginName {
            get {
                return this.smbLoginNameField;
            }
            set {
                this.smbLoginNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SmbLoginPasswd {
            get {
                return this.smbLoginPasswdField;
            }
            set {
                this.smbLoginPasswdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string SmbPort {
            get {
                return this.smbPortField;
            }
            set {
                this.smbPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FtpPath {
            get {
                return this.ftpPathField;
            }
            set {
                this.ftpPathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FtpHostName {
            get {
                return this.ftpHostNameField;
            }
            set {
                this.ftpHostNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FtpLoginName {
            get {
                return this.ftpLoginNameField;
            }
            set {
                this.ftpLoginNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FtpLoginPasswd {
            get {
                return this.ftpLoginPasswdField;
            }
            set {
                this.ftpLoginPasswdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string FtpPort {
            get {
                return this.ftpPortField;
            }
            set {
                this.ftpPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FaxNumber {
            get {
                return this.faxNumberField;
            }
            set {
                this.faxNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FaxSubaddress {
            get {
                return this.faxSubaddressField;
            }
            set {
                this.faxSubaddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FaxPassword {
            get {
                return this.faxPasswordField;
            }
            set {
                this.faxPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FaxCommSpeedType FaxCommSpeed {
            get {
                return this.faxCommSpeedField;
            }
            set {
                this.faxCommSpeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FaxCommSpeedSpecified {
            get {
                return this.faxCommSpeedFieldSpecified;
            }
            set {
                this.faxCommSpeedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FaxOnOffType FaxECM {
            get {
                return this.faxECMField;
            }
            set {
                this.faxECMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FaxECMSpecified {
            get {
                return this.faxECMFieldSpecified;
            }
            set {
                this.faxECMFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string FaxEncryptKeyNumber {
            get {
                return this.faxEncryptKeyNumberField;
            }
            set {
                this.faxEncryptKeyNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FaxOnOffType FaxEncryption {
            get {
                return this.faxEncryptionField;
            }
            set {
                this.faxEncryptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FaxEncryptionSpecified {
            get {
                return this.faxEncryptionFieldSpecified;
            }
            set {
                this.faxEncryptionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FaxOnOffType FaxEncryptBoxEnabled {
            get {
                return this.faxEncryptBoxEnabledField;
            }
            set {
                this.faxEncryptBoxEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FaxEncryptBoxEnabledSpecified {
            get {
                return this.faxEncryptBoxEnabledFieldSpecified;
            }
            set {
                this.faxEncryptBoxEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FaxEncryptBoxID {
            get {
                return this.faxEncryptBoxIDField;
            }
            set {
                this.faxEncryptBoxIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SolrivikFAXAddr {
            get {
                return this.solrivikFAXAddrField;
            }
            set {
                this.solrivikFAXAddrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SolrivikFAXModeType SolrivikFAXMode {
            get {
                return this.solrivikFAXModeField;
            }
            set {
                this.solrivikFAXModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SolrivikFAXModeSpecified {
            get {
                return this.solrivikFAXModeFieldSpecified;
            }
            set {
                this.solrivikFAXModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string SolrivikFAXResolution {
            get {
                return this.solrivikFAXResolutionField;
            }
            set {
                this.solrivikFAXResolutionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SolrivikFAXFileTypeType SolrivikFAXFileType {
            get {
                return this.solrivikFAXFileTypeField;
            }
            set {
                this.solrivikFAXFileTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SolrivikFAXFileTypeSpecified {
            get {
                return this.solrivikFAXFileTypeFieldSpecified;
            }
            set {
                this.solrivikFAXFileTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string SolrivikFAXDataSize {
            get {
                return this.solrivikFAXDataSizeField;
            }
            set {
                this.solrivikFAXDataSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string SolrivikFAXPaperSize {
            get {
                return this.solrivikFAXPaperSizeField;
            }
            set {
                this.solrivikFAXPaperSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SolrivikFAXResolutionEnum {
            get {
                return this.solrivikFAXResolutionEnumField;
            }
            set {
                this.solrivikFAXResolutionEnumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SolrivikFAXPaperSizeEnum {
            get {
                return this.solrivikFAXPaperSizeEnumField;
            }
            set {
                this.solrivikFAXPaperSizeEnumField = value;
            }
        }
    }
}
