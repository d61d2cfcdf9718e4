namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class DEEP_SLEEP_SETTING_ENTRY {
        
        private string networkField;
        
        private string usb_cableField;
        
        private string ram_diskField;
        
        private string ic_card_readerField;
        
        private string option_nicField;
        
        private string faxField;
        
        private string parallelField;

        private string hypas_applicationField;
                
        public string network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        public string usb_cable {
            get {
                return this.usb_cableField;
            }
            set {
                this.usb_cableField = value;
            }
        }
        
        public string ram_disk {
            get {
                return this.ram_diskField;
            }
            set {
                this.ram_diskField = value;
            }
        }
        
        public string ic_card_reader {
            get {
                return this.ic_card_readerField;
            }
            set {
                this.ic_card_readerField = value;
            }
        }
        
        public string option_nic {
            get {
                return this.option_nicField;
            }
            set {
                this.option_nicField = value;
            }
        }
        
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        public string parallel {
            get {
                return this.parallelField;
            }
            set {
                this.parallelField = value;
            }
        }

        public string hypas_application {
            get {
                return this.hypas_applicationField;
            }
            set {
                this.hypas_applicationField = value;
            }
        }
    }
}
