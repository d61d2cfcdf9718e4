namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class TIMER_SETTING_ENTRY {
        
        private string auto_error_clear_settingField;
        
        private int error_clear_timer_settingField;
        
        private bool error_clear_timer_settingFieldSpecified;
        
        private string auto_sleep_settingField;
        
        private int sleep_timer_settingField;
        
        private bool sleep_timer_settingFieldSpecified;
        
        private int low_power_timer_settingField;
        
        private bool low_power_timer_settingFieldSpecified;
        
        private int interrupted_copy_timer_settingField;
        
        private bool interrupted_copy_timer_settingFieldSpecified;
        
        private string auto_job_skip_settingField;
        
        private int auto_job_skip_timer_settingField;
        
        private bool auto_job_skip_timer_settingFieldSpecified;
        
        private string off_mode_timer_settingField;
        
        private string sleep_action_settingField;
        
        private DEEP_SLEEP_SETTING_ENTRY deep_sleep_settingField;
        
        private OFF_MODE_SETTING_ENTRY off_mode_settingField;

        private string job_separator_sleep_action_settingField;
                
        public string auto_error_clear_setting {
            get {
                return this.auto_error_clear_settingField;
            }
            set {
                this.auto_error_clear_settingField = value;
            }
        }
        
        public int error_clear_timer_setting {
            get {
                return this.error_clear_timer_settingField;
            }
            set {
                this.error_clear_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool error_clear_timer_settingSpecified {
            get {
                return this.error_clear_timer_settingFieldSpecified;
            }
            set {
                this.error_clear_timer_settingFieldSpecified = value;
            }
        }
        
        public string auto_sleep_setting {
            get {
                return this.auto_sleep_settingField;
            }
            set {
                this.auto_sleep_settingField = value;
            }
        }
        
        public int sleep_timer_setting {
            get {
                return this.sleep_timer_settingField;
            }
            set {
                this.sleep_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sleep_timer_settingSpecified {
            get {
                return this.sleep_timer_settingFieldSpecified;
            }
            set {
                this.sleep_timer_settingFieldSpecified = value;
            }
        }
        
        public int low_power_timer_setting {
            get {
                return this.low_power_timer_settingField;
            }
            set {
                this.low_power_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool low_power_timer_settingSpecified {
            get {
                return this.low_power_timer_settingFieldSpecified;
            }
            set {
                this.low_power_timer_settingFieldSpecified = value;
            }
        }
        
        public int interrupted_copy_timer_setting {
            get {
                return this.interrupted_copy_timer_settingField;
            }
            set {
                this.interrupted_copy_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interrupted_copy_timer_settingSpecified {
            get {
                return this.interrupted_copy_timer_settingFieldSpecified;
            }
            set {
                this.interrupted_copy_timer_settingFieldSpecified = value;
            }
        }
        
        public string auto_job_skip_setting {
            get {
                return this.auto_job_skip_settingField;
            }
            set {
                this.auto_job_skip_settingField = value;
            }
        }
        
        public int auto_job_skip_timer_setting {
            get {
                return this.auto_job_skip_timer_settingField;
            }
            set {
                this.auto_job_skip_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_job_skip_timer_settingSpecified {
            get {
                return this.auto_job_skip_timer_settingFieldSpecified;
            }
            set {
                this.auto_job_skip_timer_settingFieldSpecified = value;
            }
        }
        
        public string off_mode_timer_setting {
            get {
                return this.off_mode_timer_settingField;
            }
            set {
                this.off_mode_timer_settingField = value;
            }
        }
        
        public string sleep_action_setting {
            get {
                return this.sleep_action_settingField;
            }
            set {
                this.sleep_action_settingField = value;
            }
        }
        
        public DEEP_SLEEP_SETTING_ENTRY deep_sleep_setting {
            get {
                return this.deep_sleep_settingField;
            }
            set {
                this.deep_sleep_settingField = value;
            }
        }
        
        public OFF_MODE_SETTING_ENTRY off_mode_setting {
            get {
                return this.off_mode_settingField;
            }
            set {
                this.off_mode_settingField = value;
            }
        }

        public string job_separator_sleep_action_setting {
            get {
                return this.job_separator_sleep_action_settingField;
            }
            set {
                this.job_separator_sleep_action_settingField = value;
            }
        }
    }
}
