namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class SOUND_SETTING_ENTRY {
        
        private int volumeField;
        
        private bool volumeFieldSpecified;
        
        private string key_confirmationField;
        
        private string job_finishField;
        
        private string readyField;
        
        private string warningField;
        
        private string usb_key_board_key_confirmationField;
                
        public int volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeSpecified {
            get {
                return this.volumeFieldSpecified;
            }
            set {
                this.volumeFieldSpecified = value;
            }
        }
        
        public string key_confirmation {
            get {
                return this.key_confirmationField;
            }
            set {
                this.key_confirmationField = value;
            }
        }
        
        public string job_finish {
            get {
                return this.job_finishField;
            }
            set {
                this.job_finishField = value;
            }
        }
        
        public string ready {
            get {
                return this.readyField;
            }
            set {
                this.readyField = value;
            }
        }
        
        public string warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        public string usb_key_board_key_confirmation {
            get {
                return this.usb_key_board_key_confirmationField;
            }
            set {
                this.usb_key_board_key_confirmationField = value;
            }
        }
    }
}
