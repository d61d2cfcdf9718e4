/*
 * Fills two dialing-mode combo boxes and a redial-count box from a fax model, then writes the
 * user's choices back into a settings value. InitializeControls must run first: it stores the
 * model that SaveData reads, builds the option lists, and registers the empty and min/max checkers
 * on the redial box. On a second run it restores saved values through AssignLineSetting, which
 * turns a line setting into a combo index. ValidateSectionData runs both checkers and also fires
 * on every text change of the redial box. SaveData then parses that box and casts each combo index
 * back to a line setting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceFAXController.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceFAXSettings.Resources;

namespace Fenvevo.Device.Applications.DeviceFAXSettings.Gui
{
    public partial class LineSettingSection : PropSectionControl
    {


        private string sectionId = "LineSettings";
        /// <summary>
        /// Null until InitializeControls runs, because its bounds come from the model; a new
        /// checker replaces it on every run.
        /// </summary>
        private IntegerBoundTextBoxChecker checkerIntegerBoundNumericRetryTimes;
        /// <summary>
        /// Created once with the section and reused across every run of InitializeControls.
        /// </summary>
        private EmptyStringEditBoxChecker checkerEmptytxtNumericRetryTimes = new EmptyStringEditBoxChecker(true);
        /// <summary>
        /// Set by InitializeControls and read by SaveData, so SaveData called before any
        /// initialization throws a NullReferenceException.
        /// </summary>
        private FAXModel localFaxModel;

        public LineSettingSection()
            : base()
        {
            InitializeComponent();
        }

		#region GetSet
        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        public override System.Windows.Forms.Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        #region Protected Methods

        protected override SectionEntity InitSectionEntity()
        {
            SectionEntity entity = new SectionEntity();
            return entity;
        }

        #endregion

        #endregion

        #region Public methods

        /// <summary>
        /// Initialize Fax Line Settings controls
        /// </summary>
        /// <param name="faxModel"></param>        
        /// <param name="isSecondRun">a second run is when model data is repopulated (e.g. Reset)</param>
        public void InitializeControls(FAXModel faxModel, FAXSettingsValue fAXSettingsValue,bool isSecondRun)
        {
            localFaxModel = faxModel; // store model for later use

            // collapse panel by default on init
            cpnlSection.Collapsed = true;
            if (faxModel.HasLineSettingSupport)
            {
                //Port1
                List<KeyValuePair<FAXModel.LineSetting, string>> cmblinePort1 = new List<KeyValuePair<FAXModel.LineSetting, string>>();
                // Both lists are built from Port1LineSetting, so the two ports always offer the
                // same options in the same order; values other than DTMF, Pulse10 and Pulse20 are
                // skipped.
                List<KeyValuePair<FAXModel.LineSetting, string>> cmblinePort2 = new List<KeyValuePair<FAXModel.LineSetting, string>>();
                foreach (FAXModel.LineSetting linesetting in faxModel.Port1LineSetting)
                {
                    if (linesetting.Equals(FAXModel.LineSetting.DTMF))
                    {
                        cmblinePort1.Add(new KeyValuePair<FAXModel.LineSetting, string>(FAXModel.LineSetting.DTMF, StringResource.LINE_SETTINGS_COMBOBOX_DIALING_MODE_DTMF));
                        cmblinePort2.Add(new KeyValuePair<FAXModel.LineSetting, string>(FAXModel.LineSetting.DTMF, StringResource.LINE_SETTINGS_COMBOBOX_DIALING_MODE_DTMF));
                    }

                    if (linesetting.Equals(FAXModel.LineSetting.PPS_10))
                    {
                        cmblinePort1.Add(new KeyValuePair<FAXModel.LineSetting, string>(FAXModel.LineSetting.PPS_10, StringResource.LINE_SETTINGS_COMBOBOX_DIALING_MODE_10PPS));
                        cmblinePort2.Add(new KeyValuePair<FAXModel.LineSetting, string>(FAXModel.LineSetting.PPS_10, StringResource.LINE_SETTINGS_COMBOBOX_DIALING_MODE_10PPS));
                    }

                    if (linesetting.Equals(FAXModel.LineSetting.PPS_20))
                    {
                        cmblinePort1.Add(new KeyValuePair<FAXModel.LineSetting, string>(FAXModel.LineSetting.PPS_20, StringResource.LINE_SETTINGS_COMBOBOX_DIALING_MODE_20PPS));
                        cmblinePort2.Add(new KeyValuePair<FAXModel.LineSetting, string>(FAXModel.LineSetting.PPS_20, StringResource.LINE_SETTINGS_COMBOBOX_DIALING_MODE_20PPS));
                    }
                }

                cmbLinePort1.DataSource = cmblinePort1;
                cmbLinePort1.DisplayMember = "Value";
                cmbLinePort1.ValueMember = "Key";
                // Starts on the first option; on a second run the saved choice replaces it below.
                cmbLinePort1.SelectedIndex = 0;

                cmbLinePort2.DataSource = cmblinePort2;
                cmbLinePort2.DisplayMember = "Value";
                cmbLinePort2.ValueMember = "Key";
                cmbLinePort2.SelectedIndex = 0;

                pnlFAXLinePort1.Enabled = true;
                // A model without exactly two ports leaves port 2 with no selection, so its combo
                // shows blank.
                if (faxModel.NoOfPorts.Equals(2))
                {
                    pnlFAXLinePort2.Enabled = true;
                }
                else
                {
                    cmbLinePort2.SelectedIndex = -1;
                }



                // Saved choices are restored only when the data is repopulated; a first run keeps
                // the first option of each list.
                if (isSecondRun)
                {
                    cmbLinePort1.SelectedIndex = AssignLineSetting(fAXSettingsValue.LineSettingPort1);
                    if (faxModel.NoOfPorts.Equals(2))
                    {
                        cmbLinePort2.SelectedIndex = AssignLineSetting(fAXSettingsValue.LineSettingPort2);
                    }
                }
            }
            else
            {
                //Lin Settins not support, Disable and show blank options
                pnlFAXLinePort1.Enabled = false;
                pnlFAXLinePort2.Enabled = false;
                cmbLinePort1.SelectedIndex = -1;
                cmbLinePort2.SelectedIndex = -1;
            }

            // Default redial count from the model, overwritten just below by the saved count on a
            // second run.
            txtNumericRetryTimes.Text = faxModel.RedialFrequency.Default;
            
            if (isSecondRun)
            {
                txtNumericRetryTimes.Text = fAXSettingsValue.RingsRetryTimes.ToString();
            }

            // Clears the old checker's error mark before it is replaced, since the new model may
            // have different bounds.
            if (checkerIntegerBoundNumericRetryTimes != null)
                this.checkerIntegerBoundNumericRetryTimes.ClearErrorProvider();

            
            checkerEmptytxtNumericRetryTimes.RegisterControl(txtNumericRetryTimes, false);

            // The redial count must lie between the model's Minimum and Maximum.
            checkerIntegerBoundNumericRetryTimes = new IntegerBoundTextBoxChecker(faxModel.RedialFrequency.Minimum, faxModel.RedialFrequency.Maximum);
            checkerIntegerBoundNumericRetryTimes.RegisterControl(txtNumericRetryTimes, false);
            
        }

        /// <summary>
        /// Assign the line setting for the combo box
        /// </summary>
        /// <param name="lineSetting"></param>
        /// <returns></returns>
        private int AssignLineSetting(FAXModel.LineSetting lineSetting)
        {
            
            // An id equal to the item count is pulled back by one. With two options, Pulse20 gives
            // id 2, which equals Count 2, so index 1 is selected; with three options it stays 2.
            // Port 1's count is used for port 2 too, which holds because both lists are identical.
            int id;
            // Pulse10 maps to 1, Pulse20 to 2, and anything else, DTMF included, to 0. This
            // matches the list order DTMF, Pulse10, Pulse20 when the model lists them that way.
            switch (lineSetting)
            {
                case FAXModel.LineSetting.PPS_10:
                    id = 1;
                    break;

                case FAXModel.LineSetting.PPS_20:
                    id = 2;
                    break;

                default:
                    id = 0;
                    break;
            }
            // To adjust for model matters
            return id.Equals(cmbLinePort1.Items.Count) ? id - 1 : id;

            
        }

        /// <summary>
        /// Validate the section data
        /// </summary>
        /// <returns></returns>
        internal bool ValidateSectionData()
        {
            bool valid = true;

            // The &= keeps both checkers running even after one fails, so each can raise its own
            // alarm; the bound checker is null before the first InitializeControls.
            if (this.checkerEmptytxtNumericRetryTimes != null)
                valid &= this.checkerEmptytxtNumericRetryTimes.CheckAllAndAlarm(false);
            if (this.checkerIntegerBoundNumericRetryTimes != null)
                valid &= this.checkerIntegerBoundNumericRetryTimes.CheckAllAndAlarm(false);

            return valid;
        }



        /// <summary>
        /// Call ValidateSectionData first: int.Parse throws a FormatException on an empty or
        /// non-numeric box.
        /// </summary>
        public FAXSettingsValue SaveData(FAXModel faxModel, FAXSettingsValue faxSettingsValue)
        {
            // The combo index is cast straight to the enum, so the stored setting is the member
            // whose numeric value equals the position, and -1 when nothing is selected.
            faxSettingsValue.LineSettingPort1 = (FAXModel.LineSetting)cmbLinePort1.SelectedIndex;
            faxSettingsValue.RingsRetryTimes = int.Parse(txtNumericRetryTimes.Text);
            // Support comes from the model stored at initialization, while the port count below
            // comes from the faxModel argument.
            faxSettingsValue.AllowLineSettings = localFaxModel.HasLineSettingSupport;
            
            // For models without exactly two ports, LineSettingPort2 keeps whatever the incoming
            // value held.
            if (faxModel.NoOfPorts.Equals(2))
            {
                pnlFAXLinePort2.Enabled = true;
                faxSettingsValue.LineSettingPort2 = (FAXModel.LineSetting)cmbLinePort2.SelectedIndex;
            }
            return faxSettingsValue;
        }


        #endregion

        #region Events

        private void txtNumericRetryTimes_TextChanged(object sender, EventArgs e)
        {
            // The result is discarded; the call runs so the checkers' alarms refresh as the user
            // types.
            ValidateSectionData();
        }

        #endregion
    }
}
