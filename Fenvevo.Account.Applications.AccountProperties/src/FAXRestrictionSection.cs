/*
 * Builds a collapsible section for fax restriction settings: a three-choice transmission mode, a
 * numeric transmission limit and a three-choice port. InitSectionEntity creates one property
 * entity per setting and tags each control panel with the matching setting id. After loading, and
 * whenever the counter-limit radio button changes state, UpdateControlsState enables the limit
 * property only while that button is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Properties.Data.DeviceProperties.CommonDeviceSettings;
// using Fenvevo.Common.Language; (nothing of it is used)
using Fenvevo.Device.Properties.Data.DeviceProperties;

namespace Fenvevo.Account.Applications.AccountProperties.Gui
{

    /// <summary>
    /// <remarks>
    /// <para>Description: Section for fax restriction functions of device</para>
    /// </remarks>
    /// </summary>
    public class FAXRestrictionSection : PropSectionControl
    {

        #region Member variables

        private string sectionId = "FAXRestriction";

        private IContainer components = null;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlFaxTransmission;
        private RadioButton rbRejectUsageFT;
        private RadioButton rbCounterLimitFT;
        private RadioButton rbOffFT;
        private Label lblFaxTransmission;
        private Panel pnlFaxTransmissionLimit;
        private Label lblFaxTransmissionLimit;
        private Panel pnlFaxPort;
        private RadioButton rbPort2;
        private RadioButton rbPort1;
        private RadioButton rbOffCF;
        private Label lblFaxPort;
        private NumericUpDownExt numFaxTransmissionLimit;

        #endregion

        #region Properties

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

        #endregion

        #region Constructors

        public FAXRestrictionSection()
        {
            // InitializeComponent creates cpnlSection, so it must run before the expand handler is
            // attached here, or the subscription would hit a null field.
            InitializeComponent();
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        #endregion

        /// <summary>
        /// <remarks>
        /// <para>Description: Define properties and bind to controls</para>
        /// </remarks>
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            SectionEntity section = new SectionEntity();

            ListPropertyEntity FaxTransmission
                = new ListPropertyEntity((int)eCommonDeviceSettings.rFAXTransLimit);
            // The panel's Tag gets the same id as the entity just created, pairing this group of
            // controls with that setting; the same pattern repeats for the other two panels.
            pnlFaxTransmission.Tag = (int)eCommonDeviceSettings.rFAXTransLimit;

            TrackBarPropertyEntity faxTransLimit
                = new TrackBarPropertyEntity((int)eCommonDeviceSettings.rFAXTransLimitCount);
            // Only the count entity carries a second id, LimitPropertyId, taken from the
            // properties-information enum rather than the settings enum.
            faxTransLimit.LimitPropertyId = (int)ePropertiesInformation_rvalues.LimitedMax3;
            pnlFaxTransmissionLimit.Tag = (int)eCommonDeviceSettings.rFAXTransLimitCount;

            ListPropertyEntity faxPort
                = new ListPropertyEntity((int)eCommonDeviceSettings.rFAXPort);
            pnlFaxPort.Tag = (int)eCommonDeviceSettings.rFAXPort;

            section.AddProperties(FaxTransmission, faxTransLimit, faxPort);
            return section;
        }

        /// <summary>
        /// <remarks>
        /// <para>Description: Overide FinishLoading method to enable/disable' fields
        /// which are binded to limitation's thresholds</para>
        /// </remarks>
        /// </summary>
        public override void FinishLoading()
        {
            // FinishLoading may be called off the UI thread; Invoke runs UpdateControlsState
            // synchronously on the thread that owns the control before base.FinishLoading
            // continues.
            if (InvokeRequired)
            {
                DUpdateControls update = UpdateControlsState;
                Invoke(update);
            }
            else
            {
                UpdateControlsState();
            }
            base.FinishLoading();
        }

        private delegate void DUpdateControls();
        /// <summary>
        /// <remarks>
        /// <para>Description: Enable the fields which binded to limitation's thresholds
        /// when Fax Transmission's meniu is checked to Counter In Limit</para>
        /// </remarks>
        /// </summary>
        private void UpdateControlsState()
        {
            // The count setting ends up enabled only when the counter-limit option is selected and
            // the property already reports itself enabled; selecting either other transmission
            // option disables it, and an already disabled property stays disabled even when
            // counter-limit is chosen.
            PropertyEntity faxLimit = GetPropertyById((int)eCommonDeviceSettings.rFAXTransLimitCount);
            SetPropertyEnabled(faxLimit.PropertyID,
                rbCounterLimitFT.Checked && IsPropertyEnabled(faxLimit));
        }

        private void rbCounterLimitFT_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both checking and unchecking, so moving away from
            // counter-limit also disables the count.
            UpdateControlsState();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The numeric limit box accepts 1 to 9,999,999 and starts at 1; the transmission radio
        /// buttons carry string Tags "0", "1" and "2", and the port buttons "0", "3" and "2".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FAXRestrictionSection));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new FlowLayoutPanel();
            this.pnlFaxTransmission = new Panel();
            this.rbRejectUsageFT = new RadioButton();
            this.rbCounterLimitFT = new RadioButton();
            this.rbOffFT = new RadioButton();
            this.lblFaxTransmission = new Label();
            this.pnlFaxTransmissionLimit = new Panel();
            this.numFaxTransmissionLimit = new NumericUpDownExt();
            this.lblFaxTransmissionLimit = new Label();
            this.pnlFaxPort = new Panel();
            this.rbPort2 = new RadioButton();
            this.rbPort1 = new RadioButton();
            this.rbOffCF = new RadioButton();
            this.lblFaxPort = new Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlFaxTransmission.SuspendLayout();
            this.pnlFaxTransmissionLimit.SuspendLayout();
            ((ISupportInitialize)(this.numFaxTransmissionLimit)).BeginInit();
            this.pnlFaxPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = Color.AliceBlue;
            this.cpnlSection.TitleForeColor = SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlFaxTransmission);
            this.flowPanel.Controls.Add(this.pnlFaxTransmissionLimit);
            this.flowPanel.Controls.Add(this.pnlFaxPort);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlFaxTransmission
            // 
            resources.ApplyResources(this.pnlFaxTransmission, "pnlFaxTransmission");
            this.pnlFaxTransmission.Controls.Add(this.rbRejectUsageFT);
            this.pnlFaxTransmission.Controls.Add(this.rbCounterLimitFT);
            this.pnlFaxTransmission.Controls.Add(this.rbOffFT);
            this.pnlFaxTransmission.Controls.Add(this.lblFaxTransmission);
            this.pnlFaxTransmission.Name = "pnlFaxTransmission";
            // 
            // rbRejectUsageFT
            // 
            resources.ApplyResources(this.rbRejectUsageFT, "rbRejectUsageFT");
            this.rbRejectUsageFT.Name = "rbRejectUsageFT";
            this.rbRejectUsageFT.TabStop = true;
            this.rbRejectUsageFT.Tag = "2";
            this.rbRejectUsageFT.UseVisualStyleBackColor = true;
            // 
            // rbCounterLimitFT
            // 
            resources.ApplyResources(this.rbCounterLimitFT, "rbCounterLimitFT");
            this.rbCounterLimitFT.Name = "rbCounterLimitFT";
            this.rbCounterLimitFT.TabStop = true;
            this.rbCounterLimitFT.Tag = "1";
            this.rbCounterLimitFT.UseVisualStyleBackColor = true;
            this.rbCounterLimitFT.CheckedChanged += new EventHandler(this.rbCounterLimitFT_CheckedChanged);
            // 
            // rbOffFT
            // 
            resources.ApplyResources(this.rbOffFT, "rbOffFT");
            this.rbOffFT.Name = "rbOffFT";
            this.rbOffFT.TabStop = true;
            this.rbOffFT.Tag = "0";
            this.rbOffFT.UseVisualStyleBackColor = true;
            // 
            // lblFaxTransmission
            // 
            resources.ApplyResources(this.lblFaxTransmission, "lblFaxTransmission");
            this.lblFaxTransmission.Name = "lblFaxTransmission";
            // 
            // pnlFaxTransmissionLimit
            // 
            resources.ApplyResources(this.pnlFaxTransmissionLimit, "pnlFaxTransmissionLimit");
            this.pnlFaxTransmissionLimit.Controls.Add(this.numFaxTransmissionLimit);
            this.pnlFaxTransmissionLimit.Controls.Add(this.lblFaxTransmissionLimit);
            this.pnlFaxTransmissionLimit.Name = "pnlFaxTransmissionLimit";
            // 
            // numFaxTransmissionLimit
            // 
            this.numFaxTransmissionLimit.Format = null;
            resources.ApplyResources(this.numFaxTransmissionLimit, "numFaxTransmissionLimit");
            this.numFaxTransmissionLimit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numFaxTransmissionLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFaxTransmissionLimit.Name = "numFaxTransmissionLimit";
            this.numFaxTransmissionLimit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblFaxTransmissionLimit
            // 
            resources.ApplyResources(this.lblFaxTransmissionLimit, "lblFaxTransmissionLimit");
            this.lblFaxTransmissionLimit.Name = "lblFaxTransmissionLimit";
            // 
            // pnlFaxPort
            // 
            resources.ApplyResources(this.pnlFaxPort, "pnlFaxPort");
            this.pnlFaxPort.Controls.Add(this.rbPort2);
            this.pnlFaxPort.Controls.Add(this.rbPort1);
            this.pnlFaxPort.Controls.Add(this.rbOffCF);
            this.pnlFaxPort.Controls.Add(this.lblFaxPort);
            this.pnlFaxPort.Name = "pnlFaxPort";
            // 
            // rbPort2
            // 
            resources.ApplyResources(this.rbPort2, "rbPort2");
            this.rbPort2.Name = "rbPort2";
            this.rbPort2.TabStop = true;
            this.rbPort2.Tag = "2";
            this.rbPort2.UseVisualStyleBackColor = true;
            // 
            // rbPort1
            // 
            resources.ApplyResources(this.rbPort1, "rbPort1");
            this.rbPort1.Name = "rbPort1";
            this.rbPort1.TabStop = true;
            this.rbPort1.Tag = "3";
            this.rbPort1.UseVisualStyleBackColor = true;
            // 
            // rbOffCF
            // 
            resources.ApplyResources(this.rbOffCF, "rbOffCF");
            this.rbOffCF.Name = "rbOffCF";
            this.rbOffCF.TabStop = true;
            this.rbOffCF.Tag = "0";
            this.rbOffCF.UseVisualStyleBackColor = true;
            // 
            // lblFaxPort
            // 
            resources.ApplyResources(this.lblFaxPort, "lblFaxPort");
            this.lblFaxPort.Name = "lblFaxPort";
            // 
            // FAXRestrictionSection
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "FAXRestrictionSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlFaxTransmission.ResumeLayout(false);
            this.pnlFaxTransmission.PerformLayout();
            this.pnlFaxTransmissionLimit.ResumeLayout(false);
            this.pnlFaxTransmissionLimit.PerformLayout();
            ((ISupportInitialize)(this.numFaxTransmissionLimit)).EndInit();
            this.pnlFaxPort.ResumeLayout(false);
            this.pnlFaxPort.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
