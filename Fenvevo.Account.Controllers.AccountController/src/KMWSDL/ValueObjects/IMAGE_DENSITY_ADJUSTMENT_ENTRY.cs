namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class IMAGE_DENSITY_ADJUSTMENT_ENTRY {
        
        private string manual_copy_density_adjustmentField;
        
        private string manual_scan_density_adjustmentField;
        
        private string manual_fax_density_adjustmentField;
                
        public string manual_copy_density_adjustment {
            get {
                return this.manual_copy_density_adjustmentField;
            }
            set {
                this.manual_copy_density_adjustmentField = value;
            }
        }
        
        public string manual_scan_density_adjustment {
            get {
                return this.manual_scan_density_adjustmentField;
            }
            set {
                this.manual_scan_density_adjustmentField = value;
            }
        }
        
        public string manual_fax_density_adjustment {
            get {
                return this.manual_fax_density_adjustmentField;
            }
            set {
                this.manual_fax_density_adjustmentField = value;
            }
        }
    }
}
