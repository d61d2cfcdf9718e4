namespace WELMEVIO.SetupToolUtilites.Gui.WizardSteps
{
    partial class ConfigurationStep
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.RadioButton rbAddressBook;
        private System.Windows.Forms.RadioButton rbUserList;
        private System.Windows.Forms.Label lblSelectFile;
        private System.Windows.Forms.TextBox tbFilePath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblSelectDevice;
        private System.Windows.Forms.ComboBox cbTargetDevice;
        private System.Windows.Forms.Label lblDeviceGroup;
        private System.Windows.Forms.TextBox tbDeviceGroup;
        private System.Windows.Forms.ToolTip toolTip;

        public ConfigurationStep()
        {
            InitializeComponent();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WELMEVIO.SetupToolUtilites.Gui.WizardSteps.ConfigurationStep));
            this.lblSettings = new System.Windows.Forms.Label();
            this.rbAddressBook = new System.Windows.Forms.RadioButton();
            this.rbUserList = new System.Windows.Forms.RadioButton();
            this.lblSelectFile = new System.Windows.Forms.Label();
            this.tbFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblSelectDevice = new System.Windows.Forms.Label();
            this.cbTargetDevice = new System.Windows.Forms.ComboBox();
            this.lblDeviceGroup = new System.Windows.Forms.Label();
            this.tbDeviceGroup = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblSettings
            // 
            resources.ApplyResources(this.lblSettings, "lblSettings");
            this.lblSettings.Name = "lblSettings";
            // 
            // rbAddressBook
            // 
            resources.ApplyResources(this.rbAddressBook, "rbAddressBook");
            this.rbAddressBook.Checked = true;
            this.rbAddressBook.Name = "rbAddressBook";
            this.rbAddressBook.TabStop = true;
            this.rbAddressBook.UseVisualStyleBackColor = true;
            this.rbAddressBook.CheckedChanged += new System.EventHandler(this.rbAddressBook_CheckedChanged);
            // 
            // rbUserList
            // 
            resources.ApplyResources(this.rbUserList, "rbUserList");
            this.rbUserList.Name = "rbUserList";
            this.rbUserList.UseVisualStyleBackColor = true;
            // 
            // lblSelectFile
            // 
            resources.ApplyResources(this.lblSelectFile, "lblSelectFile");
            this.lblSelectFile.Name = "lblSelectFile";
            // 
            // tbFilePath
            // 
            resources.ApplyResources(this.tbFilePath, "tbFilePath");
            this.tbFilePath.Name = "tbFilePath";
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblSelectDevice
            // 
            resources.ApplyResources(this.lblSelectDevice, "lblSelectDevice");
            this.lblSelectDevice.Name = "lblSelectDevice";
            // 
            // cbTargetDevice
            // 
            this.cbTargetDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTargetDevice.FormattingEnabled = true;
            resources.ApplyResources(this.cbTargetDevice, "cbTargetDevice");
            this.cbTargetDevice.Name = "cbTargetDevice";
            this.cbTargetDevice.SelectedIndexChanged += new System.EventHandler(this.cbTargetDevice_SelectedIndexChanged);
            // 
            // lblDeviceGroup
            // 
            resources.ApplyResources(this.lblDeviceGroup, "lblDeviceGroup");
            this.lblDeviceGroup.Name = "lblDeviceGroup";
            // 
            // tbDeviceGroup
            // 
            resources.ApplyResources(this.tbDeviceGroup, "tbDeviceGroup");
            this.tbDeviceGroup.Name = "tbDeviceGroup";
            this.tbDeviceGroup.ReadOnly = true;
            // 
            // ConfigurationStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbDeviceGroup);
            this.Controls.Add(this.lblDeviceGroup);
            this.Controls.Add(this.cbTargetDevice);
            this.Controls.Add(this.lblSelectDevice);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.tbFilePath);
            this.Controls.Add(this.lblSelectFile);
            this.Controls.Add(this.rbUserList);
            this.Controls.Add(this.rbAddressBook);
            this.Controls.Add(this.lblSettings);
            this.Name = "ConfigurationStep";
            this.Load += new System.EventHandler(this.ConfigurationStep_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
