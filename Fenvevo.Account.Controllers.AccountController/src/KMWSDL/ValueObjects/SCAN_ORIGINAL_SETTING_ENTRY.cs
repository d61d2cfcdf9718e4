namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class SCAN_ORIGINAL_SETTING_ENTRY {
        
        private CUSTOM_MEDIA_SIZE_ENTRY[] scan_original_custom_sizeField;
        
        private SCAN_ORIGINAL_AUTO_DETECT_SWITCH_ENTRY scan_original_size_auto_detect_switchField;
        
        private string[] scan_original_custom_size_enableField;
                
        [System.Xml.Serialization.XmlElementAttribute("scan_original_custom_size")]
        public CUSTOM_MEDIA_SIZE_ENTRY[] scan_original_custom_size {
            get {
                return this.scan_original_custom_sizeField;
            }
            set {
                this.scan_original_custom_sizeField = value;
            }
        }
        
        public SCAN_ORIGINAL_AUTO_DETECT_SWITCH_ENTRY scan_original_size_auto_detect_switch {
            get {
                return this.scan_original_size_auto_detect_switchField;
            }
            set {
                this.scan_original_size_auto_detect_switchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scan_original_custom_size_enable")]
        public string[] scan_original_custom_size_enable {
            get {
                return this.scan_original_custom_size_enableField;
            }
            set {
                this.scan_original_custom_size_enableField = value;
            }
        }
    }
}
