/*
 * Defines a collapsible dialog section that shows one timestamp value. InitSectionEntity registers
 * a single property entity with id 1033 and tags the timestamp panel with the same id, while the
 * base section class handles rendering and change tracking.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
// using Fenvevo.Core.Common.I18N; (nothing of it is used)
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
    /// <summary>
    /// SectionPanel and FlowPanel hand the base class the collapsible panel and the flow panel that
    /// holds the property rows.
    /// </summary>
    public class TimestampSection : PropSectionControl
    {
        /// <summary>
        /// Default section id; it can be replaced through the SectionId setter.
        /// </summary>
        private string sectionId = "Timestamp";

        /// <summary>
        /// Owns the collapsible panel so Dispose releases it.
        /// </summary>
        private IContainer components = null;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlTimestamp;
        private TextBox tbTimestamp;
        private Label lblTimestampValue;

        /// <summary>
        /// Конструктор
        /// </summary>
        public TimestampSection()
        {
            // Controls must exist before the expanding handler can be attached.
            InitializeComponent();
            
            cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);
        }

        /// <summary>
        /// Идентификатор секции
        /// </summary>
        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        /// <summary>
        /// Панель секции
        /// </summary>
        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        /// <summary>
        /// Section entity with one property, id 1033; the panel Tag carries the same id as the
        /// entity.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            SectionEntity sectionEntity = new SectionEntity();
            PropertyEntity timestampEntity = new PropertyEntity(1033);
            pnlTimestamp.Tag = 1033;
            sectionEntity.AddProperties(new PropertyEntity[] {timestampEntity});

            return sectionEntity;
        }

        /// <summary>
        /// Adds nothing to the base rendering.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            base.RenderPropertyValue(property);
        }

        /// <summary>
        /// Releases the designer components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TimestampSection));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new FlowLayoutPanel();
            this.pnlTimestamp = new Panel();
            this.tbTimestamp = new TextBox();
            this.lblTimestampValue = new Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlTimestamp.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = Color.AliceBlue;
            this.cpnlSection.TitleForeColor = SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlTimestamp);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlTimestamp
            // 
            resources.ApplyResources(this.pnlTimestamp, "pnlTimestamp");
            this.pnlTimestamp.Controls.Add(this.tbTimestamp);
            this.pnlTimestamp.Controls.Add(this.lblTimestampValue);
            this.pnlTimestamp.Name = "pnlTimestamp";
            // 
            // tbTimestamp
            // 
            resources.ApplyResources(this.tbTimestamp, "tbTimestamp");
            this.tbTimestamp.Name = "tbTimestamp";
            // 
            // lblTimestampValue
            // 
            resources.ApplyResources(this.lblTimestampValue, "lblTimestampValue");
            this.lblTimestampValue.Name = "lblTimestampValue";
            // 
            // TimestampSection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "TimestampSection";
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlTimestamp.ResumeLayout(false);
            this.pnlTimestamp.PerformLayout();
            this.ResumeLayout(false);
        }
    }

}
