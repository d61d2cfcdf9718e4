namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class AUTO_COLOR_SELECT_SETTING_ENTRY {
        
        private int auto_color_selectField;
        
        private bool auto_color_selectFieldSpecified;
                
        public int auto_color_select {
            get {
                return this.auto_color_selectField;
            }
            set {
                this.auto_color_selectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_color_selectSpecified {
            get {
                return this.auto_color_selectFieldSpecified;
            }
            set {
                this.auto_color_selectFieldSpecified = value;
            }
        }
    }
}
