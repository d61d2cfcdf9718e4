namespace Fenvevo.Account.Applications.DeviceAccountingSettings.Gui
{
    partial class MediaTypeSection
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaTypeSection));
            this.cpnlSection = new Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlHadling = new System.Windows.Forms.Panel();
            this.lbType = new System.Windows.Forms.Label();
            this.lbSize = new System.Windows.Forms.Label();
            this.lblCounter = new System.Windows.Forms.Label();
            this.pnlMediaType = new System.Windows.Forms.Panel();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlHadling.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlHadling);
            this.flowPanel.Controls.Add(this.pnlMediaType);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlHadling
            // 
            this.pnlHadling.Controls.Add(this.lbType);
            this.pnlHadling.Controls.Add(this.lbSize);
            this.pnlHadling.Controls.Add(this.lblCounter);
            resources.ApplyResources(this.pnlHadling, "pnlHadling");
            this.pnlHadling.Name = "pnlHadling";
            // 
            // lbType
            // 
            resources.ApplyResources(this.lbType, "lbType");
            this.lbType.Name = "lbType";
            // 
            // lbSize
            // 
            resources.ApplyResources(this.lbSize, "lbSize");
            this.lbSize.Name = "lbSize";
            // 
            // lblCounter
            // 
            resources.ApplyResources(this.lblCounter, "lblCounter");
            this.lblCounter.Name = "lblCounter";
            // 
            // pnlMediaType
            // 
            resources.ApplyResources(this.pnlMediaType, "pnlMediaType");
            this.pnlMediaType.Name = "pnlMediaType";
            // 
            // MediaTypeSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "MediaTypeSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlHadling.ResumeLayout(false);
            this.pnlHadling.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.Label lbType;
		private System.Windows.Forms.Label lbSize;
        private System.Windows.Forms.Panel pnlHadling;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlMediaType;
		private System.Windows.Forms.Label lblCounter;

    }
}
