/*
 * Supplies a fax-settings controller for a named device model, along with the data it carries.
 * DeviceFAXController gets the FAX model group handler from ModelHandler.GetModelHandler(). It
 * uses that handler either to check a model name or to fetch its FAXModel, which the constructor
 * keeps for later reads. Log wraps one log4net logger for the namespace and passes values through
 * LogProtector.Protect before they are written. FAXSettingsValue holds one device's values, mostly
 * in pairs: an enum with a string, or an Allow flag with a value. Nothing in this file keeps those
 * pairs in step.
 */
using System.Reflection;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceFAXController
{
    /// <summary>
    /// A fax controller implementation
    /// This controller is used to control Fax Settings. At this time, only limited function is available
    /// in the controller.
    /// </summary>
    public class DeviceFAXController : IDeviceFAXController
    {
        /// <summary>
        /// Set only by the two-argument constructor and returned by GetFAXSettingModel. It stays
        /// null on instances built with the parameterless constructor.
        /// </summary>
        ModelHandling.FAXModel model = null;
        /// <summary>
        /// The constructor assigns this field the same reference as model, so both point at one
        /// FAXModel instance.
        /// </summary>
        ModelHandling.FAXModel faxModel = null;
        /// <summary>
        /// Public and writable, so callers may replace it after construction. The constructor
        /// stores the argument exactly as given.
        /// </summary>
        public AdaptorParams adaptorParams = null;
        /// <summary>
        /// Does the model lookup once, at construction. GetFAXSettingModel then only reads the
        /// stored result, and whatever GetFAXModel returned is kept unchanged.
        /// </summary>
        public DeviceFAXController(AdaptorParams adaptorParams, string modelName)
        {
            this.adaptorParams = adaptorParams;
            ModelHandling.ModelHandler modelHandler = ModelHandling.ModelHandler.GetModelHandler();
            faxModel = model = modelHandler.GetFAXModelGroupHandler().GetFAXModel(modelName);
        }

        /// <summary>
        /// Leaves adaptorParams and both model fields null, so GetFAXSettingModel returns null on
        /// an instance made this way.
        /// </summary>
        public DeviceFAXController()
        {
        }

        /// <summary>
        /// Answers whether a model is supported without building a controller. The answer comes
        /// entirely from the group handler's CheckModel.
        /// </summary>
        public static bool CheckSupportedModel(string modelName)
        {
            Log.Debug("CheckSupprotedModel called");
            ModelHandling.ModelHandler modelHandler = ModelHandling.ModelHandler.GetModelHandler();
            return modelHandler.GetFAXModelGroupHandler().CheckModel(modelName);
        }

        /// <summary>
        /// Static counterpart of GetFAXSettingModel. It runs a fresh lookup on every call instead
        /// of reading a field filled at construction.
        /// </summary>
        public static ModelHandling.FAXModel GetFAXSettingsModel(string modelName)
        {
            Log.Debug("GetFAXSettingsModel called");
            ModelHandling.ModelHandler modelHandler = ModelHandling.ModelHandler.GetModelHandler();
            return modelHandler.GetFAXModelGroupHandler().GetFAXModel(modelName);
        }

        /// <summary>
        /// Returns the FAXModel captured by the constructor. A later lookup that would give a
        /// different result is not reflected here.
        /// </summary>
        public ModelHandling.FAXModel GetFAXSettingModel()
        {
            return model;
        }
    }

    /// <summary>
    /// Static wrapper that routes every log call in this namespace through one named log4net
    /// logger.
    /// </summary>
    internal class Log
    {
        /// <summary>
        /// Initialised once, when Log is first used, and shared by all its methods. Whether output
        /// appears depends on the log4net configuration for this logger name.
        /// </summary>
        static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
        public static void Debug(string message)
        {
            log.Debug(message);
        }
        /// <summary>
        /// The arguments go to log4net's DebugFormat, which follows String.Format rules, so
        /// placeholders such as {0} in message must match args.
        /// </summary>
        public static void DebugFormat(string message, params object[] args)
        {
            log.DebugFormat(message, args);
        }
        public static void Error(string message)
        {
            log.Error(message);
        }
        public static void ErrorFormat(string message, params object[] args)
        {
            log.ErrorFormat(message, args);
        }
        /// <summary>
        /// Writes a single debug entry: the message, then one line per pair, with each value passed
        /// through LogProtector.Protect and keys written as they are. Hashtable enumeration order
        /// is undefined, so the lines follow no set order. An empty table logs the message alone,
        /// and a null table throws when the loop enumerates it.
        /// </summary>
        public static void DebugHastableInfo(string message, System.Collections.Hashtable info)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(message);
            foreach (System.Collections.DictionaryEntry pair in info)
            {
                // AppendLine runs before each pair, so the message gets no trailing newline and
                // each pair starts its own line. For example, message "Info" with key "a" logs
                // "Info" and then "Key: a, Value: …".
                sb.AppendLine().AppendFormat("Key: {0}, Value: {1}", pair.Key, Core.Security.Protection.LogProtector.Protect(pair.Value));
            }
            log.Debug(sb.ToString());
        }

        /// <summary>
        /// Dumps every public property of o, found by reflection, into one debug entry. o must not
        /// be null, because GetType is called on it before anything else.
        /// </summary>
        public static void DebugObject(string message, object o)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(message);
            // Message and header are joined with no separator, so message "Before" gives
            // "BeforeDebug object: …". AppendLine ends the type-name line.
            sb.AppendLine("Debug object: " + o.GetType().ToString());
            sb.Append("Properties:");
            foreach (PropertyInfo pi in o.GetType().GetProperties())
            {
                // The per-property try keeps one failure from ending the dump. An indexed property
                // needs arguments that GetValue(o, null) does not supply, and a write-only
                // property or a throwing getter also fails; each such property is logged as
                // "Cannot get value" and the loop continues.
                try
                {
                    // Protect runs inside the try, so an exception from it is reported the same
                    // way as a failing getter.
                    sb.AppendLine().AppendFormat("Property {0} has value {1}.", pi.Name, Core.Security.Protection.LogProtector.Protect(pi.GetValue(o, null)));
                }
                catch (System.Exception)
                {
                    sb.AppendLine().AppendFormat("Cannot get value for property {0}", pi.Name);
                }
            }

            log.Debug(sb.ToString());
        }

    }
}

namespace Fenvevo.Device.Controllers.DeviceFAXController.ValueObjects
{
    /// <summary>
    /// Mutable holder for one device's fax values, with no checks in any setter. Most strings start
    /// as string.Empty, but the String companions of the enum fields start as null. Enums start at
    /// their first member and ints at 0.
    /// </summary>
    public class FAXSettingsValue
    {
        private string max_port = string.Empty;

        private string model_name = string.Empty;

        private string fax_name_kana_port1 = string.Empty;
        private string fax_name_port1 = string.Empty;
        private string fax_number_port1 = string.Empty;

        private bool isJapanese = false;

        private string fax_name_kana_port2 = string.Empty;
        private string fax_name_port2 = string.Empty;
        private string fax_number_port2 = string.Empty;


        /// <summary>
        /// Defaults to LineSetting.DTMF, the first member, until set. line_setting_port1_string is
        /// a separate field and is never derived from this one.
        /// </summary>
        private ModelHandling.FAXModel.LineSetting line_setting_port1;
        private ModelHandling.FAXModel.LineSetting line_setting_port2;
        private string line_setting_port1_string;
        private string line_setting_port2_string;

        private ModelHandling.FAXModel.RXMode reception_setting;
        /// <summary>
        /// RXMode and RXMode2 hold the same names in a different order, so casting a value from one
        /// enum to the other changes the mode. Both default to AUTO_NORMAL.
        /// </summary>
        private ModelHandling.FAXModel.RXMode2 reception_setting2;

        /// <summary>
        /// An Allow flag only. No setter here consults it before line settings are stored.
        /// </summary>
        private bool allow_line_settings = false;


        /// <summary>
        /// Defaults to PATTERN1 and is stored apart from auto_drd_selected_pattern_string and
        /// auto_drd_pattern.
        /// </summary>
        private ModelHandling.FAXModel.DRD_PATTERN_TYPE auto_drd_selected_pattern;
        private string auto_drd_selected_pattern_string;

        private bool allow_rings_auto_normal = false;
        private bool allow_rings_auto_fax_tel = false;
        private bool allow_rings_auto_tad = false;

        /// <summary>
        /// Ring counts start at 0 and have no range check. Each pairs with an allow_rings_* flag
        /// that the setters ignore.
        /// </summary>
        private int rings_auto_normal = 0;
        private int rings_auto_tad = 0;
        private int rings_auto_fax_tel = 0;
        private int rings_retry_times = 0;

        private bool allow_dial_in = false;

        private bool dial_in = false;
        private string dial_in_phone_number = string.Empty;
        private string dial_in_fax_number = string.Empty;
        private string country_code = string.Empty;
        private string reception_pattern = string.Empty;
        private bool allow_drd_pattern = false;
        private string auto_drd_pattern = string.Empty;

        /// <summary>
        /// Both reception strings start as null, unlike most string fields here, so readers must
        /// allow for null.
        /// </summary>
        private string reception_setting_string;
        private string reception_setting_string2;
        public string MaxPort
        {
            get
            {
                return this.max_port;
            }
            set
            {
                this.max_port = value;
            }
        }
        public string ModelName
        {
            get
            {
                return this.model_name;
            }
            set
            {
                this.model_name = value;
            }
        }
        public string FAXNameKanaPort1
        {
            get
            {
                return this.fax_name_kana_port1;
            }
            set
            {
                this.fax_name_kana_port1 = value;
            }
        }
        public string FAXNamePort1
        {
            get
            {
                return this.fax_name_port1;
            }
            set
            {
                this.fax_name_port1 = value;
            }
        }

        public string FAXNumberPort1
        {
            get
            {
                return this.fax_number_port1;
            }
            set
            {
                this.fax_number_port1 = value;
            }
        }

        public string FAXNameKanaPort2
        {
            get
            {
                return this.fax_name_kana_port2;
            }
            set
            {
                this.fax_name_kana_port2 = value;
            }
        }
        public string FAXNamePort2
        {
            get
            {
                return this.fax_name_port2;
            }
            set
            {
                this.fax_name_port2 = value;
            }
        }

        public string FAXNumberPort2
        {
            get
            {
                return this.fax_number_port2;
            }
            set
            {
                this.fax_number_port2 = value;
            }
        }

        //Line Settings 
        public bool AllowLineSettings
        {
            get
            {
                return this.allow_line_settings;
            }
            set
            {
                this.allow_line_settings = value;
            }
        }

        public ModelHandling.FAXModel.LineSetting LineSettingPort1
        {
            get
            {
                return this.line_setting_port1;
            }
            set
            {
                this.line_setting_port1 = value;
            }
        }

        public ModelHandling.FAXModel.LineSetting LineSettingPort2
        {
            get
            {
                return this.line_setting_port2;
            }
            set
            {
                this.line_setting_port2 = value;
            }
        }

        public string LineSettingPort1String
        {
            get
            {
                return this.line_setting_port1_string;
            }
            set
            {
                this.line_setting_port1_string = value;
            }
        }
        public string LineSettingPort2String
        {
            get
            {
                return this.line_setting_port2_string;
            }
            set
            {
                this.line_setting_port2_string = value;
            }
        }

        //Reception Settings
        public ModelHandling.FAXModel.RXMode ReceptionSetting
        {
            get
            {
                return this.reception_setting;
            }
            set
            {
                this.reception_setting = value;
            }
        }
        public ModelHandling.FAXModel.RXMode2 ReceptionSetting2
        {
            get
            {
                return this.reception_setting2;
            }
            set
            {
                this.reception_setting2 = value;
            }
        }

        public string ReceptionSettingString
        {
            get
            {
                return this.reception_setting_string;
            }
            set
            {
                this.reception_setting_string = value;
            }
        }

        public string ReceptionSettingString2
        {
            get
            {
                return this.reception_setting_string2;
            }
            set
            {
                this.reception_setting_string2 = value;
            }
        }
        public ModelHandling.FAXModel.DRD_PATTERN_TYPE AutoDRDSelectedPattern
        {
            get
            {
                return this.auto_drd_selected_pattern;
            }
            set
            {
                this.auto_drd_selected_pattern = value;
            }
        }

        public string AutoDRDSelectedPatternString
        {
            get
            {
                return this.auto_drd_selected_pattern_string;
            }
            set
            {
                this.auto_drd_selected_pattern_string = value;
            }
        }
        public bool AllowRingsAutoNormal
        {
            get
            {
                return this.allow_rings_auto_normal;
            }
            set
            {
                this.allow_rings_auto_normal = value;
            }
        }
        public bool AllowRingsAutoFaxTel
        {
            get
            {
                return this.allow_rings_auto_fax_tel;
            }
            set
            {
                this.allow_rings_auto_fax_tel = value;
            }
        }

        public bool AllowRingsAutoTAD
        {
            get
            {
                return this.allow_rings_auto_tad;
            }
            set
            {
                this.allow_rings_auto_tad = value;
            }
        }

        public int RingsAutoNormal
        {
            get
            {
                return this.rings_auto_normal;
            }
            set
            {
                this.rings_auto_normal = value;
            }
        }

        public int RingsAutoTAD
        {
            get
            {
                return this.rings_auto_tad;
            }
            set
            {
                this.rings_auto_tad = value;
            }
        }

        public int RingsAutoFAXTEL
        {
            get
            {
                return this.rings_auto_fax_tel;
            }
            set
            {
                this.rings_auto_fax_tel = value;
            }
        }

        public int RingsRetryTimes
        {
            get
            {
                return this.rings_retry_times;
            }
            set
            {
                this.rings_retry_times = value;
            }
        }

        public bool AllowDialIn
        {
            get
            {
                return this.allow_dial_in;
            }
            set
            {
                this.allow_dial_in = value;
            }
        }

        public bool DialinMode
        {
            get
            {
                return this.dial_in;
            }
            set
            {
                this.dial_in = value;
            }
        }

        public string DialinPhoneNumber
        {
            get
            {
                return this.dial_in_phone_number;
            }
            set
            {
                this.dial_in_phone_number = value;
            }
        }

        public string DialinFAXNumber
        {
            get
            {
                return this.dial_in_fax_number;
            }
            set
            {
                this.dial_in_fax_number = value;
            }
        }

        public string CountryCode
        {
            get
            {
                return this.country_code;
            }
            set
            {
                this.country_code = value;
            }
        }

        public string ReceptionPattern
        {
            get
            {
                return this.reception_pattern;
            }
            set
            {
                this.reception_pattern = value;
            }
        }

        public string AutoDRDPattern
        {
            get
            {
                return this.auto_drd_pattern;
            }
            set
            {
                this.auto_drd_pattern = value;
            }
        }

        public bool AllowDRDPattern
        {
            get
            {
                return this.allow_drd_pattern;
            }
            set
            {
                this.allow_drd_pattern = value;
            }
        }

        public bool IsJapanese
        {
            get
            {
                return isJapanese;
            }
            set
            {
                isJapanese = value;
            }
        }
    }
}
