namespace Fenvevo.Account.Applications.DeviceAccountingSettings.Gui
{
    using System.Collections.Generic;
    using System.Text;
    using System.Drawing;
    using System.Windows.Forms;
    using Fenvevo.Core.Common;
    using Fenvevo.Device.Services.DeviceSettings;
    using Fenvevo.Device.Applications.CommonDeviceProperties;

    public class AdditionalSection : PropSectionControl
    {
        private string sectionId = "AdditionalSection";

        public AdditionalSection() : base()
        {            
            InitializeComponent();
            // Событие открытия панели
            cpnlSection.PanelExpanding += this.cpnlSection_OnPanelExpanding;
        }

        public override string SectionId
        {
            get { return sectionId; }
            set
            {
                sectionId = value;
            }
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
            SectionEntity result = new SectionEntity();

            ListPropertyEntity eprpPermProc = new ListPropertyEntity(775);
            pnlPermProc.Tag = 775;

            ListPropertyEntity eprpCounterSet = new ListPropertyEntity(777);
            pnlCounterSet.Tag = 777;

            result.AddProperties(new PropertyEntity[] { eprpPermProc, eprpCounterSet });

            return result;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdditionalSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlPermProc = new System.Windows.Forms.Panel();
            this.cmbPermProc = new System.Windows.Forms.ComboBox();
            this.lblPermProc = new System.Windows.Forms.Label();
            this.pnlCounterSet = new System.Windows.Forms.Panel();
            this.cmbCounterSet = new System.Windows.Forms.ComboBox();
            this.lblCounterSet = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlPermProc.SuspendLayout();
            this.pnlCounterSet.SuspendLayout();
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
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlPermProc);
            this.flowPanel.Controls.Add(this.pnlCounterSet);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlPermProc
            // 
            this.pnlPermProc.Controls.Add(this.cmbPermProc);
            this.pnlPermProc.Controls.Add(this.lblPermProc);
            resources.ApplyResources(this.pnlPermProc, "pnlPermProc");
            this.pnlPermProc.Name = "pnlPermProc";
            // 
            // cmbPermProc
            // 
            this.cmbPermProc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPermProc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPermProc.FormattingEnabled = true;
            this.cmbPermProc.Items.AddRange(new object[] {
            resources.GetString("cmbPermProc.Items")});
            resources.ApplyResources(this.cmbPermProc, "cmbPermProc");
            this.cmbPermProc.Name = "cmbPermProc";
            // 
            // lblPermProc
            // 
            resources.ApplyResources(this.lblPermProc, "lblPermProc");
            this.lblPermProc.Name = "lblPermProc";
            // 
            // pnlCounterSet
            // 
            this.pnlCounterSet.Controls.Add(this.cmbCounterSet);
            this.pnlCounterSet.Controls.Add(this.lblCounterSet);
            resources.ApplyResources(this.pnlCounterSet, "pnlCounterSet");
            this.pnlCounterSet.Name = "pnlCounterSet";
            // 
            // cmbCounterSet
            // 
            this.cmbCounterSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCounterSet.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCounterSet.FormattingEnabled = true;
            this.cmbCounterSet.Items.AddRange(new object[] {
            resources.GetString("cmbCounterSet.Items")});
            resources.ApplyResources(this.cmbCounterSet, "cmbCounterSet");
            this.cmbCounterSet.Name = "cmbCounterSet";
            // 
            // lblCounterSet
            // 
            resources.ApplyResources(this.lblCounterSet, "lblCounterSet");
            this.lblCounterSet.Name = "lblCounterSet";
            // 
            // AdditionalSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "AdditionalSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlPermProc.ResumeLayout(false);
            this.pnlPermProc.PerformLayout();
            this.pnlCounterSet.ResumeLayout(false);
            this.pnlCounterSet.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlPermProc;
        private System.Windows.Forms.ComboBox cmbPermProc;
        private System.Windows.Forms.Label lblPermProc;
        private System.Windows.Forms.Panel pnlCounterSet;
        private System.Windows.Forms.ComboBox cmbCounterSet;
        private System.Windows.Forms.Label lblCounterSet;
    }
}
