namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class LOW_TONER_DETECT_ENTRY {
        
        private string low_toner_detectField;
        
        private int low_toner_detect_levelField;
        
        private bool low_toner_detect_levelFieldSpecified;
                
        public string low_toner_detect {
            get {
                return this.low_toner_detectField;
            }
            set {
                this.low_toner_detectField = value;
            }
        }
        
        public int low_toner_detect_level {
            get {
                return this.low_toner_detect_levelField;
            }
            set {
                this.low_toner_detect_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool low_toner_detect_levelSpecified {
            get {
                return this.low_toner_detect_levelFieldSpecified;
            }
            set {
                this.low_toner_detect_levelFieldSpecified = value;
            }
        }
    }
}
