namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class CENTI_INCH_SWITCH_SETTING_ENTRY {
        
        private string input_inch_centimeter_switch_settingField;
                
        public string input_inch_centimeter_switch_setting {
            get {
                return this.input_inch_centimeter_switch_settingField;
            }
            set {
                this.input_inch_centimeter_switch_settingField = value;
            }
        }
    }
}
