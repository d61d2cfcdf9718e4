/*
 * Builds a collapsible settings section with ten labelled numeric rows and describes those rows to
 * the PropSectionControl base as a section entity. The constructor first builds the controls in
 * InitializeComponent and then hooks the panel's expanding event. InitSectionEntity then ties each
 * row panel to a numeric property ID through the panel's Tag. The base class reaches the layout
 * through SectionPanel and FlowPanel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Account.Applications.DeviceAccountingSettings.Gui
{
    /// <summary>
    /// Each row is a Panel holding one NumericUpDown and one Label. The panel, not the input,
    /// carries the property ID in its Tag.
    /// </summary>
    public class PrintedPagesByFunction : PropSectionControl
    {
        /// <summary>
        /// Set to "PrintedPagesByFunction" in the constructor and replaceable through SectionId.
        /// </summary>
        private string sectionId;
        /// <summary>
        /// Owns designer components such as cpnlSection. Dispose releases it when it is non-null.
        /// </summary>
        private IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlPrintSingleColorLimit;
        private Label lblPrintSingleColorLimit;
        private Panel pnlPrintBlackWhiteLimit;
        private Label lblPrintBlackWhiteLimit;
        private Panel pnlCopyTotalLimit;
        private Label lblCopyTotalLimit;
        private Panel pnlPrintTotalLimit;
        private Label lblPrintTotalLimit;
        private Panel pnlPrintFullColorLimit;
        private Label lbIPrintFullColorLimit;
        private NumericUpDown nudPrintTotalLimit;
        private NumericUpDown nudPrintFullColorLimit;
        private NumericUpDown nudPrintSingleColorLimit;
        private NumericUpDown nudPrintBlackWhiteLimit;
        private NumericUpDown nudCopyTotalLimit;
        private Panel pnlCopyFullColorLimit;
        private NumericUpDown nudCopyFullColorLimit;
        private Label lblCopyFullColorLimit;
        private Panel pnlCopySingleColorLimit;
        private NumericUpDown nudCopySingleColorLimit;
        private Label lblCopySingleColorLimit;
        private Panel pnlCopyBlackWhiteLimit;
        private NumericUpDown nudCopyBlackWhiteLimit;
        private Label lblCopyBlackWhiteLimit;
        private Panel pnlFaxReceiveLimit;
        private NumericUpDown nudFaxReceiveLimit;
        private Label lblFaxReceiveLimit;
        private Panel pnlScanOther;
        private NumericUpDown nudScanOther;
        private Label lblScanOther;

        public PrintedPagesByFunction()
        {
            this.sectionId = "PrintedPagesByFunction";
            this.components = (IContainer)null;
            this.InitializeComponent();
            // Subscribed after InitializeComponent, because cpnlSection is null until that call
            // creates it.
            this.cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);
        }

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
                // Exposes the collapsible container that holds flowPanel and all ten rows.
                return (Panel)this.cpnlSection;
            }
        }

        protected override Panel FlowPanel
        {
            get
            {
                return (Panel)this.flowPanel;
            }
        }

        /// <summary>
        /// Builds ten properties and tags each row panel with the same ID, pairing the row with its
        /// property. The scan row uses 1552 rather than 1546, so an ID cannot be computed from the
        /// row's position.
        /// </summary>
        protected override Fenvevo.Device.Services.DeviceSettings.SectionEntity InitSectionEntity()
        {
            Fenvevo.Device.Services.DeviceSettings.SectionEntity metadata = new Fenvevo.Device.Services.DeviceSettings.SectionEntity();
            PropertyEntity propertyMetaData1 = new PropertyEntity(1537);
            this.pnlPrintTotalLimit.Tag = (object)1537;
            PropertyEntity propertyMetaData2 = new PropertyEntity(1538);
            this.pnlPrintFullColorLimit.Tag = (object)1538;
            PropertyEntity propertyMetaData3 = new PropertyEntity(1539);
            this.pnlPrintSingleColorLimit.Tag = (object)1539;
            PropertyEntity propertyMetaData4 = new PropertyEntity(1540);
            this.pnlPrintBlackWhiteLimit.Tag = (object)1540;
            PropertyEntity propertyMetaData5 = new PropertyEntity(1541);
            this.pnlCopyTotalLimit.Tag = (object)1541;
            PropertyEntity propertyMetaData6 = new PropertyEntity(1542);
            this.pnlCopyFullColorLimit.Tag = (object)1542;
            PropertyEntity propertyMetaData7 = new PropertyEntity(1543);
            this.pnlCopySingleColorLimit.Tag = (object)1543;
            PropertyEntity propertyMetaData8 = new PropertyEntity(1544);
            this.pnlCopyBlackWhiteLimit.Tag = (object)1544;
            PropertyEntity propertyMetaData9 = new PropertyEntity(1545);
            this.pnlFaxReceiveLimit.Tag = (object)1545;
            PropertyEntity propertyMetaData10 = new PropertyEntity(1552);
            this.pnlScanOther.Tag = (object)1552;
            // The array order matches the order in which the row panels are added to flowPanel.
            metadata.AddProperties((IEnumerable<PropertyEntity>)new PropertyEntity[10]
            {
                propertyMetaData1,
                propertyMetaData2,
                propertyMetaData3,
                propertyMetaData4,
                propertyMetaData5,
                propertyMetaData6,
                propertyMetaData7,
                propertyMetaData8,
                propertyMetaData9,
                propertyMetaData10
            });
            return metadata;
        }

        /// <summary>
        /// The base Dispose runs whether or not components was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every container, and BeginInit is called on every NumericUpDown
        /// before properties are set, so Value is not checked against the range until EndInit. Each
        /// input ranges from 1 to 9999999 and starts at 9999999. new Decimal(new
        /// int[4]{9999999,0,0,0}) means low word 9999999, scale 0, positive sign.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (IContainer)new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintedPagesByFunction));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new FlowLayoutPanel();
            this.pnlPrintTotalLimit = new Panel();
            this.nudPrintTotalLimit = new NumericUpDown();
            this.lblPrintTotalLimit = new Label();
            this.pnlPrintFullColorLimit = new Panel();
            this.nudPrintFullColorLimit = new NumericUpDown();
            this.lbIPrintFullColorLimit = new Label();
            this.pnlPrintSingleColorLimit = new Panel();
            this.nudPrintSingleColorLimit = new NumericUpDown();
            this.lblPrintSingleColorLimit = new Label();
            this.pnlPrintBlackWhiteLimit = new Panel();
            this.nudPrintBlackWhiteLimit = new NumericUpDown();
            this.lblPrintBlackWhiteLimit = new Label();
            this.pnlCopyTotalLimit = new Panel();
            this.nudCopyTotalLimit = new NumericUpDown();
            this.lblCopyTotalLimit = new Label();
            this.pnlCopyFullColorLimit = new Panel();
            this.nudCopyFullColorLimit = new NumericUpDown();
            this.lblCopyFullColorLimit = new Label();
            this.pnlCopySingleColorLimit = new Panel();
            this.nudCopySingleColorLimit = new NumericUpDown();
            this.lblCopySingleColorLimit = new Label();
            this.pnlCopyBlackWhiteLimit = new Panel();
            this.nudCopyBlackWhiteLimit = new NumericUpDown();
            this.lblCopyBlackWhiteLimit = new Label();
            this.pnlFaxReceiveLimit = new Panel();
            this.nudFaxReceiveLimit = new NumericUpDown();
            this.lblFaxReceiveLimit = new Label();
            this.pnlScanOther = new Panel();
            this.nudScanOther = new NumericUpDown();
            this.lblScanOther = new Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlPrintTotalLimit.SuspendLayout();
            this.nudPrintTotalLimit.BeginInit();
            this.pnlPrintFullColorLimit.SuspendLayout();
            this.nudPrintFullColorLimit.BeginInit();
            this.pnlPrintSingleColorLimit.SuspendLayout();
            this.nudPrintSingleColorLimit.BeginInit();
            this.pnlPrintBlackWhiteLimit.SuspendLayout();
            this.nudPrintBlackWhiteLimit.BeginInit();
            this.pnlCopyTotalLimit.SuspendLayout();
            this.nudCopyTotalLimit.BeginInit();
            this.pnlCopyFullColorLimit.SuspendLayout();
            this.nudCopyFullColorLimit.BeginInit();
            this.pnlCopySingleColorLimit.SuspendLayout();
            this.nudCopySingleColorLimit.BeginInit();
            this.pnlCopyBlackWhiteLimit.SuspendLayout();
            this.nudCopyBlackWhiteLimit.BeginInit();
            this.pnlFaxReceiveLimit.SuspendLayout();
            this.nudFaxReceiveLimit.BeginInit();
            this.pnlScanOther.SuspendLayout();
            this.nudScanOther.BeginInit();
            this.SuspendLayout();
            this.cpnlSection.BackColor = Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add((Control)this.flowPanel);
            this.cpnlSection.FocusedTitleColor = Color.DeepSkyBlue;
            resources.ApplyResources((object)this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = Color.AliceBlue;
            this.cpnlSection.TitleForeColor = SystemColors.ControlText;
            resources.ApplyResources((object)this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add((Control)this.pnlPrintTotalLimit);
            this.flowPanel.Controls.Add((Control)this.pnlPrintFullColorLimit);
            this.flowPanel.Controls.Add((Control)this.pnlPrintSingleColorLimit);
            this.flowPanel.Controls.Add((Control)this.pnlPrintBlackWhiteLimit);
            this.flowPanel.Controls.Add((Control)this.pnlCopyTotalLimit);
            this.flowPanel.Controls.Add((Control)this.pnlCopyFullColorLimit);
            this.flowPanel.Controls.Add((Control)this.pnlCopySingleColorLimit);
            this.flowPanel.Controls.Add((Control)this.pnlCopyBlackWhiteLimit);
            this.flowPanel.Controls.Add((Control)this.pnlFaxReceiveLimit);
            this.flowPanel.Controls.Add((Control)this.pnlScanOther);
            this.flowPanel.Name = "flowPanel";
            this.pnlPrintTotalLimit.Controls.Add((Control)this.nudPrintTotalLimit);
            this.pnlPrintTotalLimit.Controls.Add((Control)this.lblPrintTotalLimit);
            resources.ApplyResources((object)this.pnlPrintTotalLimit, "pnlPrintTotalLimit");
            this.pnlPrintTotalLimit.Name = "pnlPrintTotalLimit";
            resources.ApplyResources((object)this.nudPrintTotalLimit, "nudPrintTotalLimit");
            this.nudPrintTotalLimit.Maximum = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            this.nudPrintTotalLimit.Minimum = new Decimal(new int[4]
            {
                1,
                0,
                0,
                0
            });
            this.nudPrintTotalLimit.Name = "nudPrintTotalLimit";
            this.nudPrintTotalLimit.Value = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            resources.ApplyResources((object)this.lblPrintTotalLimit, "lblPrintTotalLimit");
            this.lblPrintTotalLimit.Name = "lblPrintTotalLimit";
            this.pnlPrintFullColorLimit.Controls.Add((Control)this.nudPrintFullColorLimit);
            this.pnlPrintFullColorLimit.Controls.Add((Control)this.lbIPrintFullColorLimit);
            resources.ApplyResources((object)this.pnlPrintFullColorLimit, "pnlPrintFullColorLimit");
            this.pnlPrintFullColorLimit.Name = "pnlPrintFullColorLimit";
            resources.ApplyResources((object)this.nudPrintFullColorLimit, "nudPrintFullColorLimit");
            this.nudPrintFullColorLimit.Maximum = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            this.nudPrintFullColorLimit.Minimum = new Decimal(new int[4]
            {
                1,
                0,
                0,
                0
            });
            this.nudPrintFullColorLimit.Name = "nudPrintFullColorLimit";
            this.nudPrintFullColorLimit.Value = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            resources.ApplyResources((object)this.lbIPrintFullColorLimit, "lbIPrintFullColorLimit");
            this.lbIPrintFullColorLimit.Name = "lbIPrintFullColorLimit";
            this.pnlPrintSingleColorLimit.Controls.Add((Control)this.nudPrintSingleColorLimit);
            this.pnlPrintSingleColorLimit.Controls.Add((Control)this.lblPrintSingleColorLimit);
            resources.ApplyResources((object)this.pnlPrintSingleColorLimit, "pnlPrintSingleColorLimit");
            this.pnlPrintSingleColorLimit.Name = "pnlPrintSingleColorLimit";
            resources.ApplyResources((object)this.nudPrintSingleColorLimit, "nudPrintSingleColorLimit");
            this.nudPrintSingleColorLimit.Maximum = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            this.nudPrintSingleColorLimit.Minimum = new Decimal(new int[4]
            {
                1,
                0,
                0,
                0
            });
            this.nudPrintSingleColorLimit.Name = "nudPrintSingleColorLimit";
            this.nudPrintSingleColorLimit.Value = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            resources.ApplyResources((object)this.lblPrintSingleColorLimit, "lblPrintSingleColorLimit");
            this.lblPrintSingleColorLimit.Name = "lblPrintSingleColorLimit";
            this.pnlPrintBlackWhiteLimit.Controls.Add((Control)this.nudPrintBlackWhiteLimit);
            this.pnlPrintBlackWhiteLimit.Controls.Add((Control)this.lblPrintBlackWhiteLimit);
            resources.ApplyResources((object)this.pnlPrintBlackWhiteLimit, "pnlPrintBlackWhiteLimit");
            this.pnlPrintBlackWhiteLimit.Name = "pnlPrintBlackWhiteLimit";
            resources.ApplyResources((object)this.nudPrintBlackWhiteLimit, "nudPrintBlackWhiteLimit");
            this.nudPrintBlackWhiteLimit.Maximum = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            this.nudPrintBlackWhiteLimit.Minimum = new Decimal(new int[4]
            {
                1,
                0,
                0,
                0
            });
            this.nudPrintBlackWhiteLimit.Name = "nudPrintBlackWhiteLimit";
            this.nudPrintBlackWhiteLimit.Value = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            resources.ApplyResources((object)this.lblPrintBlackWhiteLimit, "lblPrintBlackWhiteLimit");
            this.lblPrintBlackWhiteLimit.Name = "lblPrintBlackWhiteLimit";
            this.pnlCopyTotalLimit.Controls.Add((Control)this.nudCopyTotalLimit);
            this.pnlCopyTotalLimit.Controls.Add((Control)this.lblCopyTotalLimit);
            resources.ApplyResources((object)this.pnlCopyTotalLimit, "pnlCopyTotalLimit");
            this.pnlCopyTotalLimit.Name = "pnlCopyTotalLimit";
            resources.ApplyResources((object)this.nudCopyTotalLimit, "nudCopyTotalLimit");
            this.nudCopyTotalLimit.Maximum = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            this.nudCopyTotalLimit.Minimum = new Decimal(new int[4]
            {
                1,
                0,
                0,
                0
            });
            this.nudCopyTotalLimit.Name = "nudCopyTotalLimit";
            this.nudCopyTotalLimit.Value = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            resources.ApplyResources((object)this.lblCopyTotalLimit, "lblCopyTotalLimit");
            this.lblCopyTotalLimit.Name = "lblCopyTotalLimit";
            this.pnlCopyFullColorLimit.Controls.Add((Control)this.nudCopyFullColorLimit);
            this.pnlCopyFullColorLimit.Controls.Add((Control)this.lblCopyFullColorLimit);
            resources.ApplyResources((object)this.pnlCopyFullColorLimit, "pnlCopyFullColorLimit");
            this.pnlCopyFullColorLimit.Name = "pnlCopyFullColorLimit";
            resources.ApplyResources((object)this.nudCopyFullColorLimit, "nudCopyFullColorLimit");
            this.nudCopyFullColorLimit.Maximum = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            this.nudCopyFullColorLimit.Minimum = new Decimal(new int[4]
            {
                1,
                0,
                0,
                0
            });
            this.nudCopyFullColorLimit.Name = "nudCopyFullColorLimit";
            this.nudCopyFullColorLimit.Value = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            resources.ApplyResources((object)this.lblCopyFullColorLimit, "lblCopyFullColorLimit");
            this.lblCopyFullColorLimit.Name = "lblCopyFullColorLimit";
            this.pnlCopySingleColorLimit.Controls.Add((Control)this.nudCopySingleColorLimit);
            this.pnlCopySingleColorLimit.Controls.Add((Control)this.lblCopySingleColorLimit);
            resources.ApplyResources((object)this.pnlCopySingleColorLimit, "pnlCopySingleColorLimit");
            this.pnlCopySingleColorLimit.Name = "pnlCopySingleColorLimit";
            resources.ApplyResources((object)this.nudCopySingleColorLimit, "nudCopySingleColorLimit");
            this.nudCopySingleColorLimit.Maximum = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            this.nudCopySingleColorLimit.Minimum = new Decimal(new int[4]
            {
                1,
                0,
                0,
                0
            });
            this.nudCopySingleColorLimit.Name = "nudCopySingleColorLimit";
            this.nudCopySingleColorLimit.Value = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            resources.ApplyResources((object)this.lblCopySingleColorLimit, "lblCopySingleColorLimit");
            this.lblCopySingleColorLimit.Name = "lblCopySingleColorLimit";
            this.pnlCopyBlackWhiteLimit.Controls.Add((Control)this.nudCopyBlackWhiteLimit);
            this.pnlCopyBlackWhiteLimit.Controls.Add((Control)this.lblCopyBlackWhiteLimit);
            resources.ApplyResources((object)this.pnlCopyBlackWhiteLimit, "pnlCopyBlackWhiteLimit");
            this.pnlCopyBlackWhiteLimit.Name = "pnlCopyBlackWhiteLimit";
            resources.ApplyResources((object)this.nudCopyBlackWhiteLimit, "nudCopyBlackWhiteLimit");
            this.nudCopyBlackWhiteLimit.Maximum = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            this.nudCopyBlackWhiteLimit.Minimum = new Decimal(new int[4]
            {
                1,
                0,
                0,
                0
            });
            this.nudCopyBlackWhiteLimit.Name = "nudCopyBlackWhiteLimit";
            this.nudCopyBlackWhiteLimit.Value = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            resources.ApplyResources((object)this.lblCopyBlackWhiteLimit, "lblCopyBlackWhiteLimit");
            this.lblCopyBlackWhiteLimit.Name = "lblCopyBlackWhiteLimit";
            this.pnlFaxReceiveLimit.Controls.Add((Control)this.nudFaxReceiveLimit);
            this.pnlFaxReceiveLimit.Controls.Add((Control)this.lblFaxReceiveLimit);
            resources.ApplyResources((object)this.pnlFaxReceiveLimit, "pnlFaxReceiveLimit");
            this.pnlFaxReceiveLimit.Name = "pnlFaxReceiveLimit";
            resources.ApplyResources((object)this.nudFaxReceiveLimit, "nudFaxReceiveLimit");
            this.nudFaxReceiveLimit.Maximum = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            this.nudFaxReceiveLimit.Minimum = new Decimal(new int[4]
            {
                1,
                0,
                0,
                0
            });
            this.nudFaxReceiveLimit.Name = "nudFaxReceiveLimit";
            this.nudFaxReceiveLimit.Value = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            resources.ApplyResources((object)this.lblFaxReceiveLimit, "lblFaxReceiveLimit");
            this.lblFaxReceiveLimit.Name = "lblFaxReceiveLimit";
            this.pnlScanOther.Controls.Add((Control)this.nudScanOther);
            this.pnlScanOther.Controls.Add((Control)this.lblScanOther);
            resources.ApplyResources((object)this.pnlScanOther, "pnlScanOther");
            this.pnlScanOther.Name = "pnlScanOther";
            resources.ApplyResources((object)this.nudScanOther, "nudScanOther");
            this.nudScanOther.Maximum = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            this.nudScanOther.Minimum = new Decimal(new int[4]
            {
                1,
                0,
                0,
                0
            });
            this.nudScanOther.Name = "nudScanOther";
            this.nudScanOther.Value = new Decimal(new int[4]
            {
                9999999,
                0,
                0,
                0
            });
            resources.ApplyResources((object)this.lblScanOther, "lblScanOther");
            this.lblScanOther.Name = "lblScanOther";
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add((Control)this.cpnlSection);
            this.Name = "PrintedPagesByFunction";
            resources.ApplyResources((object)this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlPrintTotalLimit.ResumeLayout(false);
            this.pnlPrintTotalLimit.PerformLayout();
            this.nudPrintTotalLimit.EndInit();
            this.pnlPrintFullColorLimit.ResumeLayout(false);
            this.pnlPrintFullColorLimit.PerformLayout();
            this.nudPrintFullColorLimit.EndInit();
            this.pnlPrintSingleColorLimit.ResumeLayout(false);
            this.pnlPrintSingleColorLimit.PerformLayout();
            this.nudPrintSingleColorLimit.EndInit();
            this.pnlPrintBlackWhiteLimit.ResumeLayout(false);
            this.pnlPrintBlackWhiteLimit.PerformLayout();
            this.nudPrintBlackWhiteLimit.EndInit();
            this.pnlCopyTotalLimit.ResumeLayout(false);
            this.pnlCopyTotalLimit.PerformLayout();
            this.nudCopyTotalLimit.EndInit();
            this.pnlCopyFullColorLimit.ResumeLayout(false);
            this.pnlCopyFullColorLimit.PerformLayout();
            this.nudCopyFullColorLimit.EndInit();
            this.pnlCopySingleColorLimit.ResumeLayout(false);
            this.pnlCopySingleColorLimit.PerformLayout();
            this.nudCopySingleColorLimit.EndInit();
            this.pnlCopyBlackWhiteLimit.ResumeLayout(false);
            this.pnlCopyBlackWhiteLimit.PerformLayout();
            this.nudCopyBlackWhiteLimit.EndInit();
            this.pnlFaxReceiveLimit.ResumeLayout(false);
            this.pnlFaxReceiveLimit.PerformLayout();
            this.nudFaxReceiveLimit.EndInit();
            this.pnlScanOther.ResumeLayout(false);
            this.pnlScanOther.PerformLayout();
            this.nudScanOther.EndInit();
            this.ResumeLayout(false);
        }
    }
}
