/*
 * Lets the user edit a printer's fax settings, starting from per-region defaults held in the
 * device model. On construction the dialog builds its four sections and picks a starting region
 * from one of these: the stored row, OEM status, a "(J)" model name, or the model's own country
 * code. It then fills the region list. Choosing a region builds a reduced FAXModel from that
 * region's area defaults, and InitializeData pushes it, together with FAXSettingsValueObject, into
 * every section. The operation string moves from "new" or "open" to "initialized" so that the
 * first data load runs only once. OK validates every section, lets each one write its fields into
 * FAXSettingsValueObject in turn, and stores the result in the controller's data row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceFAXSettings.Resources;
using Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceFAXController.ValueObjects;
using log4net;
namespace Fenvevo.Device.Applications.DeviceFAXSettings.Gui
{
    /// <summary>
    /// Dialog box to implement the gui interactions necessary to change
    /// the printer fax settings.
    /// </summary>
    public class DeviceFAXSettingsDlg : Form
    {
        #region Members
        /// <summary>
        /// Region codes are used two ways: as keys of the region list, and as the values matched
        /// against AreaDefaultValues.CountryCode. COUNTRY_CODE_UNKNOWN is passed to that lookup for
        /// any code not listed here.
        /// </summary>
        private const string COUNTRY_CODE_UNKNOWN = "unknown";
        private const string COUNTRY_CODE_NORTH_AMERICA = "181";
        private const string COUNTRY_CODE_EUROPE = "253";
        private const string COUNTRY_CODE_SOUTH_AMERICA = "159";
        private const string COUNTRY_CODE_SAUDI_ARABIA = "152";
        private const string COUNTRY_CODE_ISRAEL = "088";
        private const string COUNTRY_CODE_AUSTRALIA = "009";
        private const string COUNTRY_CODE_NEW_ZEALAND = "126";
        private const string COUNTRY_CODE_SINGAPORE = "156";
        private const string COUNTRY_CODE_TAIWAN = "254";
        private const string COUNTRY_CODE_KOREA = "097";
        private const string COUNTRY_CODE_CHINA = "038";
        private const string COUNTRY_CODE_JAPAN = "000";
        private const string COUNTRY_CODE_ARGENTINA = "007";
        /// <summary>
        /// A single list shared by every instance of the dialog; it is exposed through
        /// VisibleInstances.
        /// </summary>
        private static readonly List<DeviceFAXSettingsDlg> visibleInstances = new List<DeviceFAXSettingsDlg>();
        private const string sectionPath = "/Fenvevo/DeviceFAXSettings/Sections";
        private string selectedCountryCode;
        /// <summary>
        /// Load state read by the combo handlers and InitializeData: "new" or "open" means the
        /// first load is still pending, and "initialized" means it has run. The default constructor
        /// leaves it empty.
        /// </summary>
        string operation = string.Empty;
        /// <summary>
        /// Must be set before InitializeSections runs, because both the starting region and the
        /// list contents depend on it.
        /// </summary>
        private bool isOEM;
        /// <summary>
        /// These four instances are replaced in InitializeSections by the instances the properties
        /// panel actually holds.
        /// </summary>
        DialInSettingsSection dialInSettingsSection = new DialInSettingsSection();
        LineSettingSection lineSettingSection = new LineSettingSection();
        ReceptionSection receptionSection = new ReceptionSection();
        CommonSection commonSection = new CommonSection();
        /// <summary>
        /// Optional owner window; when set before the dialog is shown, the Load handler centres the
        /// dialog on it.
        /// </summary>
        private Form toCenterWith;
        private DeviceFAXSettingsPropertyController _propertyController;
        private string _controllerId = string.Empty;
        /// <summary>
        /// Working copy of the settings. Data loading fills it, the sections read it, and each
        /// section's SaveData returns an updated copy on OK.
        /// </summary>
        public FAXSettingsValue FAXSettingsValueObject { get; set; } = new FAXSettingsValue();
        /// <summary>
        /// Full region list in a fixed order, with each display text built as "code - name".
        /// PopulateCountryComboBox picks entries by position: index 2 is Europe and index 11 is
        /// Japan, so reordering this list changes which regions restricted models see.
        /// </summary>
        List<KeyValuePair<string, string>> cmbCountryMainObject = new List<KeyValuePair<string, string>>
        {
                { new KeyValuePair<string, string>(COUNTRY_CODE_NORTH_AMERICA, string.Concat(COUNTRY_CODE_NORTH_AMERICA, " - ",StringResource.CMB_COUNTRY_NORTH_AMERICA))},
                { new KeyValuePair<string, string>(COUNTRY_CODE_SOUTH_AMERICA, string.Concat(COUNTRY_CODE_SOUTH_AMERICA," - ",StringResource.CMB_COUNTRY_SOUTH_AMERICA))},
                { new KeyValuePair<string, string>(COUNTRY_CODE_EUROPE, string.Concat(COUNTRY_CODE_EUROPE," - ",StringResource.CMB_COUNTRY_EUROPE))},
                { new KeyValuePair<string, string>(COUNTRY_CODE_SAUDI_ARABIA, string.Concat(COUNTRY_CODE_SAUDI_ARABIA," - ",StringResource.CMB_COUNTRY_SAUDI_ARABIA))},
                { new KeyValuePair<string, string>(COUNTRY_CODE_ISRAEL, string.Concat(COUNTRY_CODE_ISRAEL," - ",StringResource.CMB_COUNTRY_ISRAEL))},
                { new KeyValuePair<string, string>(COUNTRY_CODE_AUSTRALIA, string.Concat(COUNTRY_CODE_AUSTRALIA," - ",StringResource.CMB_COUNTRY_AUSTRALIA))},
                { new KeyValuePair<string, string>(COUNTRY_CODE_NEW_ZEALAND, string.Concat(COUNTRY_CODE_NEW_ZEALAND," - ",StringResource.CMB_COUNTRY_NEW_ZEALAND))},
                { new KeyValuePair<string, string>(COUNTRY_CODE_SINGAPORE, string.Concat(COUNTRY_CODE_SINGAPORE," - ",StringResource.CMB_COUNTRY_SINGAPORE))},
                { new KeyValuePair<string, string>(COUNTRY_CODE_TAIWAN, string.Concat(COUNTRY_CODE_TAIWAN," - ",StringResource.CMB_COUNTRY_TAIWAN))},
                { new KeyValuePair<string, string>(COUNTRY_CODE_KOREA, string.Concat(COUNTRY_CODE_KOREA," - ",StringResource.CMB_COUNTRY_KOREA))},
                { new KeyValuePair<string, string>(COUNTRY_CODE_CHINA, string.Concat(COUNTRY_CODE_CHINA," - ",StringResource.CMB_COUNTRY_CHINA))},
                { new KeyValuePair<string, string>(COUNTRY_CODE_JAPAN, string.Concat(COUNTRY_CODE_JAPAN," - ",StringResource.CMB_COUNTRY_JAPAN))},
                { new KeyValuePair<string, string>(COUNTRY_CODE_ARGENTINA, string.Concat(COUNTRY_CODE_ARGENTINA," - ",StringResource.CMB_COUNTRY_ARGENTINA))}
            };
        /// <summary>
        /// Filled by PopulateCountryComboBox and bound as the combo's DataSource, so its indexes
        /// match the combo's SelectedIndex values.
        /// </summary>
        List<KeyValuePair<string, string>> cmbCountryCurrentObject = new List<KeyValuePair<string, string>>();
        
        public DeviceFAXSettingsPropertyController DeviceFAXSettingsPropertyControllers => _propertyController;
        public string SelectedCountryCode { get => selectedCountryCode; set => selectedCountryCode = value; }
        public Form ToCenterWith { get => toCenterWith; set => toCenterWith = value; }

        private System.ComponentModel.IContainer components = null;
        private Button buttonCancel;
        private Button buttonOK;
        private PropertiesPanel pnlProperties;
        private ComboBox cmbCountryCode;
        private Label lblCountryCode;
       
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceFAXSettingsDlg(DeviceFAXSettingsPropertyController propertyController, string controllerId, string operation)
        {
            // Must come first, because InitializeSections uses pnlProperties and cmbCountryCode,
            // which are created here.
            InitializeComponent();
            this._propertyController = propertyController;
            this._controllerId = controllerId;
            this.operation = operation;
            this.isOEM = Fenvevo.Core.Services.Configuration.Configuration.Oem; // what 014's Utilites.IsOem returns
            // Runs after _controllerId and isOEM are assigned, because it reads both to choose the
            // starting region.
            InitializeSections();
        }

        public DeviceFAXSettingsDlg()
        {
            InitializeComponent();
            InitializeSections();
        }
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        #endregion
        #region Helper Methods

        /// <summary>
        /// Registers the sections with the panel, chooses the starting region and binds the region
        /// combo. Binding the combo can raise SelectedIndexChanged, which performs the first data
        /// load.
        /// </summary>
        private void InitializeSections()
        {
            // The assignments inside the initializer replace the instances created by the field
            // initializers.
            ArrayList sections = new ArrayList
            {
                (commonSection = new CommonSection()),
                (lineSettingSection = new LineSettingSection()),
                (receptionSection = new ReceptionSection()),
                (dialInSettingsSection = new DialInSettingsSection())
            };
            // The loop below re-reads the sections from the panel, so the fields refer to exactly
            // the objects the panel shows. Matching is on the exact type, so a subclass of a
            // section type would not be picked up.
            pnlProperties.AddPropertiesSections(this, sections);
            foreach (IPropertiesSection section in pnlProperties.Sections)
            {
                UserControl userControl = (UserControl)section;
                if (typeof(CommonSection) == userControl.GetType())
                    commonSection = (CommonSection)userControl;
                else if (typeof(LineSettingSection) == userControl.GetType())
                    lineSettingSection = (LineSettingSection)userControl;
                else if (typeof(ReceptionSection) == userControl.GetType())
                    receptionSection = (ReceptionSection)userControl;
                else if (typeof(DialInSettingsSection) == userControl.GetType())
                    dialInSettingsSection = (DialInSettingsSection)userControl;
            }

            // A stored row wins over every other source. Otherwise the order is: a "(J)" model
            // gives Japan, OEM gives Europe, an empty model code gives North America, and anything
            // else uses the model's own code.
            if (DeviceFAXSettingsPropertyController.RecordExist(_controllerId))
            {
                DataRow row = DeviceFAXSettingsPropertyController.GetDataSetRowData(_controllerId);
                this.SelectedCountryCode = row["country_code"].ToString();
                // The model's country code is cleared after it has been read, so it steers only
                // this first selection.
                _propertyController.Model.CountryCode = string.Empty;
            }
            else
            {
                // "(J)" in the model name is the marker for Japanese models, here and in
                // PopulateCountryComboBox and MainModelDefaultsToAssignModel.
                bool isJapan = _propertyController.Model.ModelName.Contains("(J)") ? true : false;
                if (isJapan)
                {
                    SelectedCountryCode = COUNTRY_CODE_JAPAN;
                }
                else if (isOEM)
                {
                    SelectedCountryCode = COUNTRY_CODE_EUROPE;
                }
                else if (string.IsNullOrEmpty(_propertyController.Model.CountryCode))
                {
                    SelectedCountryCode = COUNTRY_CODE_NORTH_AMERICA;
                }
                else
                {
                    SelectedCountryCode = _propertyController.Model.CountryCode;
                    _propertyController.Model.CountryCode = string.Empty;
                }
            }
            // The list must be filled before it becomes the DataSource. The combo binds to the
            // list itself, so entries added afterwards would not show without rebinding.
            PopulateCountryComboBox(_propertyController.Model.ModelName);
            // Binding can raise SelectedIndexChanged. The handler loads data for
            // SelectedCountryCode, which was already set above, not for the row the combo happens
            // to show.
            cmbCountryCode.DataSource = cmbCountryCurrentObject;
            cmbCountryCode.DisplayMember = "Value";
            cmbCountryCode.ValueMember = "Key";
            // If SelectedCountryCode is not in the current list, for example a stored Japan code
            // on a non-Japanese model, FirstOrDefault returns a default pair. IndexOf then gives
            // -1 and the combo is left with no selection.
            var result = cmbCountryCurrentObject.Where(x => x.Key == SelectedCountryCode).FirstOrDefault();
            cmbCountryCode.SelectedIndex = cmbCountryCurrentObject.IndexOf(result);
        }

        /// <summary>
        /// Initializes the controls of all sections with the given model and settings.
        /// </summary>
        protected void UpdateControls(FAXModel faxModel, FAXSettingsValue faxSettingsValue, bool isSecondRun)
        {
            // Every section gets the same model, value object and flag. The flag is true only when
            // the values shown belong to the region now selected.
            this.commonSection.InitializeControls(faxModel, faxSettingsValue, isSecondRun);
            this.lineSettingSection.InitializeControls(faxModel, faxSettingsValue, isSecondRun);
            this.receptionSection.InitializeControls(faxModel, faxSettingsValue, isSecondRun);
            this.dialInSettingsSection.InitializeControls(faxModel, faxSettingsValue, isSecondRun);
        }

        /// <summary>
        /// Decides where the displayed values come from. If a row exists, the values come from the
        /// row, and the flag records whether the row's region matches. On the first "open" without
        /// a row, the controller's FaxSettingsValue is copied and saved. Otherwise a fresh row is
        /// created and the current FAXSettingsValueObject is shown.
        /// </summary>
        private void InitializeData(FAXModel modelByCountryCode)
        {
            if (DeviceFAXSettingsPropertyController.RecordExist(_controllerId))
            {
                var row = DeviceFAXSettingsPropertyController.GetDataSetRowData(_controllerId);
                PopulateFAXSettingsValue(row, modelByCountryCode);
                // Example: the stored row holds Europe and the user picks Australia. The codes
                // differ, so the sections receive the stored values with isSecondRun false.
                if (row["country_code"].ToString() == modelByCountryCode.CountryCode)
                {
                    UpdateControls(modelByCountryCode, this.FAXSettingsValueObject, isSecondRun: true);
                }
                else
                {
                    UpdateControls(modelByCountryCode, this.FAXSettingsValueObject, isSecondRun: false);
                }
            }
            else if (operation.Equals("open"))
            {
                // The row must exist before UpdateRowData writes into it.
                DeviceFAXSettingsPropertyController.InitializeDataSetRowData(_controllerId, modelByCountryCode);
                PopulateFAXSettingsValue(_propertyController.FaxSettingsValue, modelByCountryCode);
                DeviceFAXSettingsPropertyController.UpdateRowData(_controllerId, modelByCountryCode, this.FAXSettingsValueObject);
                UpdateControls(modelByCountryCode, this.FAXSettingsValueObject, isSecondRun: true);
                // Set here as well as in the SelectedIndexChanged handler, so this branch runs at
                // most once per dialog.
                operation = "initialized";
            }
            else
            {
                // Used for "new" and for later region changes without a stored row.
                // FAXSettingsValueObject is passed on unchanged, with isSecondRun false.
                DeviceFAXSettingsPropertyController.InitializeDataSetRowData(_controllerId, modelByCountryCode);
                UpdateControls(modelByCountryCode, this.FAXSettingsValueObject, isSecondRun: false);
            }
        }
        /// <summary>
        /// The lock covers only reading the field; the shared list itself is returned, not a copy.
        /// </summary>
        public static List<DeviceFAXSettingsDlg> VisibleInstances
        {
            get
            {
                // Get all visible instances if any
                // Concurrent access to the visibleInstances must be synchronized here
                lock (visibleInstances)
                {
                    return visibleInstances;
                }
            }
        }

        /// <summary>
        /// Fills the visible region list. "(J)" models get only Japan, OEM builds get only Europe,
        /// and all others get every region except Japan. The "(J)" check comes first, so a Japanese
        /// OEM model still gets Japan.
        /// </summary>
        private void PopulateCountryComboBox(string modelName)
        {
            if (modelName.Contains("(J)"))
            {
                cmbCountryCurrentObject.Add(cmbCountryMainObject[11]);

            }
            else if (isOEM)
            {
                cmbCountryCurrentObject.Add(cmbCountryMainObject[2]);
            }
            else
            {
                // Entries keep their order from cmbCountryMainObject, with Japan left out.
                foreach(KeyValuePair<string,string> val in cmbCountryMainObject)
                {
                    if(!val.Key.Equals(COUNTRY_CODE_JAPAN))
                    {
                        cmbCountryCurrentObject.Add(val);
                    }
                }
            }
        }
        /// <summary>
        /// Reads a stored row into FAXSettingsValueObject with direct casts, so each column must
        /// hold a value of the cast type. The Allow* flags are not set here and keep whatever
        /// values they already had.
        /// </summary>
        private void PopulateFAXSettingsValue(DataRow row, FAXModel fAXModel)
        {
            var lineSetting = new List<FAXModel.LineSetting>();
            var rxMode = new List<FAXModel.RXMode>();
            FAXSettingsValueObject.CountryCode = row["country_code"] != null ? (string)row["country_code"] : "";
            FAXSettingsValueObject.FAXNameKanaPort1 = row["fax_name_kana_port1"] != null ? (string)row["fax_name_kana_port1"] : "";
            FAXSettingsValueObject.FAXNamePort1 = (string)row["fax_name_port1"];
            FAXSettingsValueObject.FAXNumberPort1 = (string)row["fax_number_port1"];
            FAXSettingsValueObject.LineSettingPort1 = (FAXModel.LineSetting)row["line_setting_port1"];
            // Port 2 columns are read only for two-port models; otherwise the port 2 fields keep
            // their earlier values.
            if (fAXModel.NoOfPorts == 2)
            {
                FAXSettingsValueObject.FAXNameKanaPort2 = row["fax_name_kana_port2"] != null ? (string)row["fax_name_kana_port2"] : "";
                FAXSettingsValueObject.FAXNamePort2 = (string)row["fax_name_port2"];
                FAXSettingsValueObject.FAXNumberPort2 = (string)row["fax_number_port2"];
                FAXSettingsValueObject.LineSettingPort2 = (FAXModel.LineSetting)row["line_setting_port2"];
            }
            FAXSettingsValueObject.ReceptionPattern = row["reception_pattern"].ToString();
            FAXSettingsValueObject.ReceptionSetting = (FAXModel.RXMode)row["reception_setting"];
            // For the second reception pattern, the same reception_setting column is also read as
            // an RXMode2 value.
            if ((FAXSettingsValueObject.ReceptionPattern).Equals("pattern2"))
            {
                FAXSettingsValueObject.ReceptionSetting2 = (FAXModel.RXMode2)row["reception_setting"];
            }
            FAXSettingsValueObject.RingsAutoNormal = (int)row["rings_auto_normal"];
            FAXSettingsValueObject.RingsAutoTAD = (int)row["rings_auto_tad"];
            FAXSettingsValueObject.RingsAutoFAXTEL = (int)row["rings_auto_fax_tel"];
            FAXSettingsValueObject.RingsRetryTimes = (int)row["retry_times"];
            FAXSettingsValueObject.DialinMode = (bool)row["dialin"];
            FAXSettingsValueObject.DialinPhoneNumber = (string)row["dialin_phone_number"];
            FAXSettingsValueObject.DialinFAXNumber = (string)row["dialin_fax_number"];
            FAXSettingsValueObject.AutoDRDSelectedPattern = (FAXModel.DRD_PATTERN_TYPE)row["auto_drd_selected_pattern"];
        }

        /// <summary>
        /// Copies a value object field by field. Null strings become empty strings, and port 2
        /// fields are copied only for two-port models.
        /// </summary>
        private void PopulateFAXSettingsValue(FAXSettingsValue value, FAXModel model)
        {
            var lineSetting = new List<FAXModel.LineSetting>();
            var rxMode = new List<FAXModel.RXMode>();
            FAXSettingsValueObject.CountryCode = value.CountryCode != null ? value.CountryCode.ToString() : "";

            FAXSettingsValueObject.FAXNameKanaPort1 = value.FAXNameKanaPort1 != null ? value.FAXNameKanaPort1.ToString() : "";
            FAXSettingsValueObject.FAXNamePort1 = value.FAXNamePort1 != null ? value.FAXNamePort1.ToString() : "";
            FAXSettingsValueObject.FAXNumberPort1 = value.FAXNumberPort1 != null ? value.FAXNumberPort1.ToString() : "";
            FAXSettingsValueObject.LineSettingPort1 = value.LineSettingPort1;
            if (model.NoOfPorts == 2)
            {
                FAXSettingsValueObject.FAXNameKanaPort2 = value.FAXNameKanaPort2 != null ? value.FAXNameKanaPort2.ToString() : "";
                FAXSettingsValueObject.FAXNamePort2 = value.FAXNamePort2 != null ? value.FAXNamePort2.ToString() : "";
                FAXSettingsValueObject.FAXNumberPort2 = value.FAXNumberPort2 != null ? value.FAXNumberPort2.ToString() : "";
                FAXSettingsValueObject.LineSettingPort2 = value.LineSettingPort2;
            }
            FAXSettingsValueObject.ReceptionPattern = value.ReceptionPattern;
            FAXSettingsValueObject.ReceptionSetting = value.ReceptionSetting;
            FAXSettingsValueObject.ReceptionSetting2 = value.ReceptionSetting2;
            FAXSettingsValueObject.RingsAutoNormal = value.RingsAutoNormal;
            FAXSettingsValueObject.RingsAutoTAD = value.RingsAutoTAD;
            FAXSettingsValueObject.RingsAutoFAXTEL = value.RingsAutoFAXTEL;
            // The Allow* flags come from the region-specific model rather than from the copied
            // values, so they match the region just chosen.
            FAXSettingsValueObject.AllowRingsAutoNormal = model.AllowBellRingAuto;
            FAXSettingsValueObject.AllowRingsAutoFaxTel = model.AllowBellRingFaxTel;
            FAXSettingsValueObject.AllowRingsAutoTAD = model.AllowBellRingTAD;
            FAXSettingsValueObject.RingsRetryTimes = value.RingsRetryTimes;
            FAXSettingsValueObject.AllowDialIn = model.AllowDialIn;
            FAXSettingsValueObject.DialinMode = value.DialinMode;
            FAXSettingsValueObject.DialinPhoneNumber = value.DialinPhoneNumber != null ? value.DialinPhoneNumber.ToString() : "";
            FAXSettingsValueObject.DialinFAXNumber = value.DialinFAXNumber != null ? value.DialinFAXNumber.ToString() : "";
            FAXSettingsValueObject.AutoDRDSelectedPattern = value.AutoDRDSelectedPattern;
            FAXSettingsValueObject.AllowDRDPattern = model.AllowAutoDRD;

        }

        #endregion Helper Methods

        #region GUI Events

        /// <summary>
        /// Handles the "ok" button event.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // ValidateControls runs every section's check before this decision is made.
            if (!ValidateControls())
            {
                MessageBox.Show(StringResource.FAX_SETTINGS_VALIDATION_ERROR, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // The region is written first; each SaveData then receives the object returned by
                // the previous section and returns an updated one.
                this.FAXSettingsValueObject.CountryCode = this.SelectedCountryCode;
                this.FAXSettingsValueObject = this.commonSection.SaveData(this._propertyController.Model, this.FAXSettingsValueObject);
                this.FAXSettingsValueObject = this.lineSettingSection.SaveData(this._propertyController.Model, this.FAXSettingsValueObject);
                this.FAXSettingsValueObject = this.receptionSection.SaveData(this._propertyController.Model, this.FAXSettingsValueObject);
                this.FAXSettingsValueObject = this.dialInSettingsSection.SaveData(this._propertyController.Model, this.FAXSettingsValueObject);
                // Stores the result under _controllerId against the controller's main model. Close
                // follows only after a successful save; Cancel closes the dialog
                // without saving.
                DeviceFAXSettingsPropertyController.UpdateRowData(_controllerId, this._propertyController.Model, this.FAXSettingsValueObject);
                Close();
            }
        }

        protected bool ValidateControls()
        {
            bool isValid = true;
            // The non-short-circuit &= makes every section validate even after an earlier section
            // has failed; the result is true only if all four pass.
            isValid &= this.commonSection.ValidateSectionData();
            isValid &= this.dialInSettingsSection.ValidateSectionData();
            isValid &= this.receptionSection.ValidateSectionData();
            isValid &= this.lineSettingSection.ValidateSectionData();
            return isValid;
        }

        /// <summary>
        /// Reacts only while the first load is pending, which covers the programmatic selection
        /// made during binding. After that, operation is "initialized" and only user commits reload
        /// data.
        /// </summary>
        private void cmbCountryCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (operation.Equals("new") || operation.Equals("open"))
            {
                var midModel = AssignModelValuesByCountryCode(_propertyController.Model, SelectedCountryCode);
                InitializeData(midModel);
                // Stops the selection set in InitializeSections from reloading a second time.
                operation = "initialized";
            }
        }

        /// <summary>
        /// Raised only by user selection. It reads the code from cmbCountryCurrentObject at the
        /// combo's index and reloads the sections with that region's defaults.
        /// </summary>
        private void cmbCountryCode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SelectedCountryCode = cmbCountryCurrentObject[cmbCountryCode.SelectedIndex].Key;
            var midModel = AssignModelValuesByCountryCode(_propertyController.Model, SelectedCountryCode);
            InitializeData(midModel);
        }

        /// <summary>
        /// Based on Country code assigns the value to the fax model
        /// </summary>
        /// <param name="mainModel"></param>
        /// <param name="selectedCountryCode"></param>
        private FAXModel AssignModelValuesByCountryCode(FAXModel mainModel, string selectedCountryCode)
        {
            // Every listed code is passed through unchanged; any other code, such as one read from
            // a stored row, falls through to COUNTRY_CODE_UNKNOWN.
            FAXModel midModel = new FAXModel();
            switch (selectedCountryCode)
            {
                case COUNTRY_CODE_NORTH_AMERICA:
                    {
                        midModel = MainModelDefaultsToAssignModel(mainModel, COUNTRY_CODE_NORTH_AMERICA);
                        break;
                    }
                case COUNTRY_CODE_EUROPE:
                    {
                        midModel = MainModelDefaultsToAssignModel(mainModel, COUNTRY_CODE_EUROPE);
                        break;
                    }
                case COUNTRY_CODE_SOUTH_AMERICA:
                    {
                        midModel = MainModelDefaultsToAssignModel(mainModel, COUNTRY_CODE_SOUTH_AMERICA);
                        break;
                    }
                case COUNTRY_CODE_SAUDI_ARABIA:
                    {
                        midModel = MainModelDefaultsToAssignModel(mainModel, COUNTRY_CODE_SAUDI_ARABIA);
                        break;
                    }
                case COUNTRY_CODE_ISRAEL:
                    {
                        midModel = MainModelDefaultsToAssignModel(mainModel, COUNTRY_CODE_ISRAEL);
                        break;
                    }
                case COUNTRY_CODE_AUSTRALIA:
                    {
                        midModel = MainModelDefaultsToAssignModel(mainModel, COUNTRY_CODE_AUSTRALIA);
                        break;
                    }
                case COUNTRY_CODE_NEW_ZEALAND:
                    {
                        midModel = MainModelDefaultsToAssignModel(mainModel, COUNTRY_CODE_NEW_ZEALAND);
                        break;
                    }
                case COUNTRY_CODE_SINGAPORE:
                    {
                        midModel = MainModelDefaultsToAssignModel(mainModel, COUNTRY_CODE_SINGAPORE);
                        break;
                    }
                case COUNTRY_CODE_TAIWAN:
                    {
                        midModel = MainModelDefaultsToAssignModel(mainModel, COUNTRY_CODE_TAIWAN);
                        break;
                    }
                case COUNTRY_CODE_KOREA:
                    {
                        midModel = MainModelDefaultsToAssignModel(mainModel, COUNTRY_CODE_KOREA);
                        break;
                    }
                case COUNTRY_CODE_CHINA:
                    {
                        midModel = MainModelDefaultsToAssignModel(mainModel, COUNTRY_CODE_CHINA);
                        break;
                    }
                case COUNTRY_CODE_JAPAN:
                    {
                        midModel = MainModelDefaultsToAssignModel(mainModel, COUNTRY_CODE_JAPAN);
                        break;
                    }
                case COUNTRY_CODE_ARGENTINA:
                    {
                        midModel = MainModelDefaultsToAssignModel(mainModel, COUNTRY_CODE_ARGENTINA);
                        break;
                    }
                default:
                    {
                        midModel = MainModelDefaultsToAssignModel(mainModel, COUNTRY_CODE_UNKNOWN);
                        break;
                    }
            }
            return midModel;
        }
        /// <summary>
        /// Builds a reduced model from the main model's AreaDefaultValues entry for the region. If
        /// no entry matches, the returned model has only IsJapanese set. If several entries match,
        /// the last one wins.
        /// </summary>
        private FAXModel MainModelDefaultsToAssignModel(FAXModel mainModel, string countryCode)
        {
            FAXModel midModel = new FAXModel();
            // "(J)" models always look up the Japan defaults but keep the requested code in
            // CountryCode. For example, a "(J)" model asked for Europe gets the Japan defaults
            // with CountryCode set to Europe's code.
            var country_code = mainModel.ModelName.Contains("(J)") ? COUNTRY_CODE_JAPAN : countryCode;
            midModel.IsJapanese = mainModel.ModelName.Contains("(J)") ? true : false;
            foreach (AreaDefaultValues area_val in mainModel.AreaDefaultValues)
            {
                if (area_val.CountryCode == country_code)
                {
                    midModel.ModelName = mainModel.ModelName;
                    midModel.CountryCode = countryCode;
                    midModel.NoOfPorts = mainModel.NoOfPorts;
                    midModel.HasIFAXSupport = mainModel.HasIFAXSupport;
                    midModel.ReceptionSettingPattern = area_val.ReceptionSettingPattern;
                    midModel.AutoDRDPattern = area_val.AutoDRDPattern;
                    midModel.LineSettingPattern = area_val.LineSettingPattern;
                    // These empty lists are overwritten a few lines below, and both ports then
                    // share the same list instance from the main model.
                    midModel.Port1LineSetting = new List<FAXModel.LineSetting>();
                    midModel.Port2LineSetting = new List<FAXModel.LineSetting>();
                    midModel.ReceptionMode = new List<FAXModel.RXMode>();
                    midModel.DRDPatternType = new List<FAXModel.DRD_PATTERN_TYPE>();
                    // Any value other than "pattern1" selects the second line-setting list.
                    if (area_val.LineSettingPattern == "pattern1")
                    {
                        midModel.Port1LineSetting = mainModel.LineSettingPattern1;
                        midModel.Port2LineSetting = mainModel.LineSettingPattern1;
                    }
                    else
                    {
                        midModel.Port1LineSetting = mainModel.LineSettingPattern2;
                        midModel.Port2LineSetting = mainModel.LineSettingPattern2;
                    }

                    // Only the non-pattern1 branch sets AllowAutoDRD and IsUseDRDPattern, so
                    // pattern1 regions keep the model's defaults for both.
                    if (area_val.ReceptionSettingPattern == "pattern1")
                    {
                        midModel.ReceptionModePattern1 = mainModel.ReceptionModePattern1;
                    }
                    else
                    {
                        midModel.AllowAutoDRD = area_val.AllowAutoDRD;
                        // True only when the area's AutoDRDPattern is exactly "drd1-4".
                        midModel.IsUseDRDPattern = area_val.AutoDRDPattern.Equals("drd1-4") ? true : false;
                        midModel.ReceptionModePattern2 = mainModel.ReceptionModePattern2;
                    }
                    midModel.ReceptionSettingPattern = area_val.ReceptionSettingPattern;
                    midModel.AutoDRDPattern = area_val.AutoDRDPattern;
                    midModel.DRDPatternType = mainModel.DRDPatternType;
                    midModel.Port1FaxName = area_val.Port1FaxName;
                    midModel.Port1FaxNameKana = area_val.Port1FaxNameKana;
                    midModel.Port1FaxNumber = area_val.Port1FaxNumber;

                    midModel.Port2FaxName = area_val.Port2FaxName;
                    midModel.Port2FaxNameKana = area_val.Port2FaxNameKana;
                    midModel.Port2FaxNumber = area_val.Port2FaxNumber;

                    midModel.BellRingAuto = area_val.BellRingAuto;
                    midModel.BellRingFaxTel = area_val.BellRingFaxTel;
                    midModel.BellRingTAD = area_val.BellRingTAD;
                    midModel.RedialFrequency = area_val.RedialFrequency;

                    midModel.AllowBellRingAuto = area_val.AllowBellRingNormal;
                    midModel.AllowBellRingFaxTel = area_val.AllowBellRingFaxTel;
                    midModel.AllowBellRingTAD = area_val.AllowBellRingTad;

                    midModel.AllowDialIn = area_val.AllowDialIn;
                    midModel.DialInSetting = area_val.DialInSetting;
                    midModel.DialInNumber = area_val.DialInNumber;
                    midModel.DialInFaxNumber = area_val.DialInFaxNumber;

                    midModel.HasLineSettingSupport = area_val.AllowLineSettings;
                }
            }
            return midModel;

        }

        #endregion GUI Events

        /// <summary>
        /// Centring happens at Load only when ToCenterWith was set before the dialog was shown.
        /// </summary>
        private void DeviceFAXSettingsDlg_Load(object sender, EventArgs e)
        {
            if(toCenterWith != null)
            {
                WindowManager.Instance().CenterFormTo(this, toCenterWith);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. The region combo is a DropDownList, so only
        /// list entries can be selected, and the Cancel button closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceFAXSettingsDlg));
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.pnlProperties = new PropertiesPanel();
            this.cmbCountryCode = new ComboBox();
            this.lblCountryCode = new Label();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Click += delegate { if (!Modal) Close(); }; // shown modeless: a DialogResult alone closes nothing
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // pnlProperties
            // 
            resources.ApplyResources(this.pnlProperties, "pnlProperties");
            this.pnlProperties.BackColor = Color.White;
            this.pnlProperties.Name = "pnlProperties";
            // 
            // cmbCountryCode
            // 
            this.cmbCountryCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCountryCode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCountryCode, "cmbCountryCode");
            this.cmbCountryCode.Name = "cmbCountryCode";
            this.cmbCountryCode.SelectedIndexChanged += new EventHandler(this.cmbCountryCode_SelectedIndexChanged);
            this.cmbCountryCode.SelectionChangeCommitted += new EventHandler(this.cmbCountryCode_SelectionChangeCommitted);
            // 
            // lblCountryCode
            // 
            resources.ApplyResources(this.lblCountryCode, "lblCountryCode");
            this.lblCountryCode.Name = "lblCountryCode";
            // 
            // DeviceFAXSettingsDlg
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Gainsboro;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblCountryCode);
            this.Controls.Add(this.cmbCountryCode);
            this.Controls.Add(this.pnlProperties);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.Name = "DeviceFAXSettingsDlg";
            this.ShowIcon = false;
            this.Load += new EventHandler(this.DeviceFAXSettingsDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
