/*
 * Lets the user pick how incoming faxes are answered, an optional ring pattern and three ring
 * counts for the device. Values flow from the device model and saved settings through
 * InitializeControls, which must run before anything else because the event handlers and SaveData
 * read the stored model. Edits are checked as they happen by ValidateSectionData. SaveData writes
 * the chosen values and the model's capability flags back into the settings object. The
 * answer-mode list is built from one of two mode sets, chosen by the model's pattern string, and
 * its combo positions must match the index tables in AssignReceptionSetting and the DRD check in
 * the selection handler.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceFAXSettings.Resources;
using Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceFAXController.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Core.Common.Gui;

#endregion

namespace Fenvevo.Device.Applications.DeviceFAXSettings.Gui
{
    /// <summary>
    ///   部品設定
    /// </summary>
    public partial class ReceptionSection : PropSectionControl
    {
        #region Private Member

        /// <summary>
        /// Returned and replaced through SectionId.
        /// </summary>
        private string sectionId = "ReceptionSettings";
        private readonly EmptyStringEditBoxChecker checkerEmptytxtNumericNormal = new EmptyStringEditBoxChecker(true);
        private readonly EmptyStringEditBoxChecker checkerEmptytxtNumericTAD = new EmptyStringEditBoxChecker(true);
        private readonly EmptyStringEditBoxChecker checkerEmptytxtNumericFAXTel = new EmptyStringEditBoxChecker(true);
        /// <summary>
        /// The settings object passed to InitializeControls; AssignReceptionSetting reads its saved
        /// ReceptionPattern.
        /// </summary>
        private FAXSettingsValue localFaxSettingsValue;
        /// <summary>
        /// The model passed to InitializeControls; the selection handler and SaveData read it, so
        /// both need InitializeControls to have run first.
        /// </summary>
        private FAXModel localFaxModel;
        /// <summary>
        /// The three bound checkers stay null until InitializeControls builds them from the model's
        /// minimum and maximum ring counts, which is why ValidateSectionData tests each for null.
        /// </summary>
        private IntegerBoundTextBoxChecker checkerIntegerBoundtxtNumericNormal;
        private IntegerBoundTextBoxChecker checkerIntegerBoundtxtNumericTAD;
        private IntegerBoundTextBoxChecker checkerIntegerBoundtxtNumericFAXTel;

        #endregion

        #region Constructors

        public ReceptionSection()
        {
            InitializeComponent();
        }

        #endregion

        #region Overrides

        /// <summary>
        ///   セクションのIDを取得または設定します。
        /// </summary>
        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        /// <summary>
        ///   セクションの要素のオブジェクトを取得または設定します。
        /// </summary>
        public override Panel SectionPanel
        {
            // Returns the collapsible panel that holds all of this section's controls.
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        protected override SectionEntity InitSectionEntity()
        {
            var entity = new SectionEntity();
            return entity;
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///   初期化.
        /// </summary>
        /// <param name="faxModel"> Fax model </param>
        /// <param name="fAXSettingsValue"> Settings value </param>
        /// <param name="isSecondRun">
        ///   Indicates whether it is second run or not. True means saved values are loaded.
        /// </param>
        public void InitializeControls(FAXModel faxModel, FAXSettingsValue fAXSettingsValue, bool isSecondRun)
        {
            // Both fields are set before any combo box is bound, because binding and setting
            // SelectedIndex below raise cmbRXMode_SelectedIndexChanged, which reads localFaxModel.
            localFaxSettingsValue = fAXSettingsValue;
            localFaxModel = faxModel;

            // The section always opens collapsed, overriding the designer's expanded state.
            cpnlSection.Collapsed = true;

            // Two lists are created but only one is filled, depending on the model's pattern
            // string; the other stays empty and unused.
            var listRxMode = new List<KeyValuePair<FAXModel.RXMode, string>>();
            var listRxMode2 = new List<KeyValuePair<FAXModel.RXMode2, string>>();
            if (localFaxModel.ReceptionSettingPattern.Equals("pattern1"))
            {
                // Each supported mode is matched against the five known values and paired with its
                // display text, so the combo order follows the model's collection order; values
                // matching none are dropped.
                foreach (FAXModel.RXMode item in faxModel.ReceptionModePattern1)
                {
                    if (item.Equals(FAXModel.RXMode.AUTO_NORMAL))
                    {
                        listRxMode.Add(new KeyValuePair<FAXModel.RXMode, string>(FAXModel.RXMode.AUTO_NORMAL,
                                                                                 StringResource.
                                                                                     RX_MODE_COMBOBOX_AUTO_NORMAL));
                    }
                    if (item.Equals(FAXModel.RXMode.AUTO_FAX_TEL))
                    {
                        listRxMode.Add(new KeyValuePair<FAXModel.RXMode, string>(FAXModel.RXMode.AUTO_FAX_TEL,
                                                                                 StringResource.
                                                                                     RX_MODE_COMBOBOX_AUTO_FAX_TEL));
                    }
                    if (item.Equals(FAXModel.RXMode.AUTO_TAD))
                    {
                        listRxMode.Add(new KeyValuePair<FAXModel.RXMode, string>(FAXModel.RXMode.AUTO_TAD,
                                                                                 StringResource.
                                                                                     RX_MODE_COMBOBOX_AUTO_TAD));
                    }
                    if (item.Equals(FAXModel.RXMode.MANUAL))
                    {
                        listRxMode.Add(new KeyValuePair<FAXModel.RXMode, string>(FAXModel.RXMode.MANUAL,
                                                                                 StringResource.
                                                                                     RX_MODE_COMBOBOX_MANUAL));
                    }
                    if (item.Equals(FAXModel.RXMode.AUTO_DRD))
                    {
                        listRxMode.Add(new KeyValuePair<FAXModel.RXMode, string>(FAXModel.RXMode.AUTO_DRD,
                                                                                 StringResource.
                                                                                     RX_MODE_COMBOBOX_AUTO_DRD));
                    }
                }
            }
            else
            {
                foreach (FAXModel.RXMode2 item in faxModel.ReceptionModePattern2)
                {
                    if (item.Equals(FAXModel.RXMode2.AUTO_NORMAL))
                    {
                        listRxMode2.Add(new KeyValuePair<FAXModel.RXMode2, string>(FAXModel.RXMode2.AUTO_NORMAL,
                                                                                 StringResource.
                                                                                     RX_MODE_COMBOBOX_AUTO_NORMAL));
                    }
                    if (item.Equals(FAXModel.RXMode2.AUTO_FAX_TEL))
                    {
                        listRxMode2.Add(new KeyValuePair<FAXModel.RXMode2, string>(FAXModel.RXMode2.AUTO_FAX_TEL,
                                                                                 StringResource.
                                                                                     RX_MODE_COMBOBOX_AUTO_FAX_TEL));
                    }
                    if (item.Equals(FAXModel.RXMode2.AUTO_TAD))
                    {
                        listRxMode2.Add(new KeyValuePair<FAXModel.RXMode2, string>(FAXModel.RXMode2.AUTO_TAD,
                                                                                 StringResource.
                                                                                     RX_MODE_COMBOBOX_AUTO_TAD));
                    }
                    if (item.Equals(FAXModel.RXMode2.MANUAL))
                    {
                        listRxMode2.Add(new KeyValuePair<FAXModel.RXMode2, string>(FAXModel.RXMode2.MANUAL,
                                                                                 StringResource.
                                                                                     RX_MODE_COMBOBOX_MANUAL));
                    }
                    if (item.Equals(FAXModel.RXMode2.AUTO_DRD))
                    {
                        listRxMode2.Add(new KeyValuePair<FAXModel.RXMode2, string>(FAXModel.RXMode2.AUTO_DRD,
                                                                                 StringResource.
                                                                                     RX_MODE_COMBOBOX_AUTO_DRD));
                    }
                }
            }
            

            List<KeyValuePair<FAXModel.DRD_PATTERN_TYPE, string>> listDRDPattern =
                new List<KeyValuePair<FAXModel.DRD_PATTERN_TYPE, string>>();

            // Builds the ring pattern choices the same way, keeping the model's order and skipping
            // unknown values.
            foreach (var item in faxModel.DRDPatternType)
            {
                if (item.Equals(FAXModel.DRD_PATTERN_TYPE.PATTERN1))
                {
                    listDRDPattern.Add(new KeyValuePair<FAXModel.DRD_PATTERN_TYPE, string>(
                        FAXModel.DRD_PATTERN_TYPE.PATTERN1, StringResource.DRD_PATTERN_COMBOBOX_PATTERN_1));
                }
                if (item.Equals(FAXModel.DRD_PATTERN_TYPE.PATTERN2))
                {
                    listDRDPattern.Add(new KeyValuePair<FAXModel.DRD_PATTERN_TYPE, string>(
                        FAXModel.DRD_PATTERN_TYPE.PATTERN2, StringResource.DRD_PATTERN_COMBOBOX_PATTERN_2));
                }
                if (item.Equals(FAXModel.DRD_PATTERN_TYPE.PATTERN3))
                {
                    listDRDPattern.Add(new KeyValuePair<FAXModel.DRD_PATTERN_TYPE, string>(
                        FAXModel.DRD_PATTERN_TYPE.PATTERN3, StringResource.DRD_PATTERN_COMBOBOX_PATTERN_3));
                }
                if (item.Equals(FAXModel.DRD_PATTERN_TYPE.PATTERN4))
                {
                    listDRDPattern.Add(new KeyValuePair<FAXModel.DRD_PATTERN_TYPE, string>(
                        FAXModel.DRD_PATTERN_TYPE.PATTERN4, StringResource.DRD_PATTERN_COMBOBOX_PATTERN_4));
                }
            }

            // The same pattern test as above picks which filled list is bound.
            if (faxModel.ReceptionSettingPattern.Equals("pattern1"))
            {
                cmbRXMode.DataSource = listRxMode;
            }
            else
            {
                cmbRXMode.DataSource = listRxMode2;
            }
            // Each entry is a KeyValuePair, so the text comes from Value and the enum from Key;
            // setting SelectedIndex to 0 needs at least one supported mode in the list.
            cmbRXMode.DisplayMember = "Value";
            cmbRXMode.ValueMember = "Key";
            cmbRXMode.SelectedIndex = 0;

            cmbDRDPattern.DataSource = listDRDPattern;
            cmbDRDPattern.DisplayMember = "Value";
            cmbDRDPattern.ValueMember = "Key";
            // Without ring pattern support the selection is cleared to -1.
            cmbDRDPattern.SelectedIndex = localFaxModel.IsUseDRDPattern ? 0 : -1;

            // Each Text assignment raises TextChanged and so runs ValidateSectionData while the
            // bound checkers may still be null.
            txtNumericNormal.Text = faxModel.BellRingAuto.Default;
            txtNumericTAD.Text = faxModel.BellRingTAD.Default;
            txtNumericFAXTel.Text = faxModel.BellRingFaxTel.Default;

            // Ring pattern controls start disabled; the selection handler may enable them again
            // when the second-run selection below lands on index 3.
            lblDRDPattern.Enabled = false;
            cmbDRDPattern.Enabled = false;

            // On a second run the saved values replace the model defaults set just above.
            if (isSecondRun)
            {
                txtNumericNormal.Text = fAXSettingsValue.RingsAutoNormal.ToString();
                txtNumericTAD.Text = fAXSettingsValue.RingsAutoTAD.ToString();
                txtNumericFAXTel.Text = fAXSettingsValue.RingsAutoFAXTEL.ToString();

                // The saved mode is turned into a combo position rather than looked up by key, so
                // it relies on the list order built above.
                cmbRXMode.SelectedIndex = AssignReceptionSetting(fAXSettingsValue.ReceptionSetting, fAXSettingsValue.ReceptionSetting2);
                // The saved pattern enum is used directly as the combo position, e.g. a stored
                // value of 2 selects the third entry.
                cmbDRDPattern.SelectedIndex = !localFaxModel.IsUseDRDPattern
                                                  ? -1
                                                  : (int)fAXSettingsValue.AutoDRDSelectedPattern;
            }

            // Each ring count box and its label are enabled from the model's flag; SaveData stores
            // the same flags.
            txtNumericFAXTel.Enabled = faxModel.AllowBellRingFaxTel;
            lblNumberFAXTel.Enabled = faxModel.AllowBellRingFaxTel;

            txtNumericNormal.Enabled = faxModel.AllowBellRingAuto;
            lblNumberNormal.Enabled = faxModel.AllowBellRingAuto;

            txtNumericTAD.Enabled = faxModel.AllowBellRingTAD;
            lblNumberTAD.Enabled = faxModel.AllowBellRingTAD;

            // Checkers are registered after the texts are set, so the initial assignments above
            // are not checked by the bound checkers.
            checkerEmptytxtNumericNormal.RegisterControl(txtNumericNormal, false);
            checkerEmptytxtNumericTAD.RegisterControl(txtNumericTAD, false);
            checkerEmptytxtNumericFAXTel.RegisterControl(txtNumericFAXTel, false);
            checkerIntegerBoundtxtNumericNormal = new IntegerBoundTextBoxChecker(faxModel.BellRingAuto.Minimum, faxModel.BellRingAuto.Maximum);
            checkerIntegerBoundtxtNumericNormal.RegisterControl(txtNumericNormal, false);
            checkerIntegerBoundtxtNumericTAD = new IntegerBoundTextBoxChecker(faxModel.BellRingTAD.Minimum, faxModel.BellRingTAD.Maximum);
            checkerIntegerBoundtxtNumericTAD.RegisterControl(txtNumericTAD, false);
            checkerIntegerBoundtxtNumericFAXTel = new IntegerBoundTextBoxChecker(faxModel.BellRingFaxTel.Minimum, faxModel.BellRingFaxTel.Maximum);
            checkerIntegerBoundtxtNumericFAXTel.RegisterControl(txtNumericFAXTel, false);

        }

        /// <summary>
        /// End-User Setting modified in frmSetting
        /// </summary>
        /// <param name="faxModel"></param>
        /// <param name="faxSettingsValue"></param>
        /// <returns></returns>
        public FAXSettingsValue SaveData(FAXModel faxModel, FAXSettingsValue faxSettingsValue)
        {
            // int.Parse throws on empty or non-numeric text, which the empty and bound checkers in
            // ValidateSectionData report.
            faxSettingsValue.RingsAutoNormal = int.Parse(txtNumericNormal.Text);
            faxSettingsValue.RingsAutoTAD = int.Parse(txtNumericTAD.Text);
            faxSettingsValue.RingsAutoFAXTEL = int.Parse(txtNumericFAXTel.Text);
            // The same combo position is cast to both mode enums; which one is used later depends
            // on ReceptionPattern, stored below.
            faxSettingsValue.ReceptionSetting = (FAXModel.RXMode)cmbRXMode.SelectedIndex;
            faxSettingsValue.ReceptionSetting2 = (FAXModel.RXMode2)cmbRXMode.SelectedIndex;
            // When the ring pattern selection is cleared, -1 is stored cast to the enum.
            faxSettingsValue.AutoDRDSelectedPattern = (FAXModel.DRD_PATTERN_TYPE)cmbDRDPattern.SelectedIndex;

            faxSettingsValue.AllowRingsAutoNormal = localFaxModel.AllowBellRingAuto;
            faxSettingsValue.AllowRingsAutoFaxTel = localFaxModel.AllowBellRingFaxTel;
            faxSettingsValue.AllowRingsAutoTAD = localFaxModel.AllowBellRingTAD;

            faxSettingsValue.AllowDRDPattern = localFaxModel.IsUseDRDPattern;
            faxSettingsValue.AutoDRDPattern = localFaxModel.AutoDRDPattern;

            // Storing the pattern string lets AssignReceptionSetting choose the matching index
            // table on the next run.
            faxSettingsValue.ReceptionPattern = localFaxModel.ReceptionSettingPattern;
            return faxSettingsValue;
        }

        /// <summary>
        /// Maps a saved mode to a combo position using fixed tables, one for each pattern, and
        /// picks the table from the saved pattern string, not the model's.
        /// </summary>
        private int AssignReceptionSetting(FAXModel.RXMode rxMode, FAXModel.RXMode2 rxMode2)
        {
            int item;
            // A null or empty saved pattern falls through to the first table.
            if (!String.IsNullOrEmpty(localFaxSettingsValue.ReceptionPattern) &&
                localFaxSettingsValue.ReceptionPattern.Equals("pattern2"))
            {
                // In the second pattern, ring pattern answering is position 3 and manual is 4,
                // e.g. a saved RX_MANUAL gives 4.
                switch (rxMode2)
                {
                    case FAXModel.RXMode2.AUTO_FAX_TEL:
                        item = 1;
                        break;
                    case FAXModel.RXMode2.AUTO_TAD:
                        item = 2;
                        break;
                    case FAXModel.RXMode2.AUTO_DRD:
                        item = 3;
                        break;
                    case FAXModel.RXMode2.MANUAL:
                        item = 4;
                        break;
                    default:
                        item = 0;
                        break;
                }
            }
            else
            {
                // The first table has no ring pattern entry: fax/tel is 1, answering machine 2,
                // manual 3, anything else 0.
                switch (rxMode)
                {
                    case FAXModel.RXMode.AUTO_FAX_TEL:
                        item = 1;
                        break;
                    case FAXModel.RXMode.AUTO_TAD:
                        item = 2;
                        break;
                    case FAXModel.RXMode.MANUAL:
                        item = 3;
                        break;
                    default:
                        item = 0;
                        break;
                }
            }
            // A position equal to the item count is moved back by one, e.g. manual gives 4 with
            // only four entries and becomes 3, the last entry; other positions are returned
            // unchanged.
            return item.Equals(cmbRXMode.Items.Count) ? item - 1 : item;
            
        }

        #endregion

        #region Business Method
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        internal Boolean ValidateSectionData()
        {
            // Uses the non-short-circuit &= so every checker runs and raises its own alarm; the
            // result is true only when all checks pass.
            Boolean ret = true;
            // The empty checkers exist from construction, but the bound checkers are null until
            // InitializeControls, so each is tested.
            if (checkerEmptytxtNumericNormal != null) ret &= checkerEmptytxtNumericNormal.CheckAllAndAlarm(false);
            if (checkerEmptytxtNumericTAD != null) ret &= checkerEmptytxtNumericTAD.CheckAllAndAlarm(false);
            if (checkerEmptytxtNumericFAXTel != null) ret &= checkerEmptytxtNumericFAXTel.CheckAllAndAlarm(false);
            if (checkerIntegerBoundtxtNumericNormal != null) ret &= checkerIntegerBoundtxtNumericNormal.CheckAllAndAlarm(false);
            if (checkerIntegerBoundtxtNumericTAD != null) ret &= checkerIntegerBoundtxtNumericTAD.CheckAllAndAlarm(false);
            if (checkerIntegerBoundtxtNumericFAXTel != null) ret &= checkerIntegerBoundtxtNumericFAXTel.CheckAllAndAlarm(false);
            return ret;
        }
        #endregion

        #region controls Method

        /// <summary>
        /// All three ring count boxes revalidate the whole section on every text change, including
        /// the assignments made during InitializeControls.
        /// </summary>
        private void txtNumericNormal_TextChanged(object sender, EventArgs e)
        {
            ValidateSectionData();
        }

        private void txtNumericTAD_TextChanged(object sender, EventArgs e)
        {
            ValidateSectionData();
        }

        private void txtNumericFAXTel_TextChanged(object sender, EventArgs e)
        {
            ValidateSectionData();
        }

        /// <summary>
        /// Ring pattern controls are disabled first, so every selection change resets them before
        /// the check below can enable them.
        /// </summary>
        private void cmbRXMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblDRDPattern.Enabled = false;
            cmbDRDPattern.Enabled = false;

            // Only the second pattern has a ring pattern answer mode, and only when the model
            // supports ring patterns.
            if (localFaxModel.ReceptionSettingPattern.Equals("pattern2") && localFaxModel.IsUseDRDPattern)
            {
                // Position 3 is where AssignReceptionSetting places ring pattern answering in the
                // second pattern, so this check and that table must stay in step with the combo
                // list order.
                if (cmbRXMode.SelectedIndex == 3)
                {
                    lblDRDPattern.Enabled = localFaxModel.IsUseDRDPattern;
                    cmbDRDPattern.Enabled = localFaxModel.IsUseDRDPattern;
                }
            }
        }
        #endregion
    }
}
