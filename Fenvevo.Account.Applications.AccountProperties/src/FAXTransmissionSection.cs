/*
 * Builds a collapsible section that shows two device values, each in a text box inside a panel
 * tagged with its property id. InitSectionEntity creates plain property entities for ids 532 and
 * 533, and RenderPropertyValue reformats the 533 value from a count of seconds into an
 * hours-minutes-seconds string before handing it to the base renderer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Properties.Data.DeviceProperties.CommonDeviceSettings;
// using Fenvevo.Common.Language; (nothing of it is used)

namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
    /// <summary>
    /// <remarks>
    /// <para>Description: Section for fax transmission information of device</para>
    /// </remarks>
    /// </summary>
    public class FAXTransmissionSection : PropSectionControl
    {

        #region Member variables

        private string sectionId = "FAXTransmission";

        private IContainer components = null;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlFAXTransmition;
        private TextBox tbFAXTransmition;
        private Label lblFAXTransmition;
        private Panel pnlTransmitionTime;
        private TextBox tbTransmitionTime;
        private Label lblTransmitionTime;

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

        public FAXTransmissionSection()
        {
            // cpnlSection only exists once InitializeComponent has run, so the expand handler is
            // attached afterwards.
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

            PropertyEntity FAXTransmission
                = new PropertyEntity(532);
            // The Tag holds the same id as the entity, so this panel and its text box pair with
            // that property.
            pnlFAXTransmition.Tag = 532;

            PropertyEntity transmissionTime
                = new PropertyEntity(533);
            pnlTransmitionTime.Tag = 533;

            section.AddProperties(FAXTransmission, transmissionTime);
            return section;
        }

        protected override void RenderPropertyValue(PropertyEntity property)
        {
            if (property.PropertyID == 533)
            {
                if (property.Value != null)
                {
                    TimeSpan tmpTimeSpan =
                        TimeSpan.FromSeconds(Convert.ToDouble(property.Value));

                    // TotalHours is used instead of Hours so whole days roll into the hour field:
                    // 3725 s gives "001h02m05s" and 90000 s gives "025h00m00s"; D3 pads to three
                    // digits but prints more when hours exceed 999. The formatted string replaces
                    // property.Value on the entity itself.
                    property.Value = String.Format("{0:D3}h{1:D2}m{2:D2}s",
                        (int)tmpTimeSpan.TotalHours, tmpTimeSpan.Minutes, tmpTimeSpan.Seconds);
                }
            }
            // Null values and every other property id reach the base renderer unchanged.
            base.RenderPropertyValue(property);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FAXTransmissionSection));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new FlowLayoutPanel();
            this.pnlFAXTransmition = new Panel();
            this.tbFAXTransmition = new TextBox();
            this.lblFAXTransmition = new Label();
            this.pnlTransmitionTime = new Panel();
            this.tbTransmitionTime = new TextBox();
            this.lblTransmitionTime = new Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlFAXTransmition.SuspendLayout();
            this.pnlTransmitionTime.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlFAXTransmition);
            this.flowPanel.Controls.Add(this.pnlTransmitionTime);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlFAXTransmition
            // 
            resources.ApplyResources(this.pnlFAXTransmition, "pnlFAXTransmition");
            this.pnlFAXTransmition.Controls.Add(this.tbFAXTransmition);
            this.pnlFAXTransmition.Controls.Add(this.lblFAXTransmition);
            this.pnlFAXTransmition.Name = "pnlFAXTransmition";
            // 
            // tbFAXTransmition
            // 
            resources.ApplyResources(this.tbFAXTransmition, "tbFAXTransmition");
            this.tbFAXTransmition.Name = "tbFAXTransmition";
            // 
            // lblFAXTransmition
            // 
            resources.ApplyResources(this.lblFAXTransmition, "lblFAXTransmition");
            this.lblFAXTransmition.Name = "lblFAXTransmition";
            // 
            // pnlTransmitionTime
            // 
            resources.ApplyResources(this.pnlTransmitionTime, "pnlTransmitionTime");
            this.pnlTransmitionTime.Controls.Add(this.tbTransmitionTime);
            this.pnlTransmitionTime.Controls.Add(this.lblTransmitionTime);
            this.pnlTransmitionTime.Name = "pnlTransmitionTime";
            // 
            // tbTransmitionTime
            // 
            resources.ApplyResources(this.tbTransmitionTime, "tbTransmitionTime");
            this.tbTransmitionTime.Name = "tbTransmitionTime";
            // 
            // lblTransmitionTime
            // 
            resources.ApplyResources(this.lblTransmitionTime, "lblTransmitionTime");
            this.lblTransmitionTime.Name = "lblTransmitionTime";
            // 
            // FAXTransmissionSection
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "FAXTransmissionSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlFAXTransmition.ResumeLayout(false);
            this.pnlFAXTransmition.PerformLayout();
            this.pnlTransmitionTime.ResumeLayout(false);
            this.pnlTransmitionTime.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
