/*
 * Holds one area's defaults for a fax model: the area and country code, default pattern names,
 * which settings the area allows, and field descriptions for names, numbers, ring counts, redial
 * and dial-in. Its members mirror most of FAXModel's, but nothing in this class copies values
 * between the two.
 */
namespace Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling
{
    /// <summary>
    /// No logic and no validation. Every reference member starts null and every flag false until
    /// set.
    /// </summary>
    public class AreaDefaultValues
    {
        private string area;
        private string countryCode;

        private string receptionSettingPattern;
        private string lineSettingPattern;
        private string autoDRDPattern;

        private bool allowDialIn;
        /// <summary>
        /// These ring flags are named Normal and Tad, while FAXModel uses AllowBellRingAuto and
        /// AllowBellRingTAD. Code that matches the two classes' members by name will miss these
        /// pairs.
        /// </summary>
        private bool allowBellRingNormal;
        private bool allowBellRingTad;
        private bool allowBellRingFaxTel;
        /// <summary>
        /// FAXModel has no members with these two names; the nearest it has is
        /// HasLineSettingSupport.
        /// </summary>
        private bool allowReceptionSettings;
        private bool allowLineSettings;
        private bool allowAutoDRD;

        private FieldDescription port1FaxNameKana;
        private FieldDescription port1FaxName;
        private FieldDescription port1FaxNumber;
        private FieldDescription port2FaxName;
        private FieldDescription port2FaxNameKana;
        private FieldDescription port2FaxNumber;
        private FieldDescription bellRingAuto;
        private FieldDescription bellRingTAD;
        private FieldDescription bellRingFaxTel;
        private FieldDescription redialFrequency;
        /// <summary>
        /// A separate flag from allowDialIn. Each is set on its own, and neither is derived from
        /// the other.
        /// </summary>
        private bool dialInSetting;
        private FieldDescription dialInNumber;
        private FieldDescription dialInFaxNumber;

        public string Area { get => area; set => area = value; }
        public string CountryCode { get => countryCode; set => countryCode = value; }
        public string ReceptionSettingPattern { get => receptionSettingPattern; set => receptionSettingPattern = value; }
        public string LineSettingPattern { get => lineSettingPattern; set => lineSettingPattern = value; }
        public string AutoDRDPattern { get => autoDRDPattern; set => autoDRDPattern = value; }
        public bool AllowDialIn { get => allowDialIn; set => allowDialIn = value; }
        public bool AllowBellRingNormal { get => allowBellRingNormal; set => allowBellRingNormal = value; }
        public bool AllowBellRingTad { get => allowBellRingTad; set => allowBellRingTad = value; }
        public bool AllowBellRingFaxTel { get => allowBellRingFaxTel; set => allowBellRingFaxTel = value; }
        public bool AllowReceptionSettings { get => allowReceptionSettings; set => allowReceptionSettings = value; }
        public bool AllowLineSettings { get => allowLineSettings; set => allowLineSettings = value; }
        public bool AllowAutoDRD { get => allowAutoDRD; set => allowAutoDRD = value; }
        public FieldDescription Port1FaxNameKana { get => port1FaxNameKana; set => port1FaxNameKana = value; }
        public FieldDescription Port1FaxName { get => port1FaxName; set => port1FaxName = value; }
        public FieldDescription Port1FaxNumber { get => port1FaxNumber; set => port1FaxNumber = value; }
        public FieldDescription Port2FaxName { get => port2FaxName; set => port2FaxName = value; }
        public FieldDescription Port2FaxNameKana { get => port2FaxNameKana; set => port2FaxNameKana = value; }
        public FieldDescription Port2FaxNumber { get => port2FaxNumber; set => port2FaxNumber = value; }
        public FieldDescription BellRingAuto { get => bellRingAuto; set => bellRingAuto = value; }
        public FieldDescription BellRingTAD { get => bellRingTAD; set => bellRingTAD = value; }
        public FieldDescription BellRingFaxTel { get => bellRingFaxTel; set => bellRingFaxTel = value; }
        public FieldDescription RedialFrequency { get => redialFrequency; set => redialFrequency = value; }
        public bool DialInSetting { get => dialInSetting; set => dialInSetting = value; }
        public FieldDescription DialInNumber { get => dialInNumber; set => dialInNumber = value; }
        public FieldDescription DialInFaxNumber { get => dialInFaxNumber; set => dialInFaxNumber = value; }
    }
}
