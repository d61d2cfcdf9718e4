namespace PRIVANO.InportExportDataController {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class DeviceAccountsList_v5_2 {
        private AccountValueType[] accountValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AccountValue")]
        public AccountValueType[] AccountValue {
            get {
                return this.accountValueField;
            }
            set {
                this.accountValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AccountValueType {
        private AccountIDType accountIDField;
        
        private stringValue accountNameField;
        
        private stringValue accountSubNameField;
        
        private RestrictionType printTotalRField;
        
        private RestrictionType printFullColorRField;
        
        private RestrictionType printSingleColorRField;
        
        private RestrictionType copyTotalRField;
        
        private RestrictionType copyFullColorRField;
        
        private RestrictionType copySinglecolorRField;
        
        private RestrictionType scanTotalRField;
        
        private RestrictionType scanOtherRField;
        
        private RestrictionType fAXTransmissionRField;
        
        private PortType fAXTransmissionPortRField;
        
        /// <remarks/>
        public AccountIDType AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }
        
        /// <remarks/>
        public stringValue AccountName {
            get {
                return this.accountNameField;
            }
            set {
                this.accountNameField = value;
            }
        }
        
        /// <remarks/>
        public stringValue AccountSubName {
            get {
                return this.accountSubNameField;
            }
            set {
                this.accountSubNameField = value;
            }
        }
        
        /// <remarks/>
        public RestrictionType PrintTotalR {
            get {
                return this.printTotalRField;
            }
            set {
                this.printTotalRField = value;
            }
        }
        
        /// <remarks/>
        public RestrictionType PrintFullColorR {
            get {
                return this.printFullColorRField;
            }
            set {
                this.printFullColorRField = value;
            }
        }
        
        /// <remarks/>
        public RestrictionType PrintSingleColorR {
            get {
                return this.printSingleColorRField;
            }
            set {
                this.printSingleColorRField = value;
            }
        }
        
        /// <remarks/>
        public RestrictionType CopyTotalR {
            get {
                return this.copyTotalRField;
            }
            set {
                this.copyTotalRField = value;
            }
        }
        
        /// <remarks/>
        public RestrictionType CopyFullColorR {
            get {
                return this.copyFullColorRField;
            }
            set {
                this.copyFullColorRField = value;
            }
        }
        
        /// <remarks/>
        public RestrictionType CopySinglecolorR {
            get {
                return this.copySinglecolorRField;
            }
            set {
                this.copySinglecolorRField = value;
            }
        }
        
        /// <remarks/>
        public RestrictionType ScanTotalR {
            get {
                return this.scanTotalRField;
            }
            set {
                this.scanTotalRField = value;
            }
        }
        
        /// <remarks/>
        public RestrictionType ScanOtherR {
            get {
                return this.scanOtherRField;
            }
            set {
                this.scanOtherRField = value;
            }
        }
        
        /// <remarks/>
        public RestrictionType FAXTransmissionR {
            get {
                return this.fAXTransmissionRField;
            }
            set {
                this.fAXTransmissionRField = value;
            }
        }
        
        /// <remarks/>
        public PortType FAXTransmissionPortR {
            get {
                return this.fAXTransmissionPortRField;
            }
            set {
                this.fAXTransmissionPortRField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AccountIDType {
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PortType {
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RestrictionType {
        private string valueField = "";
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
