/*
 * Shows the dial-in part of the fax settings page and writes it back into a fax settings value.
 * InitializeControls must run first: it keeps the model and settings, builds the four text
 * checkers and sets the radio buttons, and IsEnabledControls then fills the boxes with model
 * defaults or saved numbers. Typing triggers the TextChanged handlers, which show one error per
 * box. ValidateSectionData reruns every checker. SaveData copies the mode and the parsed numbers
 * into the settings value the caller passes in.
 */
using System;
using System.Windows.Forms;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceFAXController;
using Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceFAXController.ValueObjects;

namespace Fenvevo.Device.Applications.DeviceFAXSettings.Gui
{
    public partial class DialInSettingsSection : PropSectionControl
    {
        private String sectionId = "DialInSettings";

        /// <summary>
        /// Each box gets a character-set checker and an empty-string checker. All four are created
        /// only when the model allows dial-in and stay null otherwise, which is why
        /// ValidateSectionData tests each one for null.
        /// </summary>
        private TextBoxValueCharSetChecker checkerDialInPhoneNumber;
        private TextBoxValueCharSetChecker checkerDialinFaxNumber;
        private EmptyStringEditBoxChecker checkerEmptyDialInPhoneNumber;
        private EmptyStringEditBoxChecker checkerEmptyDialinFaxNumber;

        /// <summary>
        /// Kept from InitializeControls so that the radio-button handler can rebuild the box
        /// contents later.
        /// </summary>
        private FAXModel localModel;
        private FAXSettingsValue localFaxSettingsValue;
        /// <summary>
        /// When true, the saved settings value wins over the model's defaults for both the mode and
        /// the numbers.
        /// </summary>
        public bool IsSecondRun;

        public DialInSettingsSection()
        {
            InitializeComponent();
        }

        public override String SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        /// <summary>
        /// Returns a new entity with no fields set.
        /// </summary>
        protected override Services.DeviceSettings.SectionEntity InitSectionEntity()
        {
            Services.DeviceSettings.SectionEntity res =
                new Services.DeviceSettings.SectionEntity();

            return res;
        }

        /// <summary>
        /// Must be called before the section is used, because the event handlers rely on the fields
        /// set here.
        /// </summary>
        public void InitializeControls(FAXModel faxModel, FAXSettingsValue fAXSettingsValue, bool isSecondRun)
        {
            localModel = faxModel;
            localFaxSettingsValue = fAXSettingsValue;
            IsSecondRun = isSecondRun;

            // Cколлапсируем раздел
            cpnlSection.Collapsed = true;
            if (faxModel.AllowDialIn)
            {
                // The model's length caps typing. For example, if DialInNumber.Length is 4, a
                // fifth character cannot be entered.
                txtDialInPhoneNumber.MaxLength = faxModel.DialInNumber.Length;
                txtDialInFaxNumber.MaxLength = faxModel.DialInFaxNumber.Length;

                checkerDialInPhoneNumber =
                    new TextBoxValueCharSetChecker(faxModel.DialInNumber.CharacterSet);
                checkerDialInPhoneNumber.RegisterTextBox(txtDialInPhoneNumber);

                checkerDialinFaxNumber =
                    new TextBoxValueCharSetChecker(faxModel.DialInFaxNumber.CharacterSet);
                checkerDialinFaxNumber.RegisterTextBox(txtDialInFaxNumber);

                checkerEmptyDialInPhoneNumber = new EmptyStringEditBoxChecker(true);
                checkerEmptyDialInPhoneNumber.RegisterTextBox(txtDialInPhoneNumber);

                checkerEmptyDialinFaxNumber = new EmptyStringEditBoxChecker(true);
                checkerEmptyDialinFaxNumber.RegisterTextBox(txtDialInFaxNumber);

                // Both buttons are set explicitly. A second run restores the saved mode, and a
                // first run uses the model's setting.
                rbDialOn.Checked = isSecondRun ? fAXSettingsValue.DialinMode : faxModel.DialInSetting;
                rbDialOff.Checked = isSecondRun ? !fAXSettingsValue.DialinMode : !faxModel.DialInSetting;

                // Called directly because CheckedChanged fires only when the value actually
                // changes, so it might not run here.
                IsEnabledControls(rbDialOn.Checked, faxModel, isSecondRun);
            }
            else
            {
                // The section is hidden and the checkers stay null, so ValidateSectionData then
                // returns true.
                this.cpnlSection.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the box contents for the new mode, then reruns all four checkers so their error
        /// marks match the new text.
        /// </summary>
        private void rbDialOn_CheckedChanged(object sender, EventArgs e)
        {
            IsEnabledControls(rbDialOn.Checked, localModel, IsSecondRun);

            checkerDialInPhoneNumber.CheckAllAndAlarm(false);
            checkerEmptyDialInPhoneNumber.CheckAllAndAlarm(false);
            checkerDialinFaxNumber.CheckAllAndAlarm(false);
            checkerEmptyDialinFaxNumber.CheckAllAndAlarm(false);
        }

        /// <summary>
        /// The steps run in order: model defaults first, then saved numbers on a second run with
        /// dial-in on, then clearing when disabled. Saved numbers are used only if the saved phone
        /// number is non-empty, and then the fax number is copied too. For example, a saved phone
        /// of "0123" with fax "0456" shows both, but an empty saved phone leaves both boxes at the
        /// defaults even if a fax number was saved.
        /// </summary>
        private void IsEnabledControls(Boolean isEnabled, FAXModel model, Boolean isSecondRun)
        {
            lblDialInPhoneNumber.Enabled = isEnabled;
            lblDialInFaxNumber.Enabled = isEnabled;
            txtDialInPhoneNumber.Enabled = isEnabled;
            txtDialInFaxNumber.Enabled = isEnabled;

            // Установим значения по умолчанию из модели
            txtDialInPhoneNumber.Text = model.DialInNumber.Default;
            txtDialInFaxNumber.Text = model.DialInFaxNumber.Default;

            if (isSecondRun)
            {
                if (rbDialOn.Checked)
                {
                    if (!String.IsNullOrEmpty(localFaxSettingsValue.DialinPhoneNumber))
                    {
                        txtDialInPhoneNumber.Text =
                            localFaxSettingsValue.DialinPhoneNumber;
                        txtDialInFaxNumber.Text =
                            localFaxSettingsValue.DialinFAXNumber;
                    }
                }
            }

            // When disabled, the last step overrides anything filled in above.
            if (!isEnabled)
            {
                txtDialInPhoneNumber.Text = String.Empty;
                txtDialInFaxNumber.Text = String.Empty;
            }
        }

        /// <summary>
        /// The mode is always written. Each number is written only if its text parses as Int32,
        /// otherwise the old value stays, for example when the box is empty because dial-in is off.
        /// "D4" pads to at least four digits, so "12" becomes "0012", "00123" becomes "0123" and
        /// "123456" stays "123456".
        /// </summary>
        public FAXSettingsValue SaveData(FAXModel faxModel, FAXSettingsValue faxSettingsValue)
        {
            faxSettingsValue.DialinMode = rbDialOn.Checked;

            int dialInPhoneNumber;
            if (Int32.TryParse(txtDialInPhoneNumber.Text, out dialInPhoneNumber))
                faxSettingsValue.DialinPhoneNumber = dialInPhoneNumber.ToString("D4");

            int dialInFaxNumber;
            if (Int32.TryParse(txtDialInFaxNumber.Text, out dialInFaxNumber))
                faxSettingsValue.DialinFAXNumber = dialInFaxNumber.ToString("D4");
            return faxSettingsValue;
        }

        /// <summary>
        /// The &amp;= operator runs every checker without stopping early, so each one shows its
        /// alarm even after an earlier one has failed.
        /// </summary>
        internal bool ValidateSectionData()
        {
            bool res = true;
            if (checkerDialInPhoneNumber != null)
                res &=
                    checkerDialInPhoneNumber.CheckAllAndAlarm(false);
            if (checkerDialinFaxNumber != null)
                res &=
                    checkerDialinFaxNumber.CheckAllAndAlarm(false);
            if (checkerEmptyDialInPhoneNumber != null)
                res &=
                    checkerEmptyDialInPhoneNumber.CheckAllAndAlarm(false);
            if (checkerEmptyDialinFaxNumber != null)
                res &=
                    checkerEmptyDialinFaxNumber.CheckAllAndAlarm(false);
            return res;
        }

        /// <summary>
        /// Shows at most one error mark. A character-set failure takes precedence and clears the
        /// empty-check mark. Only when the characters pass is emptiness checked, and when both pass
        /// both marks are cleared.
        /// </summary>
        private void txtDialInPhoneNumber_TextChanged(object sender, EventArgs e)
        {
            if ((checkerDialInPhoneNumber != null) ||
                (checkerEmptyDialInPhoneNumber != null))
            {
                if (!checkerDialInPhoneNumber.CheckValue(txtDialInPhoneNumber.Text))
                {
                    checkerEmptyDialInPhoneNumber.ClearErrorProvider();
                    checkerDialInPhoneNumber.CheckAllAndAlarm(false);
                }
                else
                    if (!checkerEmptyDialInPhoneNumber.CheckValue(txtDialInPhoneNumber.Text))
                    {
                        checkerDialInPhoneNumber.ClearErrorProvider();
                        checkerEmptyDialInPhoneNumber.CheckAllAndAlarm(false);
                    }
                    else
                    {
                        checkerEmptyDialInPhoneNumber.ClearErrorProvider();
                        checkerDialInPhoneNumber.ClearErrorProvider();
                    }
            }
        }

        /// <summary>
        /// Same precedence as for the phone number: the character-set error first, then the empty
        /// check, clearing the other checker's mark each time.
        /// </summary>
        private void txtDialInFaxNumber_TextChanged(object sender, EventArgs e)
        {
            if ((checkerDialinFaxNumber != null) ||
                (checkerEmptyDialinFaxNumber != null))
            {
                if (!checkerDialinFaxNumber.CheckValue(txtDialInFaxNumber.Text))
                {
                    checkerEmptyDialinFaxNumber.ClearErrorProvider();
                    checkerDialinFaxNumber.CheckAllAndAlarm(false);
                }
                else
                    if (!checkerEmptyDialinFaxNumber.CheckValue(txtDialInFaxNumber.Text))
                    {
                        checkerDialinFaxNumber.ClearErrorProvider();
                        checkerEmptyDialinFaxNumber.CheckAllAndAlarm(false);
                    }
                    else
                    {
                        checkerEmptyDialinFaxNumber.ClearErrorProvider();
                        checkerDialinFaxNumber.ClearErrorProvider();
                    }
            }
        }
    }
}
