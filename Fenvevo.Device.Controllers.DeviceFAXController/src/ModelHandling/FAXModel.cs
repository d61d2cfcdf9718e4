/*
 * Describes what one fax device model supports: port count, which fields and modes it offers,
 * default pattern names and per-area defaults. FAXModel has no logic; every member is a plain
 * get/set pair. Reference members start null, so lists such as ReceptionMode or AreaDefaultValues
 * stay null until something assigns them. The nested enums define the choices that
 * FAXSettingsValue also uses for line, reception and DRD values.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling
{
    public class FAXModel
    {
        public enum RXMode { AUTO_NORMAL, AUTO_FAX_TEL, AUTO_TAD, MANUAL, AUTO_DRD }
        /// <summary>
        /// RXMode2 has the same members as RXMode with AUTO_DRD and MANUAL swapped. In RXMode,
        /// MANUAL is 3 and AUTO_DRD is 4; in RXMode2, AUTO_DRD is 3 and MANUAL is 4. Map between
        /// the two by name, not by number.
        /// </summary>
        public enum RXMode2 { AUTO_NORMAL, AUTO_FAX_TEL, AUTO_TAD, AUTO_DRD, MANUAL }
        /// <summary>
        /// Numeric values follow declaration order: DTMF 0, PPS_10 1, PPS_20 2. Any stored numeric
        /// form depends on this order.
        /// </summary>
        public enum LineSetting { DTMF, PPS_10, PPS_20 }
        public enum DRD_PATTERN_TYPE { PATTERN1, PATTERN2, PATTERN3, PATTERN4 }
        /// <summary>
        /// Unknown is 0, so an unset DeviceGenerations value reads as Unknown.
        /// </summary>
        public enum DeviceGenerations { Unknown, SF, WC1, WC2, WC3, GDI2 }

        /// <summary>
        /// Stored as an int here, whereas FAXSettingsValue.MaxPort is a string, so moving values
        /// between the two needs conversion.
        /// </summary>
        private int noOfPorts;
        private string basedModelName;
        private string modelName;
        private string countryCode;

        /// <summary>
        /// These pattern names are stored text only. Nothing in this class links them to the
        /// Pattern1 and Pattern2 lists below.
        /// </summary>
        private string receptionSettingPattern;
        private string lineSettingPattern;
        private string autoDRDPattern;

        private bool hasIFAXSupport;
        private bool hasLineSettingSupport;
        private bool isUseDRDPattern;
        private bool isJapanese;

        /// <summary>
        /// Null until assigned, and it may also be empty, so callers must check for both before
        /// searching it.
        /// </summary>
        private List<AreaDefaultValues> areaDefaultValues;

        private List<DRD_PATTERN_TYPE> drdPatternType;

        private List<LineSetting> lineSettingPattern1;
        private List<LineSetting> lineSettingPattern2;
        private FieldDescription port1FaxNameKana;
        private FieldDescription port1FaxName;
        private FieldDescription port1FaxNumber;
        /// <summary>
        /// The per-port lists are separate references from lineSettingPattern1 and
        /// lineSettingPattern2. Changing one list does not change the others.
        /// </summary>
        private List<LineSetting> port1LineSetting;
        private FieldDescription port2FaxName;
        private FieldDescription port2FaxNameKana;
        private FieldDescription port2FaxNumber;
        private List<LineSetting> port2LineSetting;

        /// <summary>
        /// receptionMode and receptionModePattern1 hold RXMode, but receptionModePattern2 holds
        /// RXMode2, so the same mode number can differ between them.
        /// </summary>
        private List<RXMode> receptionMode;
        private List<RXMode> receptionModePattern1;
        private List<RXMode2> receptionModePattern2;

        private FieldDescription bellRingAuto;
        private FieldDescription bellRingTAD;
        private FieldDescription bellRingFaxTel;
        private FieldDescription redialFrequency;
        private bool allowBellRingAuto;
        private bool allowBellRingTAD;
        private bool allowBellringFaxTel;
        private bool allowRedialFrequency;
        private bool allowAutoDRD;

        private bool dialInSetting;
        private FieldDescription dialInNumber;
        private FieldDescription dialInFaxNumber;

        private bool allowDialIn;

        public int NoOfPorts { get => noOfPorts; set => noOfPorts = value; }
        public string BasedModelName { get => basedModelName; set => basedModelName = value; }
        public string ModelName { get => modelName; set => modelName = value; }
        public string CountryCode { get => countryCode; set => countryCode = value; }
        public string ReceptionSettingPattern { get => receptionSettingPattern; set => receptionSettingPattern = value; }
        public string LineSettingPattern { get => lineSettingPattern; set => lineSettingPattern = value; }
        public string AutoDRDPattern { get => autoDRDPattern; set => autoDRDPattern = value; }
        public bool HasIFAXSupport { get => hasIFAXSupport; set => hasIFAXSupport = value; }
        public bool HasLineSettingSupport { get => hasLineSettingSupport; set => hasLineSettingSupport = value; }
        public bool IsUseDRDPattern { get => isUseDRDPattern; set => isUseDRDPattern = value; }
        public bool AllowAutoDRD { get => allowAutoDRD; set => allowAutoDRD = value; }
        public bool IsJapanese { get => isJapanese; set => isJapanese = value; }
        public List<AreaDefaultValues> AreaDefaultValues { get => areaDefaultValues; set => areaDefaultValues = value; }
        public FieldDescription Port1FaxNameKana { get => port1FaxNameKana; set => port1FaxNameKana = value; }
        public FieldDescription Port1FaxName { get => port1FaxName; set => port1FaxName = value; }
        public FieldDescription Port1FaxNumber { get => port1FaxNumber; set => port1FaxNumber = value; }
        public List<LineSetting> Port1LineSetting { get => port1LineSetting; set => port1LineSetting = value; }
        public FieldDescription Port2FaxName { get => port2FaxName; set => port2FaxName = value; }
        public FieldDescription Port2FaxNameKana { get => port2FaxNameKana; set => port2FaxNameKana = value; }
        public FieldDescription Port2FaxNumber { get => port2FaxNumber; set => port2FaxNumber = value; }
        public List<LineSetting> Port2LineSetting { get => port2LineSetting; set => port2LineSetting = value; }
        public List<LineSetting> LineSettingPattern1 { get => lineSettingPattern1; set => lineSettingPattern1 = value; }
        public List<LineSetting> LineSettingPattern2 { get => lineSettingPattern2; set => lineSettingPattern2 = value; }
        public List<RXMode> ReceptionMode { get => receptionMode; set => receptionMode = value; }
        public List<RXMode> ReceptionModePattern1 { get => receptionModePattern1; set => receptionModePattern1 = value; }
        public List<RXMode2> ReceptionModePattern2 { get => receptionModePattern2; set => receptionModePattern2 = value; }
        public List<DRD_PATTERN_TYPE> DRDPatternType { get => drdPatternType; set => drdPatternType = value; }
        public FieldDescription BellRingAuto { get => bellRingAuto; set => bellRingAuto = value; }
        public FieldDescription BellRingTAD { get => bellRingTAD; set => bellRingTAD = value; }
        public FieldDescription BellRingFaxTel { get => bellRingFaxTel; set => bellRingFaxTel = value; }
        public FieldDescription RedialFrequency { get => redialFrequency; set => redialFrequency = value; }
        public bool DialInSetting { get => dialInSetting; set => dialInSetting = value; }
        public FieldDescription DialInNumber { get => dialInNumber; set => dialInNumber = value; }
        public FieldDescription DialInFaxNumber { get => dialInFaxNumber; set => dialInFaxNumber = value; }

        public bool AllowBellRingAuto { get => allowBellRingAuto; set => allowBellRingAuto = value; }
        public bool AllowBellRingTAD { get => allowBellRingTAD; set => allowBellRingTAD = value; }
        public bool AllowBellRingFaxTel { get => allowBellringFaxTel; set => allowBellringFaxTel = value; }
        public bool AllowRedialFrequency { get => allowRedialFrequency; set => allowRedialFrequency = value; }
        public bool AllowDialIn { get => allowDialIn; set => allowDialIn = value; }
        /// <summary>
        /// Typed as object, so it accepts any value, a DeviceGenerations member included. Readers
        /// must cast it, and it is null until set.
        /// </summary>
        public object DeviceGeneration { get; set; }
    }
}
