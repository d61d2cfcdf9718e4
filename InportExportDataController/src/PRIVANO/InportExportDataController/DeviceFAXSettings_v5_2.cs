namespace PRIVANO.InportExportDataController {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("DeviceFAXSettings_v5_2", Namespace="", IsNullable=false)]
    public partial class DeviceFAXSettings_v5_2 {
        
        private stringValue faxNameFuriganaPort1Field;
        
        private stringValue faxNameFuriganaPort2Field;
        
        private stringValue faxNamePort1Field;
        
        private stringValue faxNamePort2Field;
        
        private stringValue faxNumberPort1Field;
        
        private stringValue faxNumberPort2Field;
        
        private stringValue dialInField;
        
        private stringValue dialInPhoneField;
        
        private stringValue dialInFaxField;
        
        private IntegerProperty dialingModePort1Field;
        
        private IntegerProperty dialingModePort2Field;
        
        private stringValue receptionPattern;
        
        private IntegerProperty rxSettingsField;
        
        private IntegerProperty ringAutoField;
        
        private IntegerProperty ringAutoTADField;
        
        private IntegerProperty ringAutoFAXTelField;
        
        private IntegerProperty retryTimesField;
        
        private IntegerProperty maxPortField;
        
        private stringValue allowDialInField;
        
        private stringValue allowLineSettingsField;
        
        private stringValue allowRingAutoNormalField;
        
        private stringValue allowRingAutoFAXTelField;
        
        private stringValue allowRingAutoTADField;
        
        private stringValue isJapanModelField;
        
        private stringValue countryCodeField;
        
        private stringValue autoDRDPattern;
        
        private stringValue autoDRDSelectedPattern;
        
        private stringValue modelName;

        /// <remarks/>
        public stringValue FAXNameKanaPort1 {
            get {
                return this.faxNameFuriganaPort1Field;
            }
            set {
                this.faxNameFuriganaPort1Field = value;
            }
        }
        
        /// <remarks/>
        public stringValue FAXNameKanaPort2 {
            get {
                return this.faxNameFuriganaPort2Field;
            }
            set {
                this.faxNameFuriganaPort2Field = value;
            }
        }
        
        /// <remarks/>
        public stringValue FAXNamePort1 {
            get {
                return this.faxNamePort1Field;
            }
            set {
                this.faxNamePort1Field = value;
            }
        }
        
        /// <remarks/>
        public stringValue FAXNamePort2 {
            get {
                return this.faxNamePort2Field;
            }
            set {
                this.faxNamePort2Field = value;
            }
        }
        
        /// <remarks/>
        public stringValue FAXNumberPort1 {
            get {
                return this.faxNumberPort1Field;
            }
            set {
                this.faxNumberPort1Field = value;
            }
        }
        
        /// <remarks/>
        public stringValue FAXNumberPort2 {
            get {
                return this.faxNumberPort2Field;
            }
            set {
                this.faxNumberPort2Field = value;
            }
        }
        
        /// <remarks/>
        public stringValue DialinMode {
            get {
                return this.dialInField;
            }
            set {
                this.dialInField = value;
            }
        }
        
        /// <remarks/>
        public stringValue DialinPhoneNumber {
            get {
                return this.dialInPhoneField;
            }
            set {
                this.dialInPhoneField = value;
            }
        }
        
        /// <remarks/>
        public stringValue DialinFAXNumber {
            get {
                return this.dialInFaxField;
            }
            set {
                this.dialInFaxField = value;
            }
        }
        
        /// <remarks/>
        public IntegerProperty LineSettingPort1 {
            get {
                return this.dialingModePort1Field;
            }
            set {
                this.dialingModePort1Field = value;
            }
        }
        
        /// <remarks/>
        public IntegerProperty LineSettingPort2 {
            get {
                return this.dialingModePort2Field;
            }
            set {
                this.dialingModePort2Field = value;
            }
        }
        
        /// <remarks/>
        public stringValue ReceptionPattern {
            get {
                return this.receptionPattern;
            }
            set {
                this.receptionPattern = value;
            }
        }
        
        /// <remarks/>
        public IntegerProperty ReceptionSetting {
            get {
                return this.rxSettingsField;
            }
            set {
                this.rxSettingsField = value;
            }
        }
        
        /// <remarks/>
        public IntegerProperty RingsAutoNormal {
            get {
                return this.ringAutoField;
            }
            set {
                this.ringAutoField = value;
            }
        }
        
        /// <remarks/>
        public IntegerProperty RingsAutoTAD {
            get {
                return this.ringAutoTADField;
            }
            set {
                this.ringAutoTADField = value;
            }
        }
        
        /// <remarks/>
        public IntegerProperty RingsAutoFAXTEL {
            get {
                return this.ringAutoFAXTelField;
            }
            set {
                this.ringAutoFAXTelField = value;
            }
        }
        
        /// <remarks/>
        public IntegerProperty RingsRetryTimes {
            get {
                return this.retryTimesField;
            }
            set {
                this.retryTimesField = value;
            }
        }
        
        /// <remarks/>
        public IntegerProperty MaxPort {
            get {
                return this.maxPortField;
            }
            set {
                this.maxPortField = value;
            }
        }
        
        /// <remarks/>
        public stringValue AllowDialIn {
            get {
                return this.allowDialInField;
            }
            set {
                this.allowDialInField = value;
            }
        }
        
        /// <remarks/>
        public stringValue AllowLineSetting {
            get {
                return this.allowLineSettingsField;
            }
            set {
                this.allowLineSettingsField = value;
            }
        }
        
        /// <remarks/>
        public stringValue AllowRingsAutoNormal {
            get {
                return this.allowRingAutoNormalField;
            }
            set {
                this.allowRingAutoNormalField = value;
            }
        }
        
        /// <remarks/>
        public stringValue AllowRingsAutoTAD {
            get {
                return this.allowRingAutoTADField;
            }
            set {
                this.allowRingAutoTADField = value;
            }
        }
        
        /// <remarks/>
        public stringValue AllowRingsAutoFAXTEL {
            get {
                return this.allowRingAutoFAXTelField;
            }
            set {
                this.allowRingAutoFAXTelField = value;
            }
        }
        
        /// <remarks/>
        public stringValue IsJapanModel {
            get {
                return this.isJapanModelField;
            }
            set {
                this.isJapanModelField = value;
            }
        }
        
        /// <remarks/>
        public stringValue CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        /// <remarks/>
        public stringValue AutoDRDPattern {
            get {
                return this.autoDRDPattern;
            }
            set {
                this.autoDRDPattern = value;
            }
        }
        
        /// <remarks/>
        public stringValue AutoDRDSelectedPattern {
            get {
                return this.autoDRDSelectedPattern;
            }
            set {
                this.autoDRDSelectedPattern = value;
            }
        }
        
        /// <remarks/>
        public stringValue ModelName {
            get {
                return this.modelName;
            }
            set {
                this.modelName = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RxSettingsTypeClass {
        private RxSettingsType valueField;
        
        private bool valueFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RxSettingsType value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DialingModePortTypeClass {
        private DialingModePortType valueField;
        
        private bool valueFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DialingModePortType value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
