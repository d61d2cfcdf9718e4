namespace Fenvevo.Device.Applications.DeviceFAXSettings.Gui
{
    partial class LineSettingSection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineSettingSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDialingMode = new System.Windows.Forms.Label();
            this.pnlFAXLinePort1 = new System.Windows.Forms.Panel();
            this.cmbLinePort1 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblFaxLinePort1 = new System.Windows.Forms.Label();
            this.pnlFAXLinePort2 = new System.Windows.Forms.Panel();
            this.lblFaxLinePort2 = new System.Windows.Forms.Label();
            this.cmbLinePort2 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtNumericRetryTimes = new System.Windows.Forms.NumericUpDown();
            this.lblNumberRetryTimes = new System.Windows.Forms.Label();
            this.lblFaxLinePort2s = new System.Windows.Forms.Label();
            this.cmbFaxLinePort2 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlFAXLinePort1.SuspendLayout();
            this.pnlFAXLinePort2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumericRetryTimes)).BeginInit();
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
            this.cpnlSection.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(240)))));
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.panel1);
            this.flowPanel.Controls.Add(this.pnlFAXLinePort1);
            this.flowPanel.Controls.Add(this.pnlFAXLinePort2);
            this.flowPanel.Controls.Add(this.panel2);
            this.flowPanel.Name = "flowPanel";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblDialingMode);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblDialingMode
            // 
            resources.ApplyResources(this.lblDialingMode, "lblDialingMode");
            this.lblDialingMode.Name = "lblDialingMode";
            // 
            // pnlFAXLinePort1
            // 
            resources.ApplyResources(this.pnlFAXLinePort1, "pnlFAXLinePort1");
            this.pnlFAXLinePort1.Controls.Add(this.cmbLinePort1);
            this.pnlFAXLinePort1.Controls.Add(this.lblFaxLinePort1);
            this.pnlFAXLinePort1.Name = "pnlFAXLinePort1";
            // 
            // cmbLinePort1
            // 
            this.cmbLinePort1.DataSourceExt = null;
            this.cmbLinePort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinePort1.FormattingEnabled = true;
            this.cmbLinePort1.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbLinePort1, "cmbLinePort1");
            this.cmbLinePort1.Name = "cmbLinePort1";
            this.cmbLinePort1.SelectedIndexExt = -1;
            this.cmbLinePort1.SelectedLSItem = null;
            this.cmbLinePort1.SelectedLSString = null;
            // 
            // lblFaxLinePort1
            // 
            resources.ApplyResources(this.lblFaxLinePort1, "lblFaxLinePort1");
            this.lblFaxLinePort1.Name = "lblFaxLinePort1";
            // 
            // pnlFAXLinePort2
            // 
            this.pnlFAXLinePort2.Controls.Add(this.lblFaxLinePort2);
            this.pnlFAXLinePort2.Controls.Add(this.cmbLinePort2);
            resources.ApplyResources(this.pnlFAXLinePort2, "pnlFAXLinePort2");
            this.pnlFAXLinePort2.Name = "pnlFAXLinePort2";
            // 
            // lblFaxLinePort2
            // 
            resources.ApplyResources(this.lblFaxLinePort2, "lblFaxLinePort2");
            this.lblFaxLinePort2.Name = "lblFaxLinePort2";
            // 
            // cmbLinePort2
            // 
            this.cmbLinePort2.DataSourceExt = null;
            this.cmbLinePort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinePort2.FormattingEnabled = true;
            this.cmbLinePort2.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbLinePort2, "cmbLinePort2");
            this.cmbLinePort2.Name = "cmbLinePort2";
            this.cmbLinePort2.SelectedIndexExt = -1;
            this.cmbLinePort2.SelectedLSItem = null;
            this.cmbLinePort2.SelectedLSString = null;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtNumericRetryTimes);
            this.panel2.Controls.Add(this.lblNumberRetryTimes);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // txtNumericRetryTimes
            // 
            resources.ApplyResources(this.txtNumericRetryTimes, "txtNumericRetryTimes");
            this.txtNumericRetryTimes.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.txtNumericRetryTimes.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.txtNumericRetryTimes.Name = "txtNumericRetryTimes";
            this.txtNumericRetryTimes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtNumericRetryTimes.TextChanged += new System.EventHandler(this.txtNumericRetryTimes_TextChanged);
            // 
            // lblNumberRetryTimes
            // 
            resources.ApplyResources(this.lblNumberRetryTimes, "lblNumberRetryTimes");
            this.lblNumberRetryTimes.Name = "lblNumberRetryTimes";
            // 
            // lblFaxLinePort2s
            // 
            resources.ApplyResources(this.lblFaxLinePort2s, "lblFaxLinePort2s");
            this.lblFaxLinePort2s.Name = "lblFaxLinePort2s";
            // 
            // cmbFaxLinePort2
            // 
            resources.ApplyResources(this.cmbFaxLinePort2, "cmbFaxLinePort2");
            this.cmbFaxLinePort2.DataSourceExt = null;
            this.cmbFaxLinePort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFaxLinePort2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFaxLinePort2.FormattingEnabled = true;
            this.cmbFaxLinePort2.IsMultiSetStyle = false;
            this.cmbFaxLinePort2.Name = "cmbFaxLinePort2";
            this.cmbFaxLinePort2.SelectedIndexExt = -1;
            this.cmbFaxLinePort2.SelectedLSItem = null;
            this.cmbFaxLinePort2.SelectedLSString = null;
            // 
            // LineSettingSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "LineSettingSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlFAXLinePort1.ResumeLayout(false);
            this.pnlFAXLinePort1.PerformLayout();
            this.pnlFAXLinePort2.ResumeLayout(false);
            this.pnlFAXLinePort2.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumericRetryTimes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlDialingMode;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbFaxLinePort2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDialingMode;
        private System.Windows.Forms.Panel pnlFAXLinePort1;
        private System.Windows.Forms.Label lblFaxLinePort1;
        private System.Windows.Forms.Panel pnlFAXLinePort2;
        private System.Windows.Forms.Label lblFaxLinePort2s;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbLinePort1;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbLinePort2;
        private System.Windows.Forms.Label lblFaxLinePort2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.NumericUpDown txtNumericRetryTimes;
        private System.Windows.Forms.Label lblNumberRetryTimes;
    }
}
