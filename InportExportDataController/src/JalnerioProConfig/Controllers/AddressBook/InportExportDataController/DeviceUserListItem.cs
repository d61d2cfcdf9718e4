namespace JalnerioProConfig.Controllers.AddressBook.InportExportDataController {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeviceUserListItem {
        
        private DeviceUserListItemType typeField;
        
        private string userAccountCodeField;
        
        private string userAccountIDField;
        
        private string userAuthorityField;
        
        private string userEmailField;
        
        private string userLoginField;
        
        private string userNameField;
        
        private string userNameKanaField;
        
        private string userPasswordField;
        
        private string userAuthTypeField;
        
        private string userDomainNameField;
        
        private string userGroupIDField;

        private string isLDPAEnabledField;

        private SYSTEM_SETTING_TYPE userDefaultLanguageSettingField;
        
        private SYSTEM_SETTING_TYPE userDefaultSystemUserSettingField;
        
        private LocalLanguage userLanguageField;
        
        private bool userLanguageFieldSpecified;
        
        private LocalOperation userDefaultOperationField;
        
        private bool userDefaultOperationFieldSpecified;
        
        private LocalSendOperation userDefaultSendOperationField;
        
        private bool userDefaultSendOperationFieldSpecified;
        
        private DefaultAddressBookType userDefaultAdressBookTypeField;
        
        private bool userDefaultAdressBookTypeFieldSpecified;

        private string userIdCardInformationField;
        
        private string userShortCutField;

        private string userCardTypeField;

        private string userIdNumberLengthField;

        private string userCompanyCodeLengthField;
        
        private string userCompanyCodeField;

        private string userEmployeeCodeLengthField;

        private string userEmployeeCodeField;

        private LocalBool userRPrintBlackAndWhiteField;
        
        private bool userRPrintBlackAndWhiteFieldSpecified;
        
        private LocalBool userRPrintFullColorField;
        
        private bool userRPrintFullColorFieldSpecified;
        
        private LocalBool userRCopyBlackAndWhiteField;
        
        private bool userRCopyBlackAndWhiteFieldSpecified;
        
        private LocalBool userRCopySingleColorField;
        
        private bool userRCopySingleColorFieldSpecified;
        
        private LocalBool userRCopyFullColorField;
        
        private bool userRCopyFullColorFieldSpecified;
        
        private LocalBool userRFaxTXField;
        
        private bool userRFaxTXFieldSpecified;
        
        private LocalBool userRSendField;
        
        private bool userRSendFieldSpecified;

        private LocalBool userRStoringInBoxField;

        private bool userRStoringInBoxFieldSpecified;

        private LocalBool userRStoringInMemoryField;

        private bool userRStoringInMemoryFieldSpecified;

        private LocalBool userRPowerUserPaperSettingField;

        private bool userRPowerUserPaperSettingFieldSpecified;

        private LocalBool userRPowerUserAddressBookField;

        private bool userRPowerUserAddressBookFieldSpecified;

        private LocalBool userRPowerUserAuthJobAccDocBoxField;

        private bool userRPowerUserAuthJobAccDocBoxFieldSpecified;

        private LocalBool userRPowerUserNetworkSettingField;

        private bool userRPowerUserNetworkSettingFieldSpecified;
        
        private LocalBool userRPowerUserBasicSettingField;
        
        private bool userRPowerUserBasicSettingFieldSpecified;
        
        private LocalBool userRPowerUserAdvanceSettingField;
        
        private bool userRPowerUserAdvanceSettingFieldSpecified;
        
        private CopyRestrictionDuplex userRCopyPrintDuplexField;
        
        private bool userRCopyPrintDuplexFieldSpecified;
        
        private CopyRestrictionCombine userRCopyPrintCombineField;

        private bool userRCopyPrintCombineFieldSpecified;
        
        private CopyRestrictionEcoPrint userRCopyPrintEcoField;
        
        private bool userRCopyPrintEcoFieldSpecified;
        
        private string userDefaultApplicationNameField;
        
        private string simpleLoginNumberField;
        
        private string simpleLoginIconField;
        
        private string simpleLoginNameField;
        
        private SimpleLoginAuthenticationModeType simpleLoginAuthenticationModeField;
        
        private bool simpleLoginAuthenticationModeFieldSpecified;
        
        private string simpleLoginLoginUserNameField;
        
        private string simpleLoginLoginPasswordField;
        
        private LocalBool simpleLoginPasswordLoginField;
        
        private bool simpleLoginPasswordLoginFieldSpecified;
        
        private string simpleLoginDomainNameField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DeviceUserListItemType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserAccountCode {
            get {
                return this.userAccountCodeField;
            }
            set {
                this.userAccountCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserAccountID {
            get {
                return this.userAccountIDField;
            }
            set {
                this.userAccountIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string UserAuthority {
            get {
                return this.userAuthorityField;
            }
            set {
                this.userAuthorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserEmail {
            get {
                return this.userEmailField;
            }
            set {
                this.userEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserLogin {
            get {
                return this.userLoginField;
            }
            set {
                this.userLoginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserNameKana {
            get {
                return this.userNameKanaField;
            }
            set {
                this.userNameKanaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserPassword {
            get {
                return this.userPasswordField;
            }
            set {
                this.userPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserAuthType {
            get {
                return this.userAuthTypeField;
            }
            set {
                this.userAuthTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserDomainName {
            get {
                return this.userDomainNameField;
            }
            set {
                this.userDomainNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserGroupID {
            get {
                return this.userGroupIDField;
            }
            set {
                this.userGroupIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsLDAPEnabled {
            get {
                return this.isLDPAEnabledField;
            }
            set {
                this.isLDPAEnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SYSTEM_SETTING_TYPE UserDefaultLanguageSetting {
            get {
                return this.userDefaultLanguageSettingField;
            }
            set {
                this.userDefaultLanguageSettingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SYSTEM_SETTING_TYPE UserDefaultSystemUserSetting {
            get {
                return this.userDefaultSystemUserSettingField;
            }
            set {
                this.userDefaultSystemUserSettingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalLanguage UserLanguage {
            get {
                return this.userLanguageField;
            }
            set {
                this.userLanguageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserLanguageSpecified {
            get {
                return this.userLanguageFieldSpecified;
            }
            set {
                this.userLanguageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalOperation UserDefaultOperation {
            get {
                return this.userDefaultOperationField;
            }
            set {
                this.userDefaultOperationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserDefaultOperationSpecified {
            get {
                return this.userDefaultOperationFieldSpecified;
            }
            set {
                this.userDefaultOperationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalSendOperation UserDefaultSendOperation {
            get {
                return this.userDefaultSendOperationField;
            }
            set {
                this.userDefaultSendOperationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserDefaultSendOperationSpecified {
            get {
                return this.userDefaultSendOperationFieldSpecified;
            }
            set {
                this.userDefaultSendOperationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DefaultAddressBookType UserDefaultAdressBookType {
            get {
                return this.userDefaultAdressBookTypeField;
            }
            set {
                this.userDefaultAdressBookTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserDefaultAdressBookTypeSpecified {
            get {
                return this.userDefaultAdressBookTypeFieldSpecified;
            }
            set {
                this.userDefaultAdressBookTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserIdCardInformation {
            get {
                return this.userIdCardInformationField;
            }
            set {
                this.userIdCardInformationField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserShortCut {
            get {
                return this.userShortCutField;
            }
            set {
                this.userShortCutField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserCardType
        {
            get {
                return this.userCardTypeField;
            }
            set {
                this.userCardTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "nonNegativeInteger")]
        public string UserIdNumberLength
        {
            get {
                return this.userIdNumberLengthField;
            }
            set {
                this.userIdNumberLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "nonNegativeInteger")]
        public string UserCompanyCodeLength {
            get {
                return this.userCompanyCodeLengthField;
            }
            set {
                this.userCompanyCodeLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserCompanyCode {
            get {
                return this.userCompanyCodeField;
            }
            set {
                this.userCompanyCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "nonNegativeInteger")]
        public string UserEmployeeCodeLength {
            get {
                return this.userEmployeeCodeLengthField;
            }
            set {
                this.userEmployeeCodeLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserEmployeeCode {
            get {
                return this.userEmployeeCodeField;
            }
            set {
                this.userEmployeeCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRPrintBlackAndWhite {
            get {
                return this.userRPrintBlackAndWhiteField;
            }
            set {
                this.userRPrintBlackAndWhiteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRPrintBlackAndWhiteSpecified {
            get {
                return this.userRPrintBlackAndWhiteFieldSpecified;
            }
            set {
                this.userRPrintBlackAndWhiteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRPrintFullColor {
            get {
                return this.userRPrintFullColorField;
            }
            set {
                this.userRPrintFullColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRPrintFullColorSpecified {
            get {
                return this.userRPrintFullColorFieldSpecified;
            }
            set {
                this.userRPrintFullColorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRCopyBlackAndWhite {
            get {
                return this.userRCopyBlackAndWhiteField;
            }
            set {
                this.userRCopyBlackAndWhiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRCopyBlackAndWhiteSpecified {
            get {
                return this.userRCopyBlackAndWhiteFieldSpecified;
            }
            set {
                this.userRCopyBlackAndWhiteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRCopySingleColor {
            get {
                return this.userRCopySingleColorField;
            }
            set {
                this.userRCopySingleColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRCopySingleColorSpecified {
            get {
                return this.userRCopySingleColorFieldSpecified;
            }
            set {
                this.userRCopySingleColorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRCopyFullColor {
            get {
                return this.userRCopyFullColorField;
            }
            set {
                this.userRCopyFullColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRCopyFullColorSpecified {
            get {
                return this.userRCopyFullColorFieldSpecified;
            }
            set {
                this.userRCopyFullColorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRFaxTX {
            get {
                return this.userRFaxTXField;
            }
            set {
                this.userRFaxTXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRFaxTXSpecified {
            get {
                return this.userRFaxTXFieldSpecified;
            }
            set {
                this.userRFaxTXFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRSend {
            get {
                return this.userRSendField;
            }
            set {
                this.userRSendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRSendSpecified {
            get {
                return this.userRSendFieldSpecified;
            }
            set {
                this.userRSendFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRStoringInBox {
            get {
                return this.userRStoringInBoxField;
            }
            set {
                this.userRStoringInBoxField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRStoringInBoxSpecified {
            get {
                return this.userRStoringInBoxFieldSpecified;
            }
            set {
                this.userRStoringInBoxFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRStoringInMemory {
            get {
                return this.userRStoringInMemoryField;
            }
            set {
                this.userRStoringInMemoryField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRStoringInMemorySpecified {
            get {
                return this.userRStoringInMemoryFieldSpecified;
            }
            set {
                this.userRStoringInMemoryFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRPowerUserPaperSetting {
            get {
                return this.userRPowerUserPaperSettingField;
            }
            set {
                this.userRPowerUserPaperSettingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRPowerUserPaperSettingSpecified {
            get {
                return this.userRPowerUserPaperSettingFieldSpecified;
            }
            set {
                this.userRPowerUserPaperSettingFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRPowerUserAddressBook {
            get {
                return this.userRPowerUserAddressBookField;
            }
            set {
                this.userRPowerUserAddressBookField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRPowerUserAddressBookSpecified {
            get {
                return this.userRPowerUserAddressBookFieldSpecified;
            }
            set {
                this.userRPowerUserAddressBookFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRPowerUserAuthJobAccDocBox
        {
            get {
                return this.userRPowerUserAuthJobAccDocBoxField;
            }
            set {
                this.userRPowerUserAuthJobAccDocBoxField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRPowerUserAuthJobAccDocBoxSpecified
        {
            get {
                return this.userRPowerUserAuthJobAccDocBoxFieldSpecified;
            }
            set {
                this.userRPowerUserAuthJobAccDocBoxFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRPowerUserNetworkSetting {
            get {
                return this.userRPowerUserNetworkSettingField;
            }
            set {
                this.userRPowerUserNetworkSettingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRPowerUserNetworkSettingSpecified {
            get {
                return this.userRPowerUserNetworkSettingFieldSpecified;
            }
            set {
                this.userRPowerUserNetworkSettingFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRPowerUserBasicSetting {
            get {
                return this.userRPowerUserBasicSettingField;
            }
            set {
                this.userRPowerUserBasicSettingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRPowerUserBasicSettingSpecified {
            get {
                return this.userRPowerUserBasicSettingFieldSpecified;
            }
            set {
                this.userRPowerUserBasicSettingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool UserRPowerUserAdvanceSetting {
            get {
                return this.userRPowerUserAdvanceSettingField;
            }
            set {
                this.userRPowerUserAdvanceSettingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRPowerUserAdvanceSettingSpecified {
            get {
                return this.userRPowerUserAdvanceSettingFieldSpecified;
            }
            set {
                this.userRPowerUserAdvanceSettingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CopyRestrictionDuplex UserRCopyPrintDuplex {
            get {
                return this.userRCopyPrintDuplexField;
            }
            set {
                this.userRCopyPrintDuplexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRCopyPrintDuplexSpecified {
            get {
                return this.userRCopyPrintDuplexFieldSpecified;
            }
            set {
                this.userRCopyPrintDuplexFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CopyRestrictionCombine UserRCopyPrintCombine {
            get {
                return this.userRCopyPrintCombineField;
            }
            set {
                this.userRCopyPrintCombineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRCopyPrintCombineSpecified {
            get {
                return this.userRCopyPrintCombineFieldSpecified;
            }
            set {
                this.userRCopyPrintCombineFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CopyRestrictionEcoPrint UserRCopyPrintEco {
            get {
                return this.userRCopyPrintEcoField;
            }
            set {
                this.userRCopyPrintEcoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserRCopyPrintEcoSpecified {
            get {
                return this.userRCopyPrintEcoFieldSpecified;
            }
            set {
                this.userRCopyPrintEcoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserDefaultApplicationName {
            get {
                return this.userDefaultApplicationNameField;
            }
            set {
                this.userDefaultApplicationNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string SimpleLoginNumber {
            get {
                return this.simpleLoginNumberField;
            }
            set {
                this.simpleLoginNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string SimpleLoginIcon {
            get {
                return this.simpleLoginIconField;
            }
            set {
                this.simpleLoginIconField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SimpleLoginName {
            get {
                return this.simpleLoginNameField;
            }
            set {
                this.simpleLoginNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SimpleLoginAuthenticationModeType SimpleLoginAuthenticationMode {
            get {
                return this.simpleLoginAuthenticationModeField;
            }
            set {
                this.simpleLoginAuthenticationModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SimpleLoginAuthenticationModeSpecified {
            get {
                return this.simpleLoginAuthenticationModeFieldSpecified;
            }
            set {
                this.simpleLoginAuthenticationModeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SimpleLoginLoginUserName {
            get {
                return this.simpleLoginLoginUserNameField;
            }
            set {
                this.simpleLoginLoginUserNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SimpleLoginLoginPassword {
            get {
                return this.simpleLoginLoginPasswordField;
            }
            set {
                this.simpleLoginLoginPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LocalBool SimpleLoginPasswordLogin {
            get {
                return this.simpleLoginPasswordLoginField;
            }
            set {
                this.simpleLoginPasswordLoginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SimpleLoginPasswordLoginSpecified {
            get {
                return this.simpleLoginPasswordLoginFieldSpecified;
            }
            set {
                this.simpleLoginPasswordLoginFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SimpleLoginDomainName {
            get {
                return this.simpleLoginDomainNameField;
            }
            set {
                this.simpleLoginDomainNameField = value;
            }
        }
    }
}
