/*
 * Builds a Windows Forms settings section for the fax sender name, its phonetic reading and the
 * fax number on port 1 and optionally port 2, and writes the entries into a FAXSettingsValue.
 * InitializeComponent creates the controls, and InitializeControls must run next with the device
 * model: it sets length limits, creates one checker per text box, adapts the layout to Japanese or
 * other models, enables the port-2 fields and, on a second run, refills the boxes.
 * ValidateSectionData then runs every checker that exists, and SaveData copies the trimmed text
 * back. The TextChanged handlers re-check a box on each edit using the checker fields that
 * InitializeControls sets.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceFAXController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceFAXSettings.Gui
{
    public class CommonSection : PropSectionControl
    {

        
        private string sectionId = "CommonSettings2";
        private bool isJapanese = false;
        /// <summary>
        /// Stored by InitializeControls; SaveData takes CountryCode from this stored model rather
        /// than from its own parameter.
        /// </summary>
        private FAXModel fAXModel;
        /// <summary>
        /// One checker per text box. The port-2 checkers stay null when the model has a single
        /// port, so every reader must test for null.
        /// </summary>
        private FuriganaChecker checkertxtNameKanaPort1;
        private TextBoxValueCharSetChecker checkertxtNamePort1;
        private TextBoxValueCharSetChecker checkertxtNumberPort1;

        private FuriganaChecker checkertxtNameKanaPort2;
        private TextBoxValueCharSetChecker checkertxtNamePort2;
        private TextBoxValueCharSetChecker checkertxtNumberPort2;

        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlFaxNameFurigana;
        private Label lblNameKanaPort1;
        private Panel pnlFaxName;
        private TextBox txtNamePort2;
        private Label lblNamePort2;
        private Panel pnlFaxNumber;
        private TextBox txtNumberPort2;
        private Label lblNumberPort2;
        private Label grpLblNameKana;
        private Label lblNameKanaPort2;
        private Label grpLblName;
        private TextBox txtNamePort1;
        private Label lblNamePort1;
        private Label grpLblNumber;
        private TextBox txtNumberPort1;
        private Label lblNumberPort1;
        private TextBox txtNameKanaPort2;
        private TextBox txtNameKanaPort1;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Constructor
        /// </summary>
        public CommonSection()
        {
            InitializeComponent();
        }



        #region PropControl overrides
        public override string SectionId
        {
            get
            {
                return this.sectionId;
            }
            set
            {
                this.sectionId = value;
            }
        }
        public override Panel SectionPanel
        {
            get
            {
                return this.cpnlSection;
            }
        }

        protected override Panel FlowPanel
        {
            get
            {
                return this.flowPanel;
            }
        }

        /// <summary>
        /// Returns a new SectionEntity with no properties set.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            SectionEntity entity = new SectionEntity();


            return entity;
        }
        #endregion

        /// <summary>
        /// Initializes Controls of the CommonSection
        /// </summary>
        /// <param name="faxModel">FAX Device Information</param>
        /// <param name="faxSettingsValue">FAX Settings Information</param>
        /// <param name="isSecondRun">Flag to show FAX mode is changed</param>
        public void InitializeControls(FAXModel faxModel, FAXSettingsValue faxSettingsValue, bool isSecondRun)
        {
            this.fAXModel = faxModel;
            isJapanese = faxModel.IsJapanese;
            // Each box's MaxLength is the length of the model field it edits. The port-1 fields
            // are read without a null test, so the model must supply them; a missing port-2 field
            // gives 0.
            txtNameKanaPort1.MaxLength = faxModel.Port1FaxNameKana.Length;
            txtNamePort1.MaxLength = faxModel.Port1FaxName.Length;
            txtNumberPort1.MaxLength = faxModel.Port1FaxNumber.Length;
            txtNameKanaPort2.MaxLength = (faxModel.Port2FaxNameKana == null) ? 0 : faxModel.Port2FaxNameKana.Length;
            txtNamePort2.MaxLength = (faxModel.Port2FaxName == null) ? 0 : faxModel.Port2FaxName.Length;
            txtNumberPort2.MaxLength = (faxModel.Port2FaxNumber == null) ? 0 : faxModel.Port2FaxNumber.Length;
            
            // The phonetic-name checkers are created even for non-Japanese models, where their
            // panel is hidden.
            checkertxtNameKanaPort1 = new FuriganaChecker();
            checkertxtNameKanaPort1.RegisterTextBox(txtNameKanaPort1);
            
            checkertxtNamePort1 = new TextBoxValueCharSetChecker(faxModel.Port1FaxName.CharacterSet);
            checkertxtNamePort1.RegisterTextBox(txtNamePort1);
            
            checkertxtNumberPort1 = new TextBoxValueCharSetChecker(faxModel.Port1FaxNumber.CharacterSet);
            checkertxtNumberPort1.RegisterTextBox(txtNumberPort1);

            // Port-2 checkers read the CharacterSet of the port-2 fields, so those fields must be
            // non-null whenever NoOfPorts is above 1.
            if (faxModel.NoOfPorts > 1)
            {
                checkertxtNameKanaPort2 = new FuriganaChecker();
                checkertxtNameKanaPort2.RegisterTextBox(txtNameKanaPort2);
                
                checkertxtNamePort2 = new TextBoxValueCharSetChecker(faxModel.Port2FaxName.CharacterSet);
                checkertxtNamePort2.RegisterTextBox(txtNamePort2);

                
                checkertxtNumberPort2 = new TextBoxValueCharSetChecker(faxModel.Port2FaxNumber.CharacterSet);
                checkertxtNumberPort2.RegisterTextBox(txtNumberPort2);
            }

            // Japanese models show the phonetic-name panel. Other models hide it, move the name
            // and number panels up to fixed positions and shrink the section to 644 by 200 to
            // close the gap.
            if (isJapanese)
            {
                this.pnlFaxNameFurigana.Visible = true;
            }
            else
            {
                this.pnlFaxNameFurigana.Visible = false;
                this.pnlFaxName.Location = new Point(3, 29);
                this.pnlFaxNumber.Location = new Point(3, 106);
                this.cpnlSection.Size = new Size(644, 200);
            }

            // The port-2 labels and boxes are enabled only when there are exactly two ports;
            // otherwise they keep the state InitializeComponent gave them.
            if (faxModel.NoOfPorts.Equals(2))
            {
                this.lblNameKanaPort2.Enabled = true;
                this.txtNameKanaPort2.Enabled = true;
                this.lblNamePort2.Enabled = true;
                this.txtNamePort2.Enabled = true;
                this.lblNumberPort2.Enabled = true;
                this.txtNumberPort2.Enabled = true;
            }

            // Only a second run refills the boxes from the saved settings. Setting Text fires the
            // TextChanged handlers, which check the value at once; this works only because the
            // checkers were created above.
            if (isSecondRun)
            {
                this.txtNameKanaPort1.Text = faxSettingsValue.FAXNameKanaPort1;
                this.txtNamePort1.Text = faxSettingsValue.FAXNamePort1;
                this.txtNumberPort1.Text = faxSettingsValue.FAXNumberPort1;

                if (faxModel.NoOfPorts > 1)
                {
                    this.txtNameKanaPort2.Text = faxSettingsValue.FAXNameKanaPort2;
                    this.txtNamePort2.Text = faxSettingsValue.FAXNamePort2;
                    this.txtNumberPort2.Text = faxSettingsValue.FAXNumberPort2;
                }
            }
            
        }

        /// <summary>
        /// Saves Control Data
        /// </summary>
        /// <param name="faxModel">FAX Device Information</param>
        /// <param name="faxSettingsValue">FAX Settings Information</param>
        /// <returns>FAXSettingsValue</returns>
        public FAXSettingsValue SaveData(FAXModel faxModel, FAXSettingsValue faxSettingsValue)
        {
            faxSettingsValue.CountryCode = this.fAXModel.CountryCode;

            // Phonetic names are written only for Japanese models; otherwise the FAXNameKana
            // fields of faxSettingsValue keep their earlier values.
            if (this.isJapanese)
            {
                // TrimStart then TrimEnd strips surrounding white space, so "  ABC " is stored as
                // "ABC".
                faxSettingsValue.FAXNameKanaPort1 = this.txtNameKanaPort1.Text.TrimStart().TrimEnd();

                if (faxModel.NoOfPorts > 1)
                {
                    faxSettingsValue.FAXNameKanaPort2 = this.txtNameKanaPort2.Text.TrimStart().TrimEnd();
                }
            }

            faxSettingsValue.FAXNamePort1 = this.txtNamePort1.Text.TrimStart().TrimEnd();
            faxSettingsValue.FAXNumberPort1 = this.txtNumberPort1.Text.TrimStart().TrimEnd();
            // The port count here comes from the faxModel parameter, while isJapanese and
            // CountryCode come from the state stored by InitializeControls.
            if (faxModel.NoOfPorts > 1)
            {
                faxSettingsValue.FAXNamePort2 = this.txtNamePort2.Text.TrimStart().TrimEnd();
                faxSettingsValue.FAXNumberPort2 = this.txtNumberPort2.Text.TrimStart().TrimEnd();
            }
            // The same object that was passed in is returned, after being changed in place.
            return faxSettingsValue;
        }
        
        /// <summary>
        /// Uses &amp;= rather than &amp;&amp; so that every checker runs and raises its own alarm
        /// even after an earlier failure. For example, if both the name and the number on port 1
        /// are bad, both are flagged and the result is false. Null checkers are skipped.
        /// </summary>
        internal bool ValidateSectionData()
        {
            bool bResult = true;
            if (checkertxtNameKanaPort1 != null)
                bResult &= checkertxtNameKanaPort1.CheckAllAndAlarm(false);
            if (checkertxtNamePort1 != null)
                bResult &= checkertxtNamePort1.CheckAllAndAlarm(false);
            if (checkertxtNumberPort1 != null)
                bResult &= checkertxtNumberPort1.CheckAllAndAlarm(false);

            if (checkertxtNameKanaPort2 != null)
                bResult &= checkertxtNameKanaPort2.CheckAllAndAlarm(false);
            if (checkertxtNamePort2 != null)
                bResult &= checkertxtNamePort2.CheckAllAndAlarm(false);
            if (checkertxtNumberPort2 != null)
                bResult &= checkertxtNumberPort2.CheckAllAndAlarm(false);
            return bResult;
        }

        /// <summary>
        /// Each handler re-checks only its own box on every edit, with the same false argument that
        /// ValidateSectionData uses.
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
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container that InitializeComponent created, then lets the
            // base class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFaxNameFurigana = new System.Windows.Forms.Panel();
            this.txtNameKanaPort2 = new System.Windows.Forms.TextBox();
            this.txtNameKanaPort1 = new System.Windows.Forms.TextBox();
            this.grpLblNameKana = new System.Windows.Forms.Label();
            this.lblNameKanaPort2 = new System.Windows.Forms.Label();
            this.lblNameKanaPort1 = new System.Windows.Forms.Label();
            this.pnlFaxName = new System.Windows.Forms.Panel();
            this.grpLblName = new System.Windows.Forms.Label();
            this.txtNamePort1 = new System.Windows.Forms.TextBox();
            this.lblNamePort1 = new System.Windows.Forms.Label();
            this.txtNamePort2 = new System.Windows.Forms.TextBox();
            this.lblNamePort2 = new System.Windows.Forms.Label();
            this.pnlFaxNumber = new System.Windows.Forms.Panel();
            this.grpLblNumber = new System.Windows.Forms.Label();
            this.txtNumberPort1 = new System.Windows.Forms.TextBox();
            this.lblNumberPort1 = new System.Windows.Forms.Label();
            this.txtNumberPort2 = new System.Windows.Forms.TextBox();
            this.lblNumberPort2 = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlFaxNameFurigana.SuspendLayout();
            this.pnlFaxName.SuspendLayout();
            this.pnlFaxNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TabStop = true;
            this.cpnlSection.TitleBackColor = System.Drawing.Color.FromArgb(((int)(185)), ((int)(210)), ((int)(240)));
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlFaxNameFurigana);
            this.flowPanel.Controls.Add(this.pnlFaxName);
            this.flowPanel.Controls.Add(this.pnlFaxNumber);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlFaxNameFurigana
            // 
            this.pnlFaxNameFurigana.Controls.Add(this.txtNameKanaPort2);
            this.pnlFaxNameFurigana.Controls.Add(this.txtNameKanaPort1);
            this.pnlFaxNameFurigana.Controls.Add(this.grpLblNameKana);
            this.pnlFaxNameFurigana.Controls.Add(this.lblNameKanaPort2);
            this.pnlFaxNameFurigana.Controls.Add(this.lblNameKanaPort1);
            resources.ApplyResources(this.pnlFaxNameFurigana, "pnlFaxNameFurigana");
            this.pnlFaxNameFurigana.Name = "pnlFaxNameFurigana";
            // 
            // txtNameKanaPort2
            // 
            this.txtNameKanaPort2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtNameKanaPort2, "txtNameKanaPort2");
            this.txtNameKanaPort2.Name = "txtNameKanaPort2";
            this.txtNameKanaPort2.TextChanged += new System.EventHandler(this.txtNameKanaPort2_TextChanged);
            // 
            // txtNameKanaPort1
            // 
            this.txtNameKanaPort1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtNameKanaPort1, "txtNameKanaPort1");
            this.txtNameKanaPort1.Name = "txtNameKanaPort1";
            this.txtNameKanaPort1.TextChanged += new System.EventHandler(this.txtNameKanaPort1_TextChanged);
            // 
            // grpLblNameKana
            // 
            resources.ApplyResources(this.grpLblNameKana, "grpLblNameKana");
            this.grpLblNameKana.Name = "grpLblNameKana";
            // 
            // lblNameKanaPort2
            // 
            resources.ApplyResources(this.lblNameKanaPort2, "lblNameKanaPort2");
            this.lblNameKanaPort2.Name = "lblNameKanaPort2";
            // 
            // lblNameKanaPort1
            // 
            resources.ApplyResources(this.lblNameKanaPort1, "lblNameKanaPort1");
            this.lblNameKanaPort1.Name = "lblNameKanaPort1";
            // 
            // pnlFaxName
            // 
            this.pnlFaxName.Controls.Add(this.grpLblName);
            this.pnlFaxName.Controls.Add(this.txtNamePort1);
            this.pnlFaxName.Controls.Add(this.lblNamePort1);
            this.pnlFaxName.Controls.Add(this.txtNamePort2);
            this.pnlFaxName.Controls.Add(this.lblNamePort2);
            resources.ApplyResources(this.pnlFaxName, "pnlFaxName");
            this.pnlFaxName.Name = "pnlFaxName";
            // 
            // grpLblName
            // 
            resources.ApplyResources(this.grpLblName, "grpLblName");
            this.grpLblName.Name = "grpLblName";
            // 
            // txtNamePort1
            // 
            this.txtNamePort1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtNamePort1, "txtNamePort1");
            this.txtNamePort1.Name = "txtNamePort1";
            this.txtNamePort1.TextChanged += new System.EventHandler(this.txtNamePort1_TextChanged);
            // 
            // lblNamePort1
            // 
            resources.ApplyResources(this.lblNamePort1, "lblNamePort1");
            this.lblNamePort1.Name = "lblNamePort1";
            // 
            // txtNamePort2
            // 
            this.txtNamePort2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtNamePort2, "txtNamePort2");
            this.txtNamePort2.Name = "txtNamePort2";
            this.txtNamePort2.TextChanged += new System.EventHandler(this.txtNamePort2_TextChanged);
            // 
            // lblNamePort2
            // 
            resources.ApplyResources(this.lblNamePort2, "lblNamePort2");
            this.lblNamePort2.Name = "lblNamePort2";
            // 
            // pnlFaxNumber
            // 
            this.pnlFaxNumber.Controls.Add(this.grpLblNumber);
            this.pnlFaxNumber.Controls.Add(this.txtNumberPort1);
            this.pnlFaxNumber.Controls.Add(this.lblNumberPort1);
            this.pnlFaxNumber.Controls.Add(this.txtNumberPort2);
            this.pnlFaxNumber.Controls.Add(this.lblNumberPort2);
            resources.ApplyResources(this.pnlFaxNumber, "pnlFaxNumber");
            this.pnlFaxNumber.Name = "pnlFaxNumber";
            // 
            // grpLblNumber
            // 
            resources.ApplyResources(this.grpLblNumber, "grpLblNumber");
            this.grpLblNumber.Name = "grpLblNumber";
            // 
            // txtNumberPort1
            // 
            this.txtNumberPort1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtNumberPort1, "txtNumberPort1");
            this.txtNumberPort1.Name = "txtNumberPort1";
            this.txtNumberPort1.TextChanged += new System.EventHandler(this.txtNumberPort1_TextChanged);
            // 
            // lblNumberPort1
            // 
            resources.ApplyResources(this.lblNumberPort1, "lblNumberPort1");
            this.lblNumberPort1.Name = "lblNumberPort1";
            // 
            // txtNumberPort2
            // 
            this.txtNumberPort2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtNumberPort2, "txtNumberPort2");
            this.txtNumberPort2.Name = "txtNumberPort2";
            this.txtNumberPort2.TextChanged += new System.EventHandler(this.txtNumberPort2_TextChanged);
            // 
            // lblNumberPort2
            // 
            resources.ApplyResources(this.lblNumberPort2, "lblNumberPort2");
            this.lblNumberPort2.Name = "lblNumberPort2";
            // 
            // CommonSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "CommonSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlFaxNameFurigana.ResumeLayout(false);
            this.pnlFaxNameFurigana.PerformLayout();
            this.pnlFaxName.ResumeLayout(false);
            this.pnlFaxName.PerformLayout();
            this.pnlFaxNumber.ResumeLayout(false);
            this.pnlFaxNumber.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
