namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class KEY_BOARD_SETTING_ENTRY {
        
        private string full_key_boardField;
        
        private string usb_key_boardField;
                
        public string full_key_board {
            get {
                return this.full_key_boardField;
            }
            set {
                this.full_key_boardField = value;
            }
        }
        
        public string usb_key_board {
            get {
                return this.usb_key_boardField;
            }
            set {
                this.usb_key_boardField = value;
            }
        }
    }
}
