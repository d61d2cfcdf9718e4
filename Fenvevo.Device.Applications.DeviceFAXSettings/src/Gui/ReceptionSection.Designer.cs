namespace Fenvevo.Device.Applications.DeviceFAXSettings.Gui
{
    partial class ReceptionSection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceptionSection));
            this.txtNumericNormal = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlRXMode = new System.Windows.Forms.Panel();
            this.lblRXMode = new System.Windows.Forms.Label();
            this.cmbRXMode = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.pnlDRDPattern = new System.Windows.Forms.Panel();
            this.lblDRDPattern = new System.Windows.Forms.Label();
            this.cmbDRDPattern = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.flowPanelNumberOfRings = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNumberOfRings = new System.Windows.Forms.Label();
            this.pnlNoOfRingsNormal = new System.Windows.Forms.Panel();
            this.lblNumberNormal = new System.Windows.Forms.Label();
            this.pnlNoOfRingsTAD = new System.Windows.Forms.Panel();
            this.txtNumericTAD = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.lblNumberTAD = new System.Windows.Forms.Label();
            this.pnlNoOfRingsFaxTel = new System.Windows.Forms.Panel();
            this.txtNumericFAXTel = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.lblNumberFAXTel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumericNormal)).BeginInit();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlRXMode.SuspendLayout();
            this.pnlDRDPattern.SuspendLayout();
            this.flowPanelNumberOfRings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlNoOfRingsNormal.SuspendLayout();
            this.pnlNoOfRingsTAD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumericTAD)).BeginInit();
            this.pnlNoOfRingsFaxTel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumericFAXTel)).BeginInit();
            this.SuspendLayout();
            // 
            // txtNumericNormal
            // 
            this.txtNumericNormal.Format = null;
            resources.ApplyResources(this.txtNumericNormal, "txtNumericNormal");
            this.txtNumericNormal.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.txtNumericNormal.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.txtNumericNormal.Name = "txtNumericNormal";
            this.txtNumericNormal.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.txtNumericNormal.TextChanged += new System.EventHandler(this.txtNumericNormal_TextChanged);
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
            this.cpnlSection.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(240)))));
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.CausesValidation = false;
            this.flowPanel.Controls.Add(this.pnlRXMode);
            this.flowPanel.Controls.Add(this.pnlDRDPattern);
            this.flowPanel.Controls.Add(this.flowPanelNumberOfRings);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlRXMode
            // 
            this.pnlRXMode.Controls.Add(this.lblRXMode);
            this.pnlRXMode.Controls.Add(this.cmbRXMode);
            resources.ApplyResources(this.pnlRXMode, "pnlRXMode");
            this.pnlRXMode.Name = "pnlRXMode";
            // 
            // lblRXMode
            // 
            resources.ApplyResources(this.lblRXMode, "lblRXMode");
            this.lblRXMode.Name = "lblRXMode";
            // 
            // cmbRXMode
            // 
            this.cmbRXMode.DataSourceExt = null;
            this.cmbRXMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRXMode.FormattingEnabled = true;
            this.cmbRXMode.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbRXMode, "cmbRXMode");
            this.cmbRXMode.Name = "cmbRXMode";
            this.cmbRXMode.SelectedIndexExt = -1;
            this.cmbRXMode.SelectedLSItem = null;
            this.cmbRXMode.SelectedLSString = null;
            this.cmbRXMode.SelectedIndexChanged += new System.EventHandler(this.cmbRXMode_SelectedIndexChanged);
            // 
            // pnlDRDPattern
            // 
            this.pnlDRDPattern.Controls.Add(this.lblDRDPattern);
            this.pnlDRDPattern.Controls.Add(this.cmbDRDPattern);
            resources.ApplyResources(this.pnlDRDPattern, "pnlDRDPattern");
            this.pnlDRDPattern.Name = "pnlDRDPattern";
            // 
            // lblDRDPattern
            // 
            resources.ApplyResources(this.lblDRDPattern, "lblDRDPattern");
            this.lblDRDPattern.Name = "lblDRDPattern";
            // 
            // cmbDRDPattern
            // 
            this.cmbDRDPattern.DataSourceExt = null;
            this.cmbDRDPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDRDPattern.FormattingEnabled = true;
            this.cmbDRDPattern.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbDRDPattern, "cmbDRDPattern");
            this.cmbDRDPattern.Name = "cmbDRDPattern";
            this.cmbDRDPattern.SelectedIndexExt = -1;
            this.cmbDRDPattern.SelectedLSItem = null;
            this.cmbDRDPattern.SelectedLSString = null;
            // 
            // flowPanelNumberOfRings
            // 
            resources.ApplyResources(this.flowPanelNumberOfRings, "flowPanelNumberOfRings");
            this.flowPanelNumberOfRings.Controls.Add(this.panel1);
            this.flowPanelNumberOfRings.Controls.Add(this.pnlNoOfRingsNormal);
            this.flowPanelNumberOfRings.Controls.Add(this.pnlNoOfRingsTAD);
            this.flowPanelNumberOfRings.Controls.Add(this.pnlNoOfRingsFaxTel);
            this.flowPanelNumberOfRings.Name = "flowPanelNumberOfRings";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblNumberOfRings);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblNumberOfRings
            // 
            resources.ApplyResources(this.lblNumberOfRings, "lblNumberOfRings");
            this.lblNumberOfRings.Name = "lblNumberOfRings";
            // 
            // pnlNoOfRingsNormal
            // 
            this.pnlNoOfRingsNormal.Controls.Add(this.lblNumberNormal);
            this.pnlNoOfRingsNormal.Controls.Add(this.txtNumericNormal);
            resources.ApplyResources(this.pnlNoOfRingsNormal, "pnlNoOfRingsNormal");
            this.pnlNoOfRingsNormal.Name = "pnlNoOfRingsNormal";
            // 
            // lblNumberNormal
            // 
            resources.ApplyResources(this.lblNumberNormal, "lblNumberNormal");
            this.lblNumberNormal.Name = "lblNumberNormal";
            // 
            // pnlNoOfRingsTAD
            // 
            this.pnlNoOfRingsTAD.Controls.Add(this.txtNumericTAD);
            this.pnlNoOfRingsTAD.Controls.Add(this.lblNumberTAD);
            resources.ApplyResources(this.pnlNoOfRingsTAD, "pnlNoOfRingsTAD");
            this.pnlNoOfRingsTAD.Name = "pnlNoOfRingsTAD";
            // 
            // txtNumericTAD
            // 
            this.txtNumericTAD.Format = null;
            resources.ApplyResources(this.txtNumericTAD, "txtNumericTAD");
            this.txtNumericTAD.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.txtNumericTAD.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.txtNumericTAD.Name = "txtNumericTAD";
            this.txtNumericTAD.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtNumericTAD.TextChanged += new System.EventHandler(this.txtNumericTAD_TextChanged);
            // 
            // lblNumberTAD
            // 
            resources.ApplyResources(this.lblNumberTAD, "lblNumberTAD");
            this.lblNumberTAD.Name = "lblNumberTAD";
            // 
            // pnlNoOfRingsFaxTel
            // 
            this.pnlNoOfRingsFaxTel.Controls.Add(this.txtNumericFAXTel);
            this.pnlNoOfRingsFaxTel.Controls.Add(this.lblNumberFAXTel);
            resources.ApplyResources(this.pnlNoOfRingsFaxTel, "pnlNoOfRingsFaxTel");
            this.pnlNoOfRingsFaxTel.Name = "pnlNoOfRingsFaxTel";
            // 
            // txtNumericFAXTel
            // 
            this.txtNumericFAXTel.Format = null;
            resources.ApplyResources(this.txtNumericFAXTel, "txtNumericFAXTel");
            this.txtNumericFAXTel.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.txtNumericFAXTel.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.txtNumericFAXTel.Name = "txtNumericFAXTel";
            this.txtNumericFAXTel.TextChanged += new System.EventHandler(this.txtNumericFAXTel_TextChanged);
            // 
            // lblNumberFAXTel
            // 
            resources.ApplyResources(this.lblNumberFAXTel, "lblNumberFAXTel");
            this.lblNumberFAXTel.Name = "lblNumberFAXTel";
            // 
            // ReceptionSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "ReceptionSection";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.txtNumericNormal)).EndInit();
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.flowPanel.PerformLayout();
            this.pnlRXMode.ResumeLayout(false);
            this.pnlRXMode.PerformLayout();
            this.pnlDRDPattern.ResumeLayout(false);
            this.pnlDRDPattern.PerformLayout();
            this.flowPanelNumberOfRings.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlNoOfRingsNormal.ResumeLayout(false);
            this.pnlNoOfRingsTAD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumericTAD)).EndInit();
            this.pnlNoOfRingsFaxTel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumericFAXTel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlRXMode;
        private System.Windows.Forms.Panel pnlNoOfRingsNormal;
        private System.Windows.Forms.Panel pnlNoOfRingsFaxTel;
        private System.Windows.Forms.Label lblNumberFAXTel;
        private System.Windows.Forms.Panel pnlNoOfRingsTAD;
        private System.Windows.Forms.Label lblNumberTAD;
        private System.Windows.Forms.FlowLayoutPanel flowPanelNumberOfRings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNumberOfRings;
        private Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt txtNumericNormal;
        private Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt txtNumericFAXTel;
        private Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt txtNumericTAD;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbRXMode;
        private System.Windows.Forms.Label lblNumberNormal;
        private System.Windows.Forms.Label lblRXMode;
        private System.Windows.Forms.Panel pnlDRDPattern;
        private System.Windows.Forms.Label lblDRDPattern;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbDRDPattern;
    }
}
