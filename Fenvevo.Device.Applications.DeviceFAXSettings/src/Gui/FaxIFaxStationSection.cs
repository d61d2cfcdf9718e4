/*
 * Lets the user edit each fax port's sender name, phonetic reading and number, and keeps each text
 * box within the device's allowed characters and lengths. InitializeControls must run first: it
 * sizes the boxes from the model, attaches a character-set checker to each box, adjusts the layout
 * for Japanese mode and the port count, and refills the boxes on a second run. The TextChanged
 * handlers recheck a box on every edit. Validate combines the checks of the port 1 boxes, and
 * SaveData copies the box texts back into the settings value.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceFAXController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;


namespace Fenvevo.Device.Applications.DeviceFAXSettings.Gui
{
    public partial class FaxIFaxStationSection : PropSectionControl
    {
        /// <summary>
        /// Copied from the model once. It decides whether the phonetic panel is shown and whether
        /// phonetic text is validated and saved.
        /// </summary>
        private bool isJapanese = false;
        private string sectionId = "CommonSettings";
        private FAXModel fAXModel;

        /// <summary>
        /// Each checker is null until InitializeControls runs. The port 2 checkers stay null when
        /// the model reports one port.
        /// </summary>
        private TextBoxValueCharSetChecker checkertxtNameKanaPort1;
        private TextBoxValueCharSetChecker checkertxtNamePort1;
        private TextBoxValueCharSetChecker checkertxtNumberPort1;

        private TextBoxValueCharSetChecker checkertxtNameKanaPort2;
        private TextBoxValueCharSetChecker checkertxtNamePort2;
        private TextBoxValueCharSetChecker checkertxtNumberPort2;

        public FaxIFaxStationSection()
        {
            InitializeComponent();
        }
        public override string SectionId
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

        protected override SectionEntity InitSectionEntity()
        {
            SectionEntity sectionEntity = new SectionEntity();
            return sectionEntity;
        }

        public void InitializeControls(FAXModel faxModel, FAXSettingsValue fAXSettingsValue, bool isSecondRun)
        {
            fAXModel = faxModel;
            
            // Settings Isjapanese.
            isJapanese = faxModel.IsJapanese;

            //Port1
            txtNameKanaPort1.MaxLength = faxModel.Port1FaxNameKana.Length;
            // Each limit comes from the model's field length, so a box cannot hold more characters
            // than the device field allows.
            txtNamePort1.MaxLength = faxModel.Port1FaxName.Length;
            txtNumberPort1.MaxLength = faxModel.Port1FaxNumber.Length;

            // The port 2 fields may be null on a one-port model, so the limit falls back to 0
            // instead of throwing.
            txtNameKanaPort2.MaxLength = faxModel.Port2FaxNameKana == null ? 0 : faxModel.Port2FaxNameKana.Length;
            txtNamePort2.MaxLength = faxModel.Port2FaxName == null ? 0 : faxModel.Port2FaxName.Length;
            txtNumberPort2.MaxLength = faxModel.Port2FaxNumber == null ? 0 : faxModel.Port2FaxNumber.Length;


            // The checkers must exist before any Text is assigned below, because the TextChanged
            // handlers call them without a null check.
            checkertxtNameKanaPort1 = new TextBoxValueCharSetChecker(faxModel.Port1FaxNameKana.CharacterSet);
            checkertxtNameKanaPort1.RegisterTextBox(txtNameKanaPort1);

            checkertxtNamePort1 = new TextBoxValueCharSetChecker(faxModel.Port1FaxName.CharacterSet);
            checkertxtNamePort1.RegisterTextBox(txtNamePort1);

            checkertxtNumberPort1 = new TextBoxValueCharSetChecker(faxModel.Port1FaxNumber.CharacterSet);
            checkertxtNumberPort1.RegisterTextBox(txtNumberPort1);


            // Port 2
            if (faxModel.NoOfPorts > 1)
            {
                checkertxtNameKanaPort2 = new TextBoxValueCharSetChecker(faxModel.Port2FaxNameKana.CharacterSet);
                checkertxtNameKanaPort2.RegisterTextBox(txtNameKanaPort2);

                checkertxtNamePort2 = new TextBoxValueCharSetChecker(faxModel.Port2FaxName.CharacterSet);
                checkertxtNamePort2.RegisterTextBox(txtNamePort2);

                checkertxtNumberPort2 = new TextBoxValueCharSetChecker(faxModel.Port2FaxNumber.CharacterSet);
                checkertxtNumberPort2.RegisterTextBox(txtNumberPort2);
            }


            //Settings for " Japanese " or " Not Japanese "
            if (isJapanese)
            {
                // In Japanese mode the phonetic panel is shown above the name and number panels.
                pnlFaxNameFurigana.Visible = true;
            }
            else
            {
                // Without the phonetic panel, the name and number panels move up and the section
                // shrinks to close the gap.
                pnlFaxName.Location = new System.Drawing.Point(3, 29);
                pnlFaxNumber.Location = new System.Drawing.Point(3, 106);
                cpnlSection.Size = new System.Drawing.Size(644, 190);
            }

            // Settings for "2 port " or " 1 port "   --> This settings default for " 2 port "
            if (faxModel.NoOfPorts.Equals(2))
            {
                // Equals(2) is an exact match, so this enables the port 2 controls only for
                // two-port models. Otherwise they keep the state set by the designer resources.
                lblNameKanaPort2.Enabled = true;
                txtNameKanaPort2.Enabled = true;

                lblNamePort2.Enabled = true;
                txtNamePort2.Enabled = true;

                lblNumberPort2.Enabled = true;
                txtNumberPort2.Enabled = true;
            }
          
            // Initial the Data for Controls.
            if (isSecondRun)
            {
                //Port 1
                txtNameKanaPort1.Text = fAXSettingsValue.FAXNameKanaPort1;
                // The checkers already exist here, so each restored value is checked at once
                // through TextChanged.
                txtNamePort1.Text = fAXSettingsValue.FAXNamePort1;
                txtNumberPort1.Text = fAXSettingsValue.FAXNumberPort1;

                //Port 2
                if (faxModel.NoOfPorts > 1)
                {
                    txtNameKanaPort2.Text = fAXSettingsValue.FAXNameKanaPort2;
                    txtNamePort2.Text = fAXSettingsValue.FAXNamePort2;
                    txtNumberPort2.Text = fAXSettingsValue.FAXNumberPort2;
                }
            }
        
        }

        /// <summary>
        /// Writes into the caller's object and returns that same instance. Fields that are not
        /// written keep their previous values.
        /// </summary>
        public FAXSettingsValue SaveData(FAXModel faxModel, FAXSettingsValue faxSettingsValue)
        {
            //Saving Japanese Kana -> according the isJapanese status.
            if (isJapanese)
            {
                // Phonetic text is saved only in Japanese mode, so its stored value survives a
                // save made in other modes.
                faxSettingsValue.FAXNameKanaPort1 = txtNameKanaPort1.Text;
                if (faxModel.NoOfPorts > 1)
                {
                    faxSettingsValue.FAXNameKanaPort2 = txtNameKanaPort2.Text;
                }
            }

            faxSettingsValue.FAXNamePort1 = txtNamePort1.Text;
            faxSettingsValue.FAXNumberPort1 = txtNumberPort1.Text;

            if (faxModel.NoOfPorts > 1)
            {
                faxSettingsValue.FAXNamePort2 = txtNamePort2.Text;
                faxSettingsValue.FAXNumberPort2 = txtNumberPort2.Text;
            }

            return faxSettingsValue;
        }

        internal bool Validate()
        {
            // The results are combined with &= rather than &&, so every check runs and can raise
            // its own alarm. For example, a failing name and a passing number give true & false &
            // true = false. If InitializeControls has not run yet, the null checks skip every
            // check and the method returns true.
            bool isSuccess = true;

            //check port1
            if (null != checkertxtNameKanaPort1 && isJapanese)
                isSuccess &= checkertxtNameKanaPort1.CheckAllAndAlarm(false);

            if (null != checkertxtNamePort1)
                isSuccess &= checkertxtNamePort1.CheckAllAndAlarm(false);

            if (null != checkertxtNumberPort1)
                isSuccess &= checkertxtNumberPort1.CheckAllAndAlarm(false);


            return isSuccess;
        }

        #region Events
        /// <summary>
        /// Each handler rechecks only its own box, on every keystroke or programmatic change to its
        /// Text.
        /// </summary>
        private void txtNameKanaPort1_TextChanged(object sender, EventArgs e)
        {
            checkertxtNameKanaPort1.CheckAllAndAlarm(false);
        }
        private void txtNameKanaPort2_TextChanged(object sender, EventArgs e)
        {
            checkertxtNameKanaPort2.CheckAllAndAlarm(false);
        }

        private void txtNamePort1_TextChanged(object sender, EventArgs e)
        {
            checkertxtNamePort1.CheckAllAndAlarm(false);
        }
        private void txtNamePort2_TextChanged(object sender, EventArgs e)
        {
            checkertxtNamePort2.CheckAllAndAlarm(false);
        }

        private void txtNumberPort1_TextChanged(object sender, EventArgs e)
        {
            checkertxtNumberPort1.CheckAllAndAlarm(false);
        }
        private void txtNumberPort2_TextChanged(object sender, EventArgs e)
        {
            checkertxtNumberPort2.CheckAllAndAlarm(false);
        }
        #endregion
    }
}
