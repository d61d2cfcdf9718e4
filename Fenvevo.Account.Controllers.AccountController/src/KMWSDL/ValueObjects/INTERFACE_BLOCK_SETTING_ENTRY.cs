namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class INTERFACE_BLOCK_SETTING_ENTRY {
        
        private string usb_host_settingField;
        
        private string usb_device_settingField;
        
        private OPTION_INTERFACE_SETTING_ENTRY option_interface_settingField;
        
        private string parallel_interface_settingField;
                
        public string usb_host_setting {
            get {
                return this.usb_host_settingField;
            }
            set {
                this.usb_host_settingField = value;
            }
        }
        
        public string usb_device_setting {
            get {
                return this.usb_device_settingField;
            }
            set {
                this.usb_device_settingField = value;
            }
        }
        
        public OPTION_INTERFACE_SETTING_ENTRY option_interface_setting {
            get {
                return this.option_interface_settingField;
            }
            set {
                this.option_interface_settingField = value;
            }
        }
        
        public string parallel_interface_setting {
            get {
                return this.parallel_interface_settingField;
            }
            set {
                this.parallel_interface_settingField = value;
            }
        }
    }
}
