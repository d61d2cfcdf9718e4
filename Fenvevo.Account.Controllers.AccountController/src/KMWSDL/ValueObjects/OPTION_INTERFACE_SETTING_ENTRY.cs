namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class OPTION_INTERFACE_SETTING_ENTRY {
        
        private string slot_1Field;
        
        private string slot_2Field;
                
        public string slot_1 {
            get {
                return this.slot_1Field;
            }
            set {
                this.slot_1Field = value;
            }
        }
        
        public string slot_2 {
            get {
                return this.slot_2Field;
            }
            set {
                this.slot_2Field = value;
            }
        }
    }
}
