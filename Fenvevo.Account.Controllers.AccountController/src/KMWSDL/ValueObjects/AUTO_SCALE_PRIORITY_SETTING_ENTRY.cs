namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class AUTO_SCALE_PRIORITY_SETTING_ENTRY {
        
        private string auto_scale_priorityField;
                
        public string auto_scale_priority {
            get {
                return this.auto_scale_priorityField;
            }
            set {
                this.auto_scale_priorityField = value;
            }
        }
    }
}
