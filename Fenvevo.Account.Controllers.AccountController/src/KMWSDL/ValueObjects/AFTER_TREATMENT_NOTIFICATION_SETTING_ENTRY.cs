namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY {
        
        private string duplexField;
        
        private string stapleField;
        
        private string punch_wasteField;
        
        private string max_stapleField;
        
        private string staple_punch_prohibitField;
        
        private string offset_one_page_documentsField;
                
        public string duplex {
            get {
                return this.duplexField;
            }
            set {
                this.duplexField = value;
            }
        }
        
        public string staple {
            get {
                return this.stapleField;
            }
            set {
                this.stapleField = value;
            }
        }
        
        public string punch_waste {
            get {
                return this.punch_wasteField;
            }
            set {
                this.punch_wasteField = value;
            }
        }
        
        public string max_staple {
            get {
                return this.max_stapleField;
            }
            set {
                this.max_stapleField = value;
            }
        }
        
        public string staple_punch_prohibit {
            get {
                return this.staple_punch_prohibitField;
            }
            set {
                this.staple_punch_prohibitField = value;
            }
        }
        
        public string offset_one_page_documents {
            get {
                return this.offset_one_page_documentsField;
            }
            set {
                this.offset_one_page_documentsField = value;
            }
        }
    }
}
