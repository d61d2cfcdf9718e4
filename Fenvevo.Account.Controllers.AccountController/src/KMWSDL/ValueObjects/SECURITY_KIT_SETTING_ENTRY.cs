namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class SECURITY_KIT_SETTING_ENTRY {
        
        private string security_setting_passwordField;
        
        private string data_for_generating_encryption_keyField;
        
        private string hdd_overwrite_frequencyField;
                
        public string security_setting_password {
            get {
                return this.security_setting_passwordField;
            }
            set {
                this.security_setting_passwordField = value;
            }
        }
        
        public string data_for_generating_encryption_key {
            get {
                return this.data_for_generating_encryption_keyField;
            }
            set {
                this.data_for_generating_encryption_keyField = value;
            }
        }
        
        public string hdd_overwrite_frequency {
            get {
                return this.hdd_overwrite_frequencyField;
            }
            set {
                this.hdd_overwrite_frequencyField = value;
            }
        }
    }
}
