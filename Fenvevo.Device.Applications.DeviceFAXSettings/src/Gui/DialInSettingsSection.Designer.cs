using System.ComponentModel;

namespace Fenvevo.Device.Applications.DeviceFAXSettings.Gui
{
    partial class DialInSettingsSection
    {
        private IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(Fenvevo.Device.Applications.DeviceFAXSettings.Gui.DialInSettingsSection));
            this.cpnlSection = new CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlDialNumberMode = new System.Windows.Forms.Panel();
            this.rbDialOff = new System.Windows.Forms.RadioButton();
            this.rbDialOn = new System.Windows.Forms.RadioButton();
            this.lblDialIn = new System.Windows.Forms.Label();
            this.pnlDialNumber = new System.Windows.Forms.Panel();
            this.txtDialInPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblDialInPhoneNumber = new System.Windows.Forms.Label();
            this.pnlDialInFaxNumber = new System.Windows.Forms.Panel();
            this.txtDialInFaxNumber = new System.Windows.Forms.TextBox();
            this.lblDialInFaxNumber = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlDialNumberMode.SuspendLayout();
            this.pnlDialNumber.SuspendLayout();
            this.pnlDialInFaxNumber.SuspendLayout();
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
            this.cpnlSection.TitleBackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(240)))));
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlDialNumberMode);
            this.flowPanel.Controls.Add(this.pnlDialNumber);
            this.flowPanel.Controls.Add(this.pnlDialInFaxNumber);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlDialNumberMode
            // 
            this.pnlDialNumberMode.Controls.Add(this.rbDialOff);
            this.pnlDialNumberMode.Controls.Add(this.rbDialOn);
            this.pnlDialNumberMode.Controls.Add(this.lblDialIn);
            resources.ApplyResources(this.pnlDialNumberMode, "pnlDialNumberMode");
            this.pnlDialNumberMode.Name = "pnlDialNumberMode";
            // 
            // rbDialOff
            // 
            resources.ApplyResources(this.rbDialOff, "rbDialOff");
            this.rbDialOff.Name = "rbDialOff";
            this.rbDialOff.TabStop = true;
            this.rbDialOff.Tag = "Off";
            this.rbDialOff.UseVisualStyleBackColor = true;
            // 
            // rbDialOn
            // 
            resources.ApplyResources(this.rbDialOn, "rbDialOn");
            this.rbDialOn.Name = "rbDialOn";
            this.rbDialOn.TabStop = true;
            this.rbDialOn.Tag = "On";
            this.rbDialOn.UseVisualStyleBackColor = true;
            this.rbDialOn.CheckedChanged += new System.EventHandler(this.rbDialOn_CheckedChanged);
            // 
            // lblDialIn
            // 
            resources.ApplyResources(this.lblDialIn, "lblDialIn");
            this.lblDialIn.Name = "lblDialIn";
            // 
            // pnlDialNumber
            // 
            this.pnlDialNumber.Controls.Add(this.txtDialInPhoneNumber);
            this.pnlDialNumber.Controls.Add(this.lblDialInPhoneNumber);
            resources.ApplyResources(this.pnlDialNumber, "pnlDialNumber");
            this.pnlDialNumber.Name = "pnlDialNumber";
            // 
            // txtDialInPhoneNumber
            // 
            this.txtDialInPhoneNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtDialInPhoneNumber, "txtDialInPhoneNumber");
            this.txtDialInPhoneNumber.Name = "txtDialInPhoneNumber";
            this.txtDialInPhoneNumber.TextChanged += new System.EventHandler(this.txtDialInPhoneNumber_TextChanged);
            // 
            // lblDialInPhoneNumber
            // 
            resources.ApplyResources(this.lblDialInPhoneNumber, "lblDialInPhoneNumber");
            this.lblDialInPhoneNumber.Name = "lblDialInPhoneNumber";
            // 
            // pnlDialInFaxNumber
            // 
            this.pnlDialInFaxNumber.Controls.Add(this.txtDialInFaxNumber);
            this.pnlDialInFaxNumber.Controls.Add(this.lblDialInFaxNumber);
            resources.ApplyResources(this.pnlDialInFaxNumber, "pnlDialInFaxNumber");
            this.pnlDialInFaxNumber.Name = "pnlDialInFaxNumber";
            // 
            // txtDialInFaxNumber
            // 
            this.txtDialInFaxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtDialInFaxNumber, "txtDialInFaxNumber");
            this.txtDialInFaxNumber.Name = "txtDialInFaxNumber";
            this.txtDialInFaxNumber.TextChanged += new System.EventHandler(this.txtDialInFaxNumber_TextChanged);
            // 
            // lblDialInFaxNumber
            // 
            resources.ApplyResources(this.lblDialInFaxNumber, "lblDialInFaxNumber");
            this.lblDialInFaxNumber.Name = "lblDialInFaxNumber";
            // 
            // DialInSettingsSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "DialInSettingsSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlDialNumberMode.ResumeLayout(false);
            this.pnlDialNumberMode.PerformLayout();
            this.pnlDialNumber.ResumeLayout(false);
            this.pnlDialNumber.PerformLayout();
            this.pnlDialInFaxNumber.ResumeLayout(false);
            this.pnlDialInFaxNumber.PerformLayout();
            this.ResumeLayout(false);
        }

        #region Components Declaration

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlDialNumberMode;
        private System.Windows.Forms.RadioButton rbDialOff;
        private System.Windows.Forms.RadioButton rbDialOn;
        private System.Windows.Forms.Label lblDialIn;
        private System.Windows.Forms.Panel pnlDialNumber;
        private System.Windows.Forms.Label lblDialInPhoneNumber;
        private System.Windows.Forms.Panel pnlDialInFaxNumber;
        private System.Windows.Forms.Label lblDialInFaxNumber;
        private System.Windows.Forms.TextBox txtDialInPhoneNumber;
        private System.Windows.Forms.TextBox txtDialInFaxNumber;

        #endregion
    }
}
