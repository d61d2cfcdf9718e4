namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public class SYSTEM_SETTING_ENTRY
    {
        private JOB_ACCOUNTING_SETTING_ENTRY job_accounting_settingField;
        /// <remarks/>
        public JOB_ACCOUNTING_SETTING_ENTRY job_accounting_setting
        {
            get
            {
                return this.job_accounting_settingField;
            }
            set
            {
                this.job_accounting_settingField = value;
            }
        }

        private ADJUSTMENT_SETTING_ENTRY adjustment_settingField;
        /// <remarks/>
        public ADJUSTMENT_SETTING_ENTRY adjustment_setting
        {
            get
            {
                return this.adjustment_settingField;
            }
            set
            {
                this.adjustment_settingField = value;
            }
        }

        private AUTO_COLOR_SELECT_SETTING_ENTRY auto_color_select_settingField;
        /// <remarks/>
        public AUTO_COLOR_SELECT_SETTING_ENTRY auto_color_select_setting
        {
            get
            {
                return this.auto_color_select_settingField;
            }
            set
            {
                this.auto_color_select_settingField = value;
            }
        }

        private AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY after_treatment_notification_settingField;
        /// <remarks/>
        public AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY after_treatment_notification_setting
        {
            get
            {
                return this.after_treatment_notification_settingField;
            }
            set
            {
                this.after_treatment_notification_settingField = value;
            }
        }

        private COPIES_LIMIT_SETTING_ENTRY copies_limit_settingField;
        /// <remarks/>
        public COPIES_LIMIT_SETTING_ENTRY copies_limit_setting
        {
            get
            {
                return this.copies_limit_settingField;
            }
            set
            {
                this.copies_limit_settingField = value;
            }
        }

        private INTERFACE_BLOCK_SETTING_ENTRY interface_block_settingField;
        /// <remarks/>
        public INTERFACE_BLOCK_SETTING_ENTRY interface_block_setting
        {
            get
            {
                return this.interface_block_settingField;
            }
            set
            {
                this.interface_block_settingField = value;
            }
        }

        private DATE_TIME_SETTING_ENTRY date_time_settingField;
        /// <remarks/>
        public DATE_TIME_SETTING_ENTRY date_time_setting
        {
            get
            {
                return this.date_time_settingField;
            }
            set
            {
                this.date_time_settingField = value;
            }
        }

        private TIMER_SETTING_ENTRY timer_settingField;
        /// <remarks/>
        public TIMER_SETTING_ENTRY timer_setting
        {
            get
            {
                return this.timer_settingField;
            }
            set
            {
                this.timer_settingField = value;
            }
        }

        private SECURITY_KIT_SETTING_ENTRY security_kit_settingField;
        /// <remarks/>
        public SECURITY_KIT_SETTING_ENTRY security_kit_setting
        {
            get
            {
                return this.security_kit_settingField;
            }
            set
            {
                this.security_kit_settingField = value;
            }
        }

        private CENTI_INCH_SWITCH_SETTING_ENTRY centi_inch_switch_settingField;
        /// <remarks/>
        public CENTI_INCH_SWITCH_SETTING_ENTRY centi_inch_switch_setting
        {
            get
            {
                return this.centi_inch_switch_settingField;
            }
            set
            {
                this.centi_inch_switch_settingField = value;
            }
        }

        private KEY_BOARD_SETTING_ENTRY full_key_board_settingField;
        /// <remarks/>
        public KEY_BOARD_SETTING_ENTRY full_key_board_setting
        {
            get
            {
                return this.full_key_board_settingField;
            }
            set
            {
                this.full_key_board_settingField = value;
            }
        }

        private SOUND_SETTING_ENTRY sound_settingField;
        /// <remarks/>
        public SOUND_SETTING_ENTRY sound_setting
        {
            get
            {
                return this.sound_settingField;
            }
            set
            {
                this.sound_settingField = value;
            }
        }

        private SCAN_ORIGINAL_SETTING_ENTRY scan_original_settingField;
        /// <remarks/>
        public SCAN_ORIGINAL_SETTING_ENTRY scan_original_setting
        {
            get
            {
                return this.scan_original_settingField;
            }
            set
            {
                this.scan_original_settingField = value;
            }
        }

        private AUTO_SCALE_PRIORITY_SETTING_ENTRY auto_scale_priority_settingField;
        /// <remarks/>
        public AUTO_SCALE_PRIORITY_SETTING_ENTRY auto_scale_priority_setting
        {
            get
            {
                return this.auto_scale_priority_settingField;
            }
            set
            {
                this.auto_scale_priority_settingField = value;
            }
        }

        private PAPER_HANDLING_SETTING_ENTRY paper_handling_settingField;
        /// <remarks/>
        public PAPER_HANDLING_SETTING_ENTRY paper_handling_setting
        {
            get
            {
                return this.paper_handling_settingField;
            }
            set
            {
                this.paper_handling_settingField = value;
            }
        }

        private SEND_SETTING_ENTRY send_settingField;
        /// <remarks/>
        public SEND_SETTING_ENTRY send_setting
        {
            get
            {
                return this.send_settingField;
            }
            set
            {
                this.send_settingField = value;
            }
        }

        private REPORT_SETTING_ENTRY report_settingField;
        /// <remarks/>
        public REPORT_SETTING_ENTRY report_setting
        {
            get
            {
                return this.report_settingField;
            }
            set
            {
                this.report_settingField = value;
            }
        }

        private FAX_REMOTE_DIAGNOSTICS_SETTING_ENTRY fax_remote_diagnostics_settingField;
        /// <remarks/>
        public FAX_REMOTE_DIAGNOSTICS_SETTING_ENTRY fax_remote_diagnostics_setting
        {
            get
            {
                return this.fax_remote_diagnostics_settingField;
            }
            set
            {
                this.fax_remote_diagnostics_settingField = value;
            }
        }

        private CALIBRATION_SETTING_ENTRY calibration_settingField;
        /// <remarks/>
        public CALIBRATION_SETTING_ENTRY calibration_setting
        {
            get
            {
                return this.calibration_settingField;
            }
            set
            {
                this.calibration_settingField = value;
            }
        }

        private FILE_SETTING_ENTRY file_settingField;
        /// <remarks/>
        public FILE_SETTING_ENTRY file_setting
        {
            get
            {
                return this.file_settingField;
            }
            set
            {
                this.file_settingField = value;
            }
        }

        private JOB_LOG_SETTING_ENTRY job_log_settingField;
        /// <remarks/>
        public JOB_LOG_SETTING_ENTRY job_log_setting
        {
            get
            {
                return this.job_log_settingField;
            }
            set
            {
                this.job_log_settingField = value;
            }
        }

        private ASSET_NUMBER_SETTING_ENTRY asset_number_settingField;
        /// <remarks/>
        public ASSET_NUMBER_SETTING_ENTRY asset_number_setting
        {
            get
            {
                return this.asset_number_settingField;
            }
            set
            {
                this.asset_number_settingField = value;
            }
        }

        private EXCLUSIVE_BLACK_AND_WHITE_SETTING_ENTRY exclusive_black_and_white_settingField;
        /// <remarks/>
        public EXCLUSIVE_BLACK_AND_WHITE_SETTING_ENTRY exclusive_black_and_white_setting
        {
            get
            {
                return this.exclusive_black_and_white_settingField;
            }
            set
            {
                this.exclusive_black_and_white_settingField = value;
            }
        }

        private CONFIDENTIAL_DOCUMENT_GUARD_SETTING_ENTRY confidential_document_guard_settingField;
        /// <remarks/>
        public CONFIDENTIAL_DOCUMENT_GUARD_SETTING_ENTRY confidential_document_guard_setting
        {
            get
            {
                return this.confidential_document_guard_settingField;
            }
            set
            {
                this.confidential_document_guard_settingField = value;
            }
        }

        private ORIGINAL_ORIENTATION_CONFIRMATION_SETTING_ENTRY original_orientation_confirmation_settingField;
        /// <remarks/>
        public ORIGINAL_ORIENTATION_CONFIRMATION_SETTING_ENTRY original_orientation_confirmation_setting
        {
            get
            {
                return this.original_orientation_confirmation_settingField;
            }
            set
            {
                this.original_orientation_confirmation_settingField = value;
            }
        }

        private IC_CARD_SETTING_ENTRY ic_card_settingField;
        /// <remarks/>
        public IC_CARD_SETTING_ENTRY ic_card_setting
        {
            get
            {
                return this.ic_card_settingField;
            }
            set
            {
                this.ic_card_settingField = value;
            }
        }

        private SSFC_JOB_LOG_SETTING_ENTRY ssfc_job_log_settingField;
        /// <remarks/>
        public SSFC_JOB_LOG_SETTING_ENTRY ssfc_job_log_setting
        {
            get
            {
                return this.ssfc_job_log_settingField;
            }
            set
            {
                this.ssfc_job_log_settingField = value;
            }
        }

        private STORE_SENDING_ORIGINAL_IMAGE_SETTING_ENTRY store_sending_original_image_settingField;
        /// <remarks/>
        public STORE_SENDING_ORIGINAL_IMAGE_SETTING_ENTRY store_sending_original_image_setting
        {
            get
            {
                return this.store_sending_original_image_settingField;
            }
            set
            {
                this.store_sending_original_image_settingField = value;
            }
        }

        private BATES_STAMP_SETTING_ENTRY stamp_settingField;
        /// <remarks/>
        public BATES_STAMP_SETTING_ENTRY stamp_setting
        {
            get
            {
                return this.stamp_settingField;
            }
            set
            {
                this.stamp_settingField = value;
            }
        }

        private FINISHER_SETTING_ENTRY finisher_settingField;
        /// <remarks/>
        public FINISHER_SETTING_ENTRY finisher_setting
        {
            get
            {
                return this.finisher_settingField;
            }
            set
            {
                this.finisher_settingField = value;
            }
        }

        private EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY external_address_book_settingField;
        /// <remarks/>
        public EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY external_address_book_setting
        {
            get
            {
                return this.external_address_book_settingField;
            }
            set
            {
                this.external_address_book_settingField = value;
            }
        }

        private JOB_DISPLAY_SETTING_ENTRY job_display_settingField;
        /// <remarks/>
        public JOB_DISPLAY_SETTING_ENTRY job_display_setting
        {
            get
            {
                return this.job_display_settingField;
            }
            set
            {
                this.job_display_settingField = value;
            }
        }

        private LOGICAL_INTERFACE_BLOCK_SETTING_ENTRY logical_interface_block_settingField;
        /// <remarks/>
        public LOGICAL_INTERFACE_BLOCK_SETTING_ENTRY logical_interface_block_setting
        {
            get
            {
                return this.logical_interface_block_settingField;
            }
            set
            {
                this.logical_interface_block_settingField = value;
            }
        }
    }
}
