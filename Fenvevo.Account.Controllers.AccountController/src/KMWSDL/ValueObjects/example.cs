using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects
{
	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	public class CALIBRATION_SETTING_ENTRY
	{
		private string auto_calibration_settingField;

		public string auto_calibration_setting
		{
			get
			{
				return this.auto_calibration_settingField;
			}
			set
			{
				this.auto_calibration_settingField = value;
			}
		}
	}
	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[DesignerCategory("code")]
	public class FAX_REMOTE_DIAGNOSTICS_SETTING_ENTRY
	{
		private string remote_diagnostics_settingField;

		private string remote_diagnostics_idField;

		public string remote_diagnostics_setting
		{
			get
			{
				return this.remote_diagnostics_settingField;
			}
			set
			{
				this.remote_diagnostics_settingField = value;
			}
		}

		public string remote_diagnostics_id
		{
			get
			{
				return this.remote_diagnostics_idField;
			}
			set
			{
				this.remote_diagnostics_idField = value;
			}
		}
	}
	[Serializable]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DesignerCategory("code")]
	public class SCHEDULED_REPORT_MAIL_SETTING_ENTRY
	{
		private string counter_statusField;

		private MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_intervalField;

		public string counter_status
		{
			get
			{
				return this.counter_statusField;
			}
			set
			{
				this.counter_statusField = value;
			}
		}

		public MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_interval
		{
			get
			{
				return this.mail_sending_intervalField;
			}
			set
			{
				this.mail_sending_intervalField = value;
			}
		}
	}
	[Serializable]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DesignerCategory("code")]
	public class MAIL_SENDING_INTERVAL_SETTING_ENTRY
	{
		private string interval_typeField;

		private MAIL_SENDING_INTERVAL_FOR_MONTH_SETTING_ENTRY interval_for_monthField;

		private MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY interval_for_weekField;

		private int interval_for_dayField;

		private bool interval_for_dayFieldSpecified;

		private int interval_for_timeField;

		private bool interval_for_timeFieldSpecified;

		public string interval_type
		{
			get
			{
				return this.interval_typeField;
			}
			set
			{
				this.interval_typeField = value;
			}
		}

		public MAIL_SENDING_INTERVAL_FOR_MONTH_SETTING_ENTRY interval_for_month
		{
			get
			{
				return this.interval_for_monthField;
			}
			set
			{
				this.interval_for_monthField = value;
			}
		}

		public MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY interval_for_week
		{
			get
			{
				return this.interval_for_weekField;
			}
			set
			{
				this.interval_for_weekField = value;
			}
		}

		public int interval_for_day
		{
			get
			{
				return this.interval_for_dayField;
			}
			set
			{
				this.interval_for_dayField = value;
			}
		}

		[XmlIgnore]
		public bool interval_for_daySpecified
		{
			get
			{
				return this.interval_for_dayFieldSpecified;
			}
			set
			{
				this.interval_for_dayFieldSpecified = value;
			}
		}

		public int interval_for_time
		{
			get
			{
				return this.interval_for_timeField;
			}
			set
			{
				this.interval_for_timeField = value;
			}
		}

		[XmlIgnore]
		public bool interval_for_timeSpecified
		{
			get
			{
				return this.interval_for_timeFieldSpecified;
			}
			set
			{
				this.interval_for_timeFieldSpecified = value;
			}
		}
	}
	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	public class MAIL_SENDING_INTERVAL_FOR_MONTH_SETTING_ENTRY
	{
		private int mail_sending_dateField;

		private bool mail_sending_dateFieldSpecified;

		private MONTH_SETTING_ENTRY target_monthField;

		private int mail_sending_timeField;

		private bool mail_sending_timeFieldSpecified;

		public int mail_sending_date
		{
			get
			{
				return this.mail_sending_dateField;
			}
			set
			{
				this.mail_sending_dateField = value;
			}
		}

		[XmlIgnore]
		public bool mail_sending_dateSpecified
		{
			get
			{
				return this.mail_sending_dateFieldSpecified;
			}
			set
			{
				this.mail_sending_dateFieldSpecified = value;
			}
		}

		public MONTH_SETTING_ENTRY target_month
		{
			get
			{
				return this.target_monthField;
			}
			set
			{
				this.target_monthField = value;
			}
		}

		public int mail_sending_time
		{
			get
			{
				return this.mail_sending_timeField;
			}
			set
			{
				this.mail_sending_timeField = value;
			}
		}

		[XmlIgnore]
		public bool mail_sending_timeSpecified
		{
			get
			{
				return this.mail_sending_timeFieldSpecified;
			}
			set
			{
				this.mail_sending_timeFieldSpecified = value;
			}
		}
	}
	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class MONTH_SETTING_ENTRY
	{
		private string januaryField;

		private string februaryField;

		private string marchField;

		private string aprilField;

		private string mayField;

		private string juneField;

		private string julyField;

		private string augustField;

		private string septemberField;

		private string octoberField;

		private string novemberField;

		private string decemberField;

		public string january
		{
			get
			{
				return this.januaryField;
			}
			set
			{
				this.januaryField = value;
			}
		}

		public string february
		{
			get
			{
				return this.februaryField;
			}
			set
			{
				this.februaryField = value;
			}
		}

		public string march
		{
			get
			{
				return this.marchField;
			}
			set
			{
				this.marchField = value;
			}
		}

		public string april
		{
			get
			{
				return this.aprilField;
			}
			set
			{
				this.aprilField = value;
			}
		}

		public string may
		{
			get
			{
				return this.mayField;
			}
			set
			{
				this.mayField = value;
			}
		}

		public string june
		{
			get
			{
				return this.juneField;
			}
			set
			{
				this.juneField = value;
			}
		}

		public string july
		{
			get
			{
				return this.julyField;
			}
			set
			{
				this.julyField = value;
			}
		}

		public string august
		{
			get
			{
				return this.augustField;
			}
			set
			{
				this.augustField = value;
			}
		}

		public string september
		{
			get
			{
				return this.septemberField;
			}
			set
			{
				this.septemberField = value;
			}
		}

		public string october
		{
			get
			{
				return this.octoberField;
			}
			set
			{
				this.octoberField = value;
			}
		}

		public string november
		{
			get
			{
				return this.novemberField;
			}
			set
			{
				this.novemberField = value;
			}
		}

		public string december
		{
			get
			{
				return this.decemberField;
			}
			set
			{
				this.decemberField = value;
			}
		}
	}
	[Serializable]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[DebuggerStepThrough]
	public class MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY
	{
		private string mail_sending_dateField;

		private int mail_sending_timeField;

		private bool mail_sending_timeFieldSpecified;

		public string mail_sending_date
		{
			get
			{
				return this.mail_sending_dateField;
			}
			set
			{
				this.mail_sending_dateField = value;
			}
		}

		public int mail_sending_time
		{
			get
			{
				return this.mail_sending_timeField;
			}
			set
			{
				this.mail_sending_timeField = value;
			}
		}

		[XmlIgnore]
		public bool mail_sending_timeSpecified
		{
			get
			{
				return this.mail_sending_timeFieldSpecified;
			}
			set
			{
				this.mail_sending_timeFieldSpecified = value;
			}
		}
	}
	[Serializable]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[DebuggerStepThrough]
	public class EVENT_MAIL_SETTING_ENTRY
	{
		private int report_intervalField;

		private bool report_intervalFieldSpecified;

		private string paper_empty_settingField;

		private string toner_low_settingField;

		private string toner_empty_settingField;

		private string cover_open_settingField;

		private string paper_jam_settingField;

		private string other_errors_settingField;

		private string near_full_waste_tonerField;

		private string full_waste_tonerField;

		public int report_interval
		{
			get
			{
				return this.report_intervalField;
			}
			set
			{
				this.report_intervalField = value;
			}
		}

		[XmlIgnore]
		public bool report_intervalSpecified
		{
			get
			{
				return this.report_intervalFieldSpecified;
			}
			set
			{
				this.report_intervalFieldSpecified = value;
			}
		}

		public string paper_empty_setting
		{
			get
			{
				return this.paper_empty_settingField;
			}
			set
			{
				this.paper_empty_settingField = value;
			}
		}

		public string toner_low_setting
		{
			get
			{
				return this.toner_low_settingField;
			}
			set
			{
				this.toner_low_settingField = value;
			}
		}

		public string toner_empty_setting
		{
			get
			{
				return this.toner_empty_settingField;
			}
			set
			{
				this.toner_empty_settingField = value;
			}
		}

		public string cover_open_setting
		{
			get
			{
				return this.cover_open_settingField;
			}
			set
			{
				this.cover_open_settingField = value;
			}
		}

		public string paper_jam_setting
		{
			get
			{
				return this.paper_jam_settingField;
			}
			set
			{
				this.paper_jam_settingField = value;
			}
		}

		public string other_errors_setting
		{
			get
			{
				return this.other_errors_settingField;
			}
			set
			{
				this.other_errors_settingField = value;
			}
		}

		public string near_full_waste_toner
		{
			get
			{
				return this.near_full_waste_tonerField;
			}
			set
			{
				this.near_full_waste_tonerField = value;
			}
		}

		public string full_waste_toner
		{
			get
			{
				return this.full_waste_tonerField;
			}
			set
			{
				this.full_waste_tonerField = value;
			}
		}
	}
	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	public class REPORT_MAIL_SETTING_ENTRY
	{
		private string titleField;

		private string e_mail_addressField;

		private EVENT_MAIL_SETTING_ENTRY event_mail_settingField;

		private SCHEDULED_REPORT_MAIL_SETTING_ENTRY scheduled_report_settingField;

		public string title
		{
			get
			{
				return this.titleField;
			}
			set
			{
				this.titleField = value;
			}
		}

		public string e_mail_address
		{
			get
			{
				return this.e_mail_addressField;
			}
			set
			{
				this.e_mail_addressField = value;
			}
		}

		public EVENT_MAIL_SETTING_ENTRY event_mail_setting
		{
			get
			{
				return this.event_mail_settingField;
			}
			set
			{
				this.event_mail_settingField = value;
			}
		}

		public SCHEDULED_REPORT_MAIL_SETTING_ENTRY scheduled_report_setting
		{
			get
			{
				return this.scheduled_report_settingField;
			}
			set
			{
				this.scheduled_report_settingField = value;
			}
		}
	}
	[Serializable]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class MAINTENANCE_MAIL_SETTING_ENTRY
	{
		private string product_idField;

		private string destinationField;

		private string titleField;

		private MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_intervalField;

		public string product_id
		{
			get
			{
				return this.product_idField;
			}
			set
			{
				this.product_idField = value;
			}
		}

		public string destination
		{
			get
			{
				return this.destinationField;
			}
			set
			{
				this.destinationField = value;
			}
		}

		public string title
		{
			get
			{
				return this.titleField;
			}
			set
			{
				this.titleField = value;
			}
		}

		public MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_interval
		{
			get
			{
				return this.mail_sending_intervalField;
			}
			set
			{
				this.mail_sending_intervalField = value;
			}
		}
	}
	[Serializable]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[DebuggerStepThrough]
	public class JOB_END_REPORT_SETTING_ENTRY
	{
		private string attached_sending_image_settingField;

		public string attached_sending_image_setting
		{
			get
			{
				return this.attached_sending_image_settingField;
			}
			set
			{
				this.attached_sending_image_settingField = value;
			}
		}
	}
	[Serializable]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	public class RECEIVING_RESULT_REPORT_SETTING_ENTRY
	{
		private string result_report_settingField;

		private string report_method_settingField;

		private string destinationField;

		public string result_report_setting
		{
			get
			{
				return this.result_report_settingField;
			}
			set
			{
				this.result_report_settingField = value;
			}
		}

		public string report_method_setting
		{
			get
			{
				return this.report_method_settingField;
			}
			set
			{
				this.report_method_settingField = value;
			}
		}

		public string destination
		{
			get
			{
				return this.destinationField;
			}
			set
			{
				this.destinationField = value;
			}
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[DesignerCategory("code")]
	public class FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY
	{
		private string result_report_settingField;

		private string sending_image_attachingField;

		private string attachment_image_settingField;

		public string result_report_setting
		{
			get
			{
				return this.result_report_settingField;
			}
			set
			{
				this.result_report_settingField = value;
			}
		}

		public string sending_image_attaching
		{
			get
			{
				return this.sending_image_attachingField;
			}
			set
			{
				this.sending_image_attachingField = value;
			}
		}

		public string attachment_image_setting
		{
			get
			{
				return this.attachment_image_settingField;
			}
			set
			{
				this.attachment_image_settingField = value;
			}
		}
	}
	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class SENDING_RESULT_REPORT_SETTING_ENTRY
	{
		private FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY fax_ifax_sending_result_report_settingField;

		private string others_result_report_settingField;

		private string cancel_action_settingField;

		public FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY fax_ifax_sending_result_report_setting
		{
			get
			{
				return this.fax_ifax_sending_result_report_settingField;
			}
			set
			{
				this.fax_ifax_sending_result_report_settingField = value;
			}
		}

		public string others_result_report_setting
		{
			get
			{
				return this.others_result_report_settingField;
			}
			set
			{
				this.others_result_report_settingField = value;
			}
		}

		public string cancel_action_setting
		{
			get
			{
				return this.cancel_action_settingField;
			}
			set
			{
				this.cancel_action_settingField = value;
			}
		}
	}
	[Serializable]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	public class REPORT_SETTING_ENTRY
	{
		private string fax_sending_administration_report_settingField;

		private string fax_receiving_administration_report_settingField;

		private SENDING_RESULT_REPORT_SETTING_ENTRY sending_result_report_settingField;

		private RECEIVING_RESULT_REPORT_SETTING_ENTRY receiving_result_report_settingField;

		private JOB_END_REPORT_SETTING_ENTRY job_end_report_settingField;

		private MAINTENANCE_MAIL_SETTING_ENTRY maintenance_mail_settingField;

		private REPORT_MAIL_SETTING_ENTRY[] report_mail_settingField;

		public string fax_sending_administration_report_setting
		{
			get
			{
				return this.fax_sending_administration_report_settingField;
			}
			set
			{
				this.fax_sending_administration_report_settingField = value;
			}
		}

		public string fax_receiving_administration_report_setting
		{
			get
			{
				return this.fax_receiving_administration_report_settingField;
			}
			set
			{
				this.fax_receiving_administration_report_settingField = value;
			}
		}

		public SENDING_RESULT_REPORT_SETTING_ENTRY sending_result_report_setting
		{
			get
			{
				return this.sending_result_report_settingField;
			}
			set
			{
				this.sending_result_report_settingField = value;
			}
		}

		public RECEIVING_RESULT_REPORT_SETTING_ENTRY receiving_result_report_setting
		{
			get
			{
				return this.receiving_result_report_settingField;
			}
			set
			{
				this.receiving_result_report_settingField = value;
			}
		}

		public JOB_END_REPORT_SETTING_ENTRY job_end_report_setting
		{
			get
			{
				return this.job_end_report_settingField;
			}
			set
			{
				this.job_end_report_settingField = value;
			}
		}

		public MAINTENANCE_MAIL_SETTING_ENTRY maintenance_mail_setting
		{
			get
			{
				return this.maintenance_mail_settingField;
			}
			set
			{
				this.maintenance_mail_settingField = value;
			}
		}

		[XmlElement("report_mail_setting")]
		public REPORT_MAIL_SETTING_ENTRY[] report_mail_setting
		{
			get
			{
				return this.report_mail_settingField;
			}
			set
			{
				this.report_mail_settingField = value;
			}
		}
	}
	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	public class SEND_SETTING_ENTRY
	{
		private string address_check_display_settingField;

		private string entry_check_for_new_destField;

		private string ten_key_Field;

		private string send_default_screenField;

		public string address_check_display_setting
		{
			get
			{
				return this.address_check_display_settingField;
			}
			set
			{
				this.address_check_display_settingField = value;
			}
		}

		public string entry_check_for_new_dest
		{
			get
			{
				return this.entry_check_for_new_destField;
			}
			set
			{
				this.entry_check_for_new_destField = value;
			}
		}

		public string ten_key_
		{
			get
			{
				return this.ten_key_Field;
			}
			set
			{
				this.ten_key_Field = value;
			}
		}

		public string send_default_screen
		{
			get
			{
				return this.send_default_screenField;
			}
			set
			{
				this.send_default_screenField = value;
			}
		}
	}
	[Serializable]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	public class COVER_PAGE_ENTRY
	{
		private string cover_page_cassetteField;

		public string cover_page_cassette
		{
			get
			{
				return this.cover_page_cassetteField;
			}
			set
			{
				this.cover_page_cassetteField = value;
			}
		}
	}
	[Serializable]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DesignerCategory("code")]
	public class MEDIA_TYPE_ATTRIBUTE_ENTRY
	{
		private string media_typeField;

		private string name_attributeField;

		private string weight_attributeField;

		private string duplex_attributeField;

		private int density_attributeField;

		private bool density_attributeFieldSpecified;

		public string media_type
		{
			get
			{
				return this.media_typeField;
			}
			set
			{
				this.media_typeField = value;
			}
		}

		public string name_attribute
		{
			get
			{
				return this.name_attributeField;
			}
			set
			{
				this.name_attributeField = value;
			}
		}

		public string weight_attribute
		{
			get
			{
				return this.weight_attributeField;
			}
			set
			{
				this.weight_attributeField = value;
			}
		}

		public string duplex_attribute
		{
			get
			{
				return this.duplex_attributeField;
			}
			set
			{
				this.duplex_attributeField = value;
			}
		}

		public int density_attribute
		{
			get
			{
				return this.density_attributeField;
			}
			set
			{
				this.density_attributeField = value;
			}
		}

		[XmlIgnore]
		public bool density_attributeSpecified
		{
			get
			{
				return this.density_attributeFieldSpecified;
			}
			set
			{
				this.density_attributeFieldSpecified = value;
			}
		}
	}
	[Serializable]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	public class CASSETTE_MEDIA_INFORMATION_ENTRY
	{
		private string cassette_typeField;

		private string media_sizeField;

		private string media_typeField;

		private CUSTOM_MEDIA_SIZE_ENTRY custom_inputField;

		public string cassette_type
		{
			get
			{
				return this.cassette_typeField;
			}
			set
			{
				this.cassette_typeField = value;
			}
		}

		public string media_size
		{
			get
			{
				return this.media_sizeField;
			}
			set
			{
				this.media_sizeField = value;
			}
		}

		public string media_type
		{
			get
			{
				return this.media_typeField;
			}
			set
			{
				this.media_typeField = value;
			}
		}

		public CUSTOM_MEDIA_SIZE_ENTRY custom_input
		{
			get
			{
				return this.custom_inputField;
			}
			set
			{
				this.custom_inputField = value;
			}
		}
	}
	[Serializable]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	public class CUSTOM_MEDIA_SIZE_ENTRY
	{
		private int widthField;

		private bool widthFieldSpecified;

		private int heightField;

		private bool heightFieldSpecified;

		public int width
		{
			get
			{
				return this.widthField;
			}
			set
			{
				this.widthField = value;
			}
		}

		[XmlIgnore]
		public bool widthSpecified
		{
			get
			{
				return this.widthFieldSpecified;
			}
			set
			{
				this.widthFieldSpecified = value;
			}
		}

		public int height
		{
			get
			{
				return this.heightField;
			}
			set
			{
				this.heightField = value;
			}
		}

		[XmlIgnore]
		public bool heightSpecified
		{
			get
			{
				return this.heightFieldSpecified;
			}
			set
			{
				this.heightFieldSpecified = value;
			}
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[DesignerCategory("code")]
	public class AUTO_MEDIA_TYPE_ENTRY
	{
		private string full_color_auto_media_typeField;

		private string monochrome_auto_media_typeField;

		public string full_color_auto_media_type
		{
			get
			{
				return this.full_color_auto_media_typeField;
			}
			set
			{
				this.full_color_auto_media_typeField = value;
			}
		}

		public string monochrome_auto_media_type
		{
			get
			{
				return this.monochrome_auto_media_typeField;
			}
			set
			{
				this.monochrome_auto_media_typeField = value;
			}
		}
	}
	[Serializable]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[GeneratedCode("xsd", "2.0.50727.42")]
	public class CASSETTE_GROUP_SETTING_ENTRY
	{
		private string[] group_settingField;

		[XmlElement("group_setting")]
		public string[] group_setting
		{
			get
			{
				return this.group_settingField;
			}
			set
			{
				this.group_settingField = value;
			}
		}
	}
	[Serializable]
	[XmlType(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[DesignerCategory("code")]
	public class PAPER_HANDLING_SETTING_ENTRY
	{
		private string paper_selectField;

		private string auto_paper_selectField;

		private string default_cassetteField;

		private string special_media_typeField;

		private AUTO_MEDIA_TYPE_ENTRY auto_media_typeField;

		private CASSETTE_MEDIA_INFORMATION_ENTRY[] all_cassette_media_informationField;

		private CUSTOM_MEDIA_SIZE_ENTRY[] all_custom_media_informationField;

		private MEDIA_TYPE_ATTRIBUTE_ENTRY[] all_media_type_attributeField;

		private COVER_PAGE_ENTRY cover_pageField;

		private string size_error_detectionField;

		private CASSETTE_GROUP_SETTING_ENTRY[] cassette_group_settingField;

		private string[] all_custom_media_size_enableField;

		public string paper_select
		{
			get
			{
				return this.paper_selectField;
			}
			set
			{
				this.paper_selectField = value;
			}
		}

		public string auto_paper_select
		{
			get
			{
				return this.auto_paper_selectField;
			}
			set
			{
				this.auto_paper_selectField = value;
			}
		}

		public string default_cassette
		{
			get
			{
				return this.default_cassetteField;
			}
			set
			{
				this.default_cassetteField = value;
			}
		}

		public string special_media_type
		{
			get
			{
				return this.special_media_typeField;
			}
			set
			{
				this.special_media_typeField = value;
			}
		}

		public AUTO_MEDIA_TYPE_ENTRY auto_media_type
		{
			get
			{
				return this.auto_media_typeField;
			}
			set
			{
				this.auto_media_typeField = value;
			}
		}

		[XmlElement("all_cassette_media_information")]
		public CASSETTE_MEDIA_INFORMATION_ENTRY[] all_cassette_media_information
		{
			get
			{
				return this.all_cassette_media_informationField;
			}
			set
			{
				this.all_cassette_media_informationField = value;
			}
		}

		[XmlElement("all_custom_media_information")]
		public CUSTOM_MEDIA_SIZE_ENTRY[] all_custom_media_information
		{
			get
			{
				return this.all_custom_media_informationField;
			}
			set
			{
				this.all_custom_media_informationField = value;
			}
		}

		[XmlElement("all_media_type_attribute")]
		public MEDIA_TYPE_ATTRIBUTE_ENTRY[] all_media_type_attribute
		{
			get
			{
				return this.all_media_type_attributeField;
			}
			set
			{
				this.all_media_type_attributeField = value;
			}
		}

		public COVER_PAGE_ENTRY cover_page
		{
			get
			{
				return this.cover_pageField;
			}
			set
			{
				this.cover_pageField = value;
			}
		}

		public string size_error_detection
		{
			get
			{
				return this.size_error_detectionField;
			}
			set
			{
				this.size_error_detectionField = value;
			}
		}

		[XmlElement("cassette_group_setting")]
		public CASSETTE_GROUP_SETTING_ENTRY[] cassette_group_setting
		{
			get
			{
				return this.cassette_group_settingField;
			}
			set
			{
				this.cassette_group_settingField = value;
			}
		}

		[XmlElement("all_custom_media_size_enable")]
		public string[] all_custom_media_size_enable
		{
			get
			{
				return this.all_custom_media_size_enableField;
			}
			set
			{
				this.all_custom_media_size_enableField = value;
			}
		}
	}
}
