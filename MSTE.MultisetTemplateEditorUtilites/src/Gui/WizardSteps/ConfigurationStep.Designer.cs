namespace MSTE.MultisetTemplateEditorUtilites.Gui.WizardSteps
{
    partial class ConfigurationStep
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
            this.lblSettings.AutoSize = true;
            this.lblSettings.Location = new System.Drawing.Point(22, 14);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(117, 13);
            this.lblSettings.TabIndex = 0;
            this.lblSettings.Text = "Select setting to import:";
            // 
            // rbAddressBook
            // 
            this.rbAddressBook.AutoSize = true;
            this.rbAddressBook.Checked = true;
            this.rbAddressBook.Location = new System.Drawing.Point(51, 42);
            this.rbAddressBook.Name = "rbAddressBook";
            this.rbAddressBook.Size = new System.Drawing.Size(14, 13);
            this.rbAddressBook.TabIndex = 1;
            this.rbAddressBook.TabStop = true;
            this.rbAddressBook.UseVisualStyleBackColor = true;
            this.rbAddressBook.CheckedChanged += new System.EventHandler(this.rbAddressBook_CheckedChanged);
            // 
            // rbUserList
            // 
            this.rbUserList.AutoSize = true;
            this.rbUserList.Location = new System.Drawing.Point(51, 65);
            this.rbUserList.Name = "rbUserList";
            this.rbUserList.Size = new System.Drawing.Size(14, 13);
            this.rbUserList.TabIndex = 2;
            this.rbUserList.UseVisualStyleBackColor = true;
            // 
            // lblSelectFile
            // 
            this.lblSelectFile.AutoSize = true;
            this.lblSelectFile.Location = new System.Drawing.Point(22, 104);
            this.lblSelectFile.Name = "lblSelectFile";
            this.lblSelectFile.Size = new System.Drawing.Size(99, 13);
            this.lblSelectFile.TabIndex = 3;
            this.lblSelectFile.Text = "Select file to import:";
            // 
            // tbFilePath
            // 
            this.tbFilePath.Location = new System.Drawing.Point(51, 121);
            this.tbFilePath.Name = "tbFilePath";
            this.tbFilePath.Size = new System.Drawing.Size(409, 20);
            this.tbFilePath.TabIndex = 4;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(466, 118);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblSelectDevice
            // 
            this.lblSelectDevice.AutoSize = true;
            this.lblSelectDevice.Location = new System.Drawing.Point(22, 154);
            this.lblSelectDevice.Name = "lblSelectDevice";
            this.lblSelectDevice.Size = new System.Drawing.Size(164, 13);
            this.lblSelectDevice.TabIndex = 6;
            this.lblSelectDevice.Text = "Select target device for Multi-Set:";
            // 
            // cbTargetDevice
            // 
            this.cbTargetDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTargetDevice.FormattingEnabled = true;
            this.cbTargetDevice.Location = new System.Drawing.Point(51, 170);
            this.cbTargetDevice.Name = "cbTargetDevice";
            this.cbTargetDevice.Size = new System.Drawing.Size(409, 21);
            this.cbTargetDevice.TabIndex = 7;
            this.cbTargetDevice.SelectedIndexChanged += new System.EventHandler(this.cbTargetDevice_SelectedIndexChanged);
            // 
            // lblDeviceGroup
            // 
            this.lblDeviceGroup.AutoSize = true;
            this.lblDeviceGroup.Location = new System.Drawing.Point(22, 204);
            this.lblDeviceGroup.Name = "lblDeviceGroup";
            this.lblDeviceGroup.Size = new System.Drawing.Size(76, 13);
            this.lblDeviceGroup.TabIndex = 8;
            this.lblDeviceGroup.Text = "Device Group:";
            // 
            // tbDeviceGroup
            // 
            this.tbDeviceGroup.Location = new System.Drawing.Point(51, 220);
            this.tbDeviceGroup.Name = "tbDeviceGroup";
            this.tbDeviceGroup.ReadOnly = true;
            this.tbDeviceGroup.Size = new System.Drawing.Size(409, 20);
            this.tbDeviceGroup.TabIndex = 9;
            // 
            // ConfigurationStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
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
            this.Size = new System.Drawing.Size(579, 279);
            this.Load += new System.EventHandler(this.ConfigurationStep_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
    }
}
