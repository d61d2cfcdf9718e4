namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
    partial class PrintRestrictionSection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numPrintTotalLimit;
        private System.Windows.Forms.Label lblPrintTotalLimit;
        private Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numPrintFullLimit;
        private System.Windows.Forms.Label lblPrintFullLimit;
        private Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numPrintSingleLimit;
        private System.Windows.Forms.Label lblPrintSingleLimit;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintRestrictionSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlPrintTotal = new System.Windows.Forms.Panel();
            this.rbRejectUsagePT = new System.Windows.Forms.RadioButton();
            this.rbCounterLimitPT = new System.Windows.Forms.RadioButton();
            this.rbOffPT = new System.Windows.Forms.RadioButton();
            this.lblPrintTotal = new System.Windows.Forms.Label();
            this.pnlPrintTotalLimit = new System.Windows.Forms.Panel();
            this.numPrintTotalLimit = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.lblPrintTotalLimit = new System.Windows.Forms.Label();
            this.pnlPrintFull = new System.Windows.Forms.Panel();
            this.rbRejectUsagePF = new System.Windows.Forms.RadioButton();
            this.rbCounterLimitPF = new System.Windows.Forms.RadioButton();
            this.rbOffPF = new System.Windows.Forms.RadioButton();
            this.lblPrintFull = new System.Windows.Forms.Label();
            this.pnlPrintFullLimit = new System.Windows.Forms.Panel();
            this.numPrintFullLimit = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.lblPrintFullLimit = new System.Windows.Forms.Label();
            this.pnlPrintSingle = new System.Windows.Forms.Panel();
            this.rbRejectUsagePS = new System.Windows.Forms.RadioButton();
            this.rbCounterLimitPS = new System.Windows.Forms.RadioButton();
            this.rbOffPS = new System.Windows.Forms.RadioButton();
            this.lblPrintSingle = new System.Windows.Forms.Label();
            this.pnlPrintSingleLimit = new System.Windows.Forms.Panel();
            this.numPrintSingleLimit = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.lblPrintSingleLimit = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlPrintTotal.SuspendLayout();
            this.pnlPrintTotalLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintTotalLimit)).BeginInit();
            this.pnlPrintFull.SuspendLayout();
            this.pnlPrintFullLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintFullLimit)).BeginInit();
            this.pnlPrintSingle.SuspendLayout();
            this.pnlPrintSingleLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintSingleLimit)).BeginInit();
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
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlPrintTotal);
            this.flowPanel.Controls.Add(this.pnlPrintTotalLimit);
            this.flowPanel.Controls.Add(this.pnlPrintFull);
            this.flowPanel.Controls.Add(this.pnlPrintFullLimit);
            this.flowPanel.Controls.Add(this.pnlPrintSingle);
            this.flowPanel.Controls.Add(this.pnlPrintSingleLimit);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlPrintTotal
            // 
            resources.ApplyResources(this.pnlPrintTotal, "pnlPrintTotal");
            this.pnlPrintTotal.Controls.Add(this.rbRejectUsagePT);
            this.pnlPrintTotal.Controls.Add(this.rbCounterLimitPT);
            this.pnlPrintTotal.Controls.Add(this.rbOffPT);
            this.pnlPrintTotal.Controls.Add(this.lblPrintTotal);
            this.pnlPrintTotal.Name = "pnlPrintTotal";
            // 
            // rbRejectUsagePT
            // 
            resources.ApplyResources(this.rbRejectUsagePT, "rbRejectUsagePT");
            this.rbRejectUsagePT.Name = "rbRejectUsagePT";
            this.rbRejectUsagePT.Tag = "2";
            this.rbRejectUsagePT.UseVisualStyleBackColor = true;
            // 
            // rbCounterLimitPT
            // 
            resources.ApplyResources(this.rbCounterLimitPT, "rbCounterLimitPT");
            this.rbCounterLimitPT.Name = "rbCounterLimitPT";
            this.rbCounterLimitPT.TabStop = true;
            this.rbCounterLimitPT.Tag = "1";
            this.rbCounterLimitPT.UseVisualStyleBackColor = true;
            this.rbCounterLimitPT.CheckedChanged += new System.EventHandler(this.rbCounterLimitPT_CheckedChanged);
            // 
            // rbOffPT
            // 
            resources.ApplyResources(this.rbOffPT, "rbOffPT");
            this.rbOffPT.Name = "rbOffPT";
            this.rbOffPT.TabStop = true;
            this.rbOffPT.Tag = "0";
            this.rbOffPT.UseVisualStyleBackColor = true;
            // 
            // lblPrintTotal
            // 
            resources.ApplyResources(this.lblPrintTotal, "lblPrintTotal");
            this.lblPrintTotal.Name = "lblPrintTotal";
            // 
            // pnlPrintTotalLimit
            // 
            resources.ApplyResources(this.pnlPrintTotalLimit, "pnlPrintTotalLimit");
            this.pnlPrintTotalLimit.Controls.Add(this.numPrintTotalLimit);
            this.pnlPrintTotalLimit.Controls.Add(this.lblPrintTotalLimit);
            this.pnlPrintTotalLimit.Name = "pnlPrintTotalLimit";
            // 
            // numPrintTotalLimit
            // 
            this.numPrintTotalLimit.Format = null;
            resources.ApplyResources(this.numPrintTotalLimit, "numPrintTotalLimit");
            Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numPrintTotalLimit1 = this.numPrintTotalLimit;
            int[] numPrintTotalLimit2 = new int[] {
            9999999,
            0,
            0,
            0};
            numPrintTotalLimit1.Maximum = new decimal(numPrintTotalLimit2);
            Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numPrintTotalLimit3 = this.numPrintTotalLimit;
            int[] numPrintTotalLimit4 = new int[] {
            1,
            0,
            0,
            0};
            numPrintTotalLimit3.Minimum = new decimal(numPrintTotalLimit4);
            this.numPrintTotalLimit.Name = "numPrintTotalLimit";
            Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numPrintTotalLimit5 = this.numPrintTotalLimit;
            int[] numPrintTotalLimit6 = new int[] {
            1,
            0,
            0,
            0};
            numPrintTotalLimit5.Value = new decimal(numPrintTotalLimit6);
            // 
            // lblPrintTotalLimit
            // 
            resources.ApplyResources(this.lblPrintTotalLimit, "lblPrintTotalLimit");
            this.lblPrintTotalLimit.Name = "lblPrintTotalLimit";
            // 
            // pnlPrintFull
            // 
            resources.ApplyResources(this.pnlPrintFull, "pnlPrintFull");
            this.pnlPrintFull.Controls.Add(this.rbRejectUsagePF);
            this.pnlPrintFull.Controls.Add(this.rbCounterLimitPF);
            this.pnlPrintFull.Controls.Add(this.rbOffPF);
            this.pnlPrintFull.Controls.Add(this.lblPrintFull);
            this.pnlPrintFull.Name = "pnlPrintFull";
            // 
            // rbRejectUsagePF
            // 
            resources.ApplyResources(this.rbRejectUsagePF, "rbRejectUsagePF");
            this.rbRejectUsagePF.Name = "rbRejectUsagePF";
            this.rbRejectUsagePF.TabStop = true;
            this.rbRejectUsagePF.Tag = "2";
            this.rbRejectUsagePF.UseVisualStyleBackColor = true;
            // 
            // rbCounterLimitPF
            // 
            resources.ApplyResources(this.rbCounterLimitPF, "rbCounterLimitPF");
            this.rbCounterLimitPF.Name = "rbCounterLimitPF";
            this.rbCounterLimitPF.TabStop = true;
            this.rbCounterLimitPF.Tag = "1";
            this.rbCounterLimitPF.UseVisualStyleBackColor = true;
            this.rbCounterLimitPF.CheckedChanged += new System.EventHandler(this.rbCounterLimitPF_CheckedChanged);
            // 
            // rbOffPF
            // 
            resources.ApplyResources(this.rbOffPF, "rbOffPF");
            this.rbOffPF.Name = "rbOffPF";
            this.rbOffPF.TabStop = true;
            this.rbOffPF.Tag = "0";
            this.rbOffPF.UseVisualStyleBackColor = true;
            // 
            // lblPrintFull
            // 
            resources.ApplyResources(this.lblPrintFull, "lblPrintFull");
            this.lblPrintFull.Name = "lblPrintFull";
            // 
            // pnlPrintFullLimit
            // 
            resources.ApplyResources(this.pnlPrintFullLimit, "pnlPrintFullLimit");
            this.pnlPrintFullLimit.Controls.Add(this.numPrintFullLimit);
            this.pnlPrintFullLimit.Controls.Add(this.lblPrintFullLimit);
            this.pnlPrintFullLimit.Name = "pnlPrintFullLimit";
            // 
            // numPrintFullLimit
            // 
            this.numPrintFullLimit.Format = null;
            resources.ApplyResources(this.numPrintFullLimit, "numPrintFullLimit");
            Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numPrintFullLimit1 = this.numPrintFullLimit;
            int[] numPrintFullLimit2 = new int[] {
            9999999,
            0,
            0,
            0};
            numPrintFullLimit1.Maximum = new decimal(numPrintFullLimit2);
            Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numPrintFullLimit3 = this.numPrintFullLimit;
            int[] numPrintFullLimit4 = new int[] {
            1,
            0,
            0,
            0};
            numPrintFullLimit3.Minimum = new decimal(numPrintFullLimit4);
            this.numPrintFullLimit.Name = "numPrintFullLimit";
            Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numPrintFullLimit5 = this.numPrintFullLimit;
            int[] numPrintFullLimit6 = new int[] {
            1,
            0,
            0,
            0};
            numPrintFullLimit5.Value = new decimal(numPrintFullLimit6);
            // 
            // lblPrintFullLimit
            // 
            resources.ApplyResources(this.lblPrintFullLimit, "lblPrintFullLimit");
            this.lblPrintFullLimit.Name = "lblPrintFullLimit";
            // 
            // pnlPrintSingle
            // 
            resources.ApplyResources(this.pnlPrintSingle, "pnlPrintSingle");
            this.pnlPrintSingle.Controls.Add(this.rbRejectUsagePS);
            this.pnlPrintSingle.Controls.Add(this.rbCounterLimitPS);
            this.pnlPrintSingle.Controls.Add(this.rbOffPS);
            this.pnlPrintSingle.Controls.Add(this.lblPrintSingle);
            this.pnlPrintSingle.Name = "pnlPrintSingle";
            // 
            // rbRejectUsagePS
            // 
            resources.ApplyResources(this.rbRejectUsagePS, "rbRejectUsagePS");
            this.rbRejectUsagePS.Name = "rbRejectUsagePS";
            this.rbRejectUsagePS.TabStop = true;
            this.rbRejectUsagePS.Tag = "2";
            this.rbRejectUsagePS.UseVisualStyleBackColor = true;
            // 
            // rbCounterLimitPS
            // 
            resources.ApplyResources(this.rbCounterLimitPS, "rbCounterLimitPS");
            this.rbCounterLimitPS.Name = "rbCounterLimitPS";
            this.rbCounterLimitPS.TabStop = true;
            this.rbCounterLimitPS.Tag = "1";
            this.rbCounterLimitPS.UseVisualStyleBackColor = true;
            this.rbCounterLimitPS.CheckedChanged += new System.EventHandler(this.rbCounterLimitPS_CheckedChanged);
            // 
            // rbOffPS
            // 
            resources.ApplyResources(this.rbOffPS, "rbOffPS");
            this.rbOffPS.Name = "rbOffPS";
            this.rbOffPS.TabStop = true;
            this.rbOffPS.Tag = "0";
            this.rbOffPS.UseVisualStyleBackColor = true;
            // 
            // lblPrintSingle
            // 
            resources.ApplyResources(this.lblPrintSingle, "lblPrintSingle");
            this.lblPrintSingle.Name = "lblPrintSingle";
            // 
            // pnlPrintSingleLimit
            // 
            resources.ApplyResources(this.pnlPrintSingleLimit, "pnlPrintSingleLimit");
            this.pnlPrintSingleLimit.Controls.Add(this.numPrintSingleLimit);
            this.pnlPrintSingleLimit.Controls.Add(this.lblPrintSingleLimit);
            this.pnlPrintSingleLimit.Name = "pnlPrintSingleLimit";
            // 
            // numPrintSingleLimit
            // 
            this.numPrintSingleLimit.Format = null;
            resources.ApplyResources(this.numPrintSingleLimit, "numPrintSingleLimit");
            Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numPrintSingleLimit1 = this.numPrintSingleLimit;
            int[] numPrintSingleLimit2 = new int[] {
            9999999,
            0,
            0,
            0};
            numPrintSingleLimit1.Maximum = new decimal(numPrintSingleLimit2);
            Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numPrintSingleLimit3 = this.numPrintSingleLimit;
            int[] numPrintSingleLimit4 = new int[] {
            1,
            0,
            0,
            0};
            numPrintSingleLimit3.Minimum = new decimal(numPrintSingleLimit4);
            this.numPrintSingleLimit.Name = "numPrintSingleLimit";
            Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numPrintSingleLimit5 = this.numPrintSingleLimit;
            int[] numPrintSingleLimit6 = new int[] {
            1,
            0,
            0,
            0};
            numPrintSingleLimit5.Value = new decimal(numPrintSingleLimit6);
            // 
            // lblPrintSingleLimit
            // 
            resources.ApplyResources(this.lblPrintSingleLimit, "lblPrintSingleLimit");
            this.lblPrintSingleLimit.Name = "lblPrintSingleLimit";
            // 
            // PrintRestrictionSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "PrintRestrictionSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlPrintTotal.ResumeLayout(false);
            this.pnlPrintTotal.PerformLayout();
            this.pnlPrintTotalLimit.ResumeLayout(false);
            this.pnlPrintTotalLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintTotalLimit)).EndInit();
            this.pnlPrintFull.ResumeLayout(false);
            this.pnlPrintFull.PerformLayout();
            this.pnlPrintFullLimit.ResumeLayout(false);
            this.pnlPrintFullLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintFullLimit)).EndInit();
            this.pnlPrintSingle.ResumeLayout(false);
            this.pnlPrintSingle.PerformLayout();
            this.pnlPrintSingleLimit.ResumeLayout(false);
            this.pnlPrintSingleLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintSingleLimit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlPrintTotal;
        private System.Windows.Forms.RadioButton rbRejectUsagePT;
        private System.Windows.Forms.RadioButton rbCounterLimitPT;
        private System.Windows.Forms.RadioButton rbOffPT;
        private System.Windows.Forms.Label lblPrintTotal;
        private System.Windows.Forms.Panel pnlPrintTotalLimit;
        private System.Windows.Forms.Panel pnlPrintFull;
        private System.Windows.Forms.RadioButton rbRejectUsagePF;
        private System.Windows.Forms.RadioButton rbCounterLimitPF;
        private System.Windows.Forms.RadioButton rbOffPF;
        private System.Windows.Forms.Label lblPrintFull;
        private System.Windows.Forms.Panel pnlPrintFullLimit;
        private System.Windows.Forms.Panel pnlPrintSingle;
        private System.Windows.Forms.RadioButton rbRejectUsagePS;
        private System.Windows.Forms.RadioButton rbCounterLimitPS;
        private System.Windows.Forms.RadioButton rbOffPS;
        private System.Windows.Forms.Label lblPrintSingle;
        private System.Windows.Forms.Panel pnlPrintSingleLimit;
    }
}
