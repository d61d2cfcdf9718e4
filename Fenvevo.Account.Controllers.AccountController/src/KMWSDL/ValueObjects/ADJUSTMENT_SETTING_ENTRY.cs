namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class ADJUSTMENT_SETTING_ENTRY {
        
        private IMAGE_DENSITY_ADJUSTMENT_ENTRY image_density_adjustment_settingField;
        
        private IMAGE_BACKGROUND_DENSITY_ADJUSTMENT_ENTRY image_background_density_adjustment_settingField;
        
        private string black_line_reduction_settingField;
        
        private string lcd_density_adjustment_settingField;
        
        private string first_print_positionField;
        
        private string silent_mode_settingField;
        
        private string print_density_settingField;
        
        private LOW_TONER_DETECT_ENTRY low_toner_detect_settingField;
        
        private string lcd_backlight_settingField;
        
        private string highlands_mode_settingField;
        
        private int mc_settingField;
        
        private bool mc_settingFieldSpecified;
                
        public IMAGE_DENSITY_ADJUSTMENT_ENTRY image_density_adjustment_setting {
            get {
                return this.image_density_adjustment_settingField;
            }
            set {
                this.image_density_adjustment_settingField = value;
            }
        }
        
        public IMAGE_BACKGROUND_DENSITY_ADJUSTMENT_ENTRY image_background_density_adjustment_setting {
            get {
                return this.image_background_density_adjustment_settingField;
            }
            set {
                this.image_background_density_adjustment_settingField = value;
            }
        }
        
        public string black_line_reduction_setting {
            get {
                return this.black_line_reduction_settingField;
            }
            set {
                this.black_line_reduction_settingField = value;
            }
        }
        
        public string lcd_density_adjustment_setting {
            get {
                return this.lcd_density_adjustment_settingField;
            }
            set {
                this.lcd_density_adjustment_settingField = value;
            }
        }
        
        public string first_print_position {
            get {
                return this.first_print_positionField;
            }
            set {
                this.first_print_positionField = value;
            }
        }
        
        public string silent_mode_setting {
            get {
                return this.silent_mode_settingField;
            }
            set {
                this.silent_mode_settingField = value;
            }
        }
        
        public string print_density_setting {
            get {
                return this.print_density_settingField;
            }
            set {
                this.print_density_settingField = value;
            }
        }
        
        public LOW_TONER_DETECT_ENTRY low_toner_detect_setting {
            get {
                return this.low_toner_detect_settingField;
            }
            set {
                this.low_toner_detect_settingField = value;
            }
        }
        
        public string lcd_backlight_setting {
            get {
                return this.lcd_backlight_settingField;
            }
            set {
                this.lcd_backlight_settingField = value;
            }
        }
        
        public string highlands_mode_setting {
            get {
                return this.highlands_mode_settingField;
            }
            set {
                this.highlands_mode_settingField = value;
            }
        }
        
        public int mc_setting {
            get {
                return this.mc_settingField;
            }
            set {
                this.mc_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mc_settingSpecified {
            get {
                return this.mc_settingFieldSpecified;
            }
            set {
                this.mc_settingFieldSpecified = value;
            }
        }
    }
}
