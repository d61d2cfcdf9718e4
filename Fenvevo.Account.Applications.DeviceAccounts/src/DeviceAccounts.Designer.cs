namespace Fenvevo.Account.Applications.DeviceAccounts.Gui
{
    partial class DeviceAccounts
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Verwendete Ressourcen berücksichtigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceAccounts));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelData = new System.Windows.Forms.Panel();
            this.dataGridViewAccounts = new Fenvevo.Core.Common.Gui.ExtDataGridView();
            this.deviceAccountsBS = new System.Windows.Forms.BindingSource(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMIAccProp = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tSContSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMIDevAccSett = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMIResCoun = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tSContSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMIHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIAddRemAcc = new System.Windows.Forms.ToolStripMenuItem();
            this.panelControl = new System.Windows.Forms.Panel();
            this.lblAccountsAllowed = new System.Windows.Forms.Label();
            this.btnCLose = new System.Windows.Forms.Button();
            this.panelToolbox = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tSBNew = new System.Windows.Forms.ToolStripButton();
            this.tSBAdd = new System.Windows.Forms.ToolStripButton();
            this.tSBRemove = new System.Windows.Forms.ToolStripButton();
            this.tSBProp = new System.Windows.Forms.ToolStripButton();
            this.tSBRefresh = new System.Windows.Forms.ToolStripButton();
            this.tSSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.tSBDevAccSettings = new System.Windows.Forms.ToolStripButton();
            this.tSSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSDDBExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.tSMIAccID = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMICountInf = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIAccInf = new System.Windows.Forms.ToolStripMenuItem();
            this.tSSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSBHelp = new System.Windows.Forms.ToolStripButton();
            this.tSBApplyFilter = new System.Windows.Forms.ToolStripButton();
            this.tSTBFilterValue = new Fenvevo.Device.Applications.CommonDeviceProperties.ToolStripTextBoxCtrlA();
            this.tSCBFilter = new System.Windows.Forms.ToolStripComboBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelModelName = new System.Windows.Forms.Label();
            this.progress = new Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceAccountsBS)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.panelToolbox.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.dataGridViewAccounts);
            this.panelData.Name = "panelData";
            // 
            // dataGridViewAccounts
            // 
            this.dataGridViewAccounts.AllowUserToAddRows = false;
            this.dataGridViewAccounts.AllowUserToDeleteRows = false;
            this.dataGridViewAccounts.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(2);
            this.dataGridViewAccounts.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.dataGridViewAccounts, "dataGridViewAccounts");
            this.dataGridViewAccounts.AutoGenerateColumns = false;
            this.dataGridViewAccounts.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewAccounts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAccounts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewAccounts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAccounts.DataSource = this.deviceAccountsBS;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAccounts.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewAccounts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewAccounts.ReadOnly = true; // Mono's grid edits a cell clicked again whatever the edit mode
            this.dataGridViewAccounts.GridColor = System.Drawing.Color.LightGray;
            this.dataGridViewAccounts.MinimumSize = new System.Drawing.Size(160, 20);
            this.dataGridViewAccounts.Name = "dataGridViewAccounts";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAccounts.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewAccounts.RowHeadersVisible = false;
            this.dataGridViewAccounts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle11.Padding = new System.Windows.Forms.Padding(2);
            this.dataGridViewAccounts.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewAccounts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAccounts.ShowCellErrors = false;
            this.dataGridViewAccounts.ShowEditingIcon = false;
            this.dataGridViewAccounts.ShowRowErrors = false;
            this.dataGridViewAccounts.StandardTab = true;
            this.dataGridViewAccounts.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewAccounts_CellMouseClick);
            this.dataGridViewAccounts.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewAccounts_ColumnHeaderMouseClick);
            this.dataGridViewAccounts.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAccounts_MouseClick);
            this.dataGridViewAccounts.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewAccounts_CellFormatting);
            this.dataGridViewAccounts.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewAccounts_CellMouseDoubleClick);
            this.dataGridViewAccounts.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewAccounts_DataBindingComplete);
            this.dataGridViewAccounts.SelectionChanged += new System.EventHandler(this.dataGridViewAccounts_SelectionChanged);
            // 
            // deviceAccountsBS
            // 
            this.deviceAccountsBS.DataMember = "Accounts";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIAccProp,
            this.tSMIRefresh,
            this.tSContSep1,
            this.tSMIDevAccSett,
            this.toolStripSeparator1,
            this.tSMIResCoun,
            this.tSMIRemove,
            this.tSContSep2,
            this.tSMIHelp});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // tSMIAccProp
            // 
            this.tSMIAccProp.Name = "tSMIAccProp";
            resources.ApplyResources(this.tSMIAccProp, "tSMIAccProp");
            this.tSMIAccProp.Click += new System.EventHandler(this.tSMIAccProp_Click);
            // 
            // tSMIRefresh
            // 
            this.tSMIRefresh.Name = "tSMIRefresh";
            resources.ApplyResources(this.tSMIRefresh, "tSMIRefresh");
            this.tSMIRefresh.Click += new System.EventHandler(this.tSMIRefresh_Click);
            // 
            // tSContSep1
            // 
            this.tSContSep1.Name = "tSContSep1";
            resources.ApplyResources(this.tSContSep1, "tSContSep1");
            // 
            // tSMIDevAccSett
            // 
            this.tSMIDevAccSett.Name = "tSMIDevAccSett";
            resources.ApplyResources(this.tSMIDevAccSett, "tSMIDevAccSett");
            this.tSMIDevAccSett.Click += new System.EventHandler(this.tSMIDevAccSett_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tSMIResCoun
            // 
            this.tSMIResCoun.Name = "tSMIResCoun";
            resources.ApplyResources(this.tSMIResCoun, "tSMIResCoun");
            this.tSMIResCoun.Click += new System.EventHandler(this.tSMIResCoun_Click);
            // 
            // tSMIRemove
            // 
            this.tSMIRemove.Name = "tSMIRemove";
            resources.ApplyResources(this.tSMIRemove, "tSMIRemove");
            this.tSMIRemove.Click += new System.EventHandler(this.tSMIRemove_Click);
            // 
            // tSContSep2
            // 
            this.tSContSep2.Name = "tSContSep2";
            resources.ApplyResources(this.tSContSep2, "tSContSep2");
            // 
            // tSMIHelp
            // 
            this.tSMIHelp.Name = "tSMIHelp";
            resources.ApplyResources(this.tSMIHelp, "tSMIHelp");
            this.tSMIHelp.Click += new System.EventHandler(this.tSMIHelp_Click);
            // 
            // tSMIAddRemAcc
            // 
            resources.ApplyResources(this.tSMIAddRemAcc, "tSMIAddRemAcc");
            this.tSMIAddRemAcc.Name = "tSMIAddRemAcc";
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Controls.Add(this.lblAccountsAllowed);
            this.panelControl.Controls.Add(this.btnCLose);
            this.panelControl.Name = "panelControl";
            // 
            // lblAccountsAllowed
            // 
            resources.ApplyResources(this.lblAccountsAllowed, "lblAccountsAllowed");
            this.lblAccountsAllowed.Name = "lblAccountsAllowed";
            // 
            // btnCLose
            // 
            resources.ApplyResources(this.btnCLose, "btnCLose");
            this.btnCLose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCLose.Name = "btnCLose";
            this.btnCLose.UseVisualStyleBackColor = true;
            this.btnCLose.Click += new System.EventHandler(this.btnCLose_Click);
            // 
            // panelToolbox
            // 
            resources.ApplyResources(this.panelToolbox, "panelToolbox");
            this.panelToolbox.Controls.Add(this.toolStrip);
            this.panelToolbox.Name = "panelToolbox";
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSBNew,
            this.tSBAdd,
            this.tSBRemove,
            this.tSBProp,
            this.tSBRefresh,
            this.tSSep3,
            this.tSBDevAccSettings,
            this.tSSep1,
            this.tSDDBExport,
            this.tSSep2,
            this.tSBHelp,
            this.tSBApplyFilter,
            this.tSTBFilterValue,
            this.tSCBFilter});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // tSBNew
            // 
            this.tSBNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBNew.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.New_Account;
            resources.ApplyResources(this.tSBNew, "tSBNew");
            this.tSBNew.Name = "tSBNew";
            this.tSBNew.Click += new System.EventHandler(this.tSBNew_Click);
            // 
            // tSBAdd
            // 
            this.tSBAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBAdd.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.Add_Account;
            resources.ApplyResources(this.tSBAdd, "tSBAdd");
            this.tSBAdd.Name = "tSBAdd";
            this.tSBAdd.Click += new System.EventHandler(this.tSBAdd_Click);
            // 
            // tSBRemove
            // 
            this.tSBRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBRemove.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.Remove_Account;
            resources.ApplyResources(this.tSBRemove, "tSBRemove");
            this.tSBRemove.Name = "tSBRemove";
            this.tSBRemove.Click += new System.EventHandler(this.tSBRemove_Click);
            // 
            // tSBProp
            // 
            this.tSBProp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBProp.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.properties;
            resources.ApplyResources(this.tSBProp, "tSBProp");
            this.tSBProp.Name = "tSBProp";
            this.tSBProp.Click += new System.EventHandler(this.tSBAccProp_Click);
            // 
            // tSBRefresh
            // 
            this.tSBRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBRefresh.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.Refresh;
            resources.ApplyResources(this.tSBRefresh, "tSBRefresh");
            this.tSBRefresh.Name = "tSBRefresh";
            this.tSBRefresh.Click += new System.EventHandler(this.tSBRefresh_Click);
            // 
            // tSSep3
            // 
            this.tSSep3.Name = "tSSep3";
            resources.ApplyResources(this.tSSep3, "tSSep3");
            // 
            // tSBDevAccSettings
            // 
            this.tSBDevAccSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBDevAccSettings.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.Account_Device_Properties;
            resources.ApplyResources(this.tSBDevAccSettings, "tSBDevAccSettings");
            this.tSBDevAccSettings.Name = "tSBDevAccSettings";
            this.tSBDevAccSettings.Click += new System.EventHandler(this.tSBDevAccSettings_Click);
            // 
            // tSSep1
            // 
            this.tSSep1.Name = "tSSep1";
            resources.ApplyResources(this.tSSep1, "tSSep1");
            // 
            // tSDDBExport
            // 
            this.tSDDBExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSDDBExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIAccID,
            this.tSMICountInf,
            this.tSMIAccInf});
            this.tSDDBExport.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.Export;
            resources.ApplyResources(this.tSDDBExport, "tSDDBExport");
            this.tSDDBExport.Name = "tSDDBExport";
            // 
            // tSMIAccID
            // 
            this.tSMIAccID.Name = "tSMIAccID";
            resources.ApplyResources(this.tSMIAccID, "tSMIAccID");
            this.tSMIAccID.Click += new System.EventHandler(this.tSMIAccID_Click);
            // 
            // tSMICountInf
            // 
            this.tSMICountInf.Name = "tSMICountInf";
            resources.ApplyResources(this.tSMICountInf, "tSMICountInf");
            this.tSMICountInf.Click += new System.EventHandler(this.tSMICountInf_Click);
            // 
            // tSMIAccInf
            // 
            this.tSMIAccInf.Name = "tSMIAccInf";
            resources.ApplyResources(this.tSMIAccInf, "tSMIAccInf");
            this.tSMIAccInf.Click += new System.EventHandler(this.tSMIAccInf_Click);
            // 
            // tSSep2
            // 
            this.tSSep2.Name = "tSSep2";
            resources.ApplyResources(this.tSSep2, "tSSep2");
            // 
            // tSBHelp
            // 
            this.tSBHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBHelp.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.Help;
            resources.ApplyResources(this.tSBHelp, "tSBHelp");
            this.tSBHelp.Name = "tSBHelp";
            this.tSBHelp.Click += new System.EventHandler(this.tSBHelp_Click);
            // 
            // tSBApplyFilter
            // 
            this.tSBApplyFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tSBApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBApplyFilter.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.quick_search_clear;
            resources.ApplyResources(this.tSBApplyFilter, "tSBApplyFilter");
            this.tSBApplyFilter.Name = "tSBApplyFilter";
            this.tSBApplyFilter.Click += new System.EventHandler(this.tSBApplyFilter_Click);
            // 
            // tSTBFilterValue
            // 
            this.tSTBFilterValue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tSTBFilterValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tSTBFilterValue.Name = "tSTBFilterValue";
            resources.ApplyResources(this.tSTBFilterValue, "tSTBFilterValue");
            this.tSTBFilterValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tSTBFilterValue_KeyPress);
            this.tSTBFilterValue.TextChanged += new System.EventHandler(this.tSTBFilterValue_TextChanged);
            // 
            // tSCBFilter
            // 
            this.tSCBFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tSCBFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tSCBFilter.Name = "tSCBFilter";
            resources.ApplyResources(this.tSCBFilter, "tSCBFilter");
            this.tSCBFilter.SelectedIndexChanged += new System.EventHandler(this.tSCBFilter_SelectedIndexChanged);
            // 
            // imageList
            // 
            this.imageList.Images.AddRange(imglstStatusImages.ToArray()); // the status images: no ImageListStreamer resource can be written under Mono
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "device_status_ready.png");
            this.imageList.Images.SetKeyName(1, "device_status_warning.png");
            this.imageList.Images.SetKeyName(2, "device_status_error.png");
            this.imageList.Images.SetKeyName(3, "device_status_disconnected.png");
            this.imageList.Images.SetKeyName(4, "device_status_busy.png");
            this.imageList.Images.SetKeyName(5, "device_status_unmanaged.png");
            this.imageList.Images.SetKeyName(6, "account_status_normal.png");
            this.imageList.Images.SetKeyName(7, "account_status_warning.png");
            this.imageList.Images.SetKeyName(8, "account_status_exceeded.PNG");
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // tSMItem1
            // 
            resources.ApplyResources(this.tSMItem1, "tSMItem1");
            this.tSMItem1.Name = "tSMItem1";
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // panelInfo
            // 
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelInfo.BackgroundImage = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.Banner;
            this.panelInfo.Controls.Add(this.panel1);
            this.panelInfo.Controls.Add(this.progress);
            this.panelInfo.Name = "panelInfo";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.labelModelName);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labelModelName
            // 
            resources.ApplyResources(this.labelModelName, "labelModelName");
            this.labelModelName.BackColor = System.Drawing.Color.Transparent;
            this.labelModelName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelModelName.Name = "labelModelName";
            // 
            // progress
            // 
            this.progress.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.progress, "progress");
            this.progress.Name = "progress";
            // 
            // DeviceAccounts
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCLose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelToolbox);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelInfo);
            this.Name = "DeviceAccounts";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DeviceAccounts_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceAccounts_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.tSBHelp_Click);
            this.panelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceAccountsBS)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.panelToolbox.ResumeLayout(false);
            this.panelToolbox.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelInfo.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Button btnCLose;
        private System.Windows.Forms.Panel panelToolbox;
        private System.Windows.Forms.ToolStripButton tSBNew;
        private System.Windows.Forms.ToolStripButton tSBProp;
        private System.Windows.Forms.ToolStripButton tSBRefresh;
        private Fenvevo.Core.Common.Gui.ExtDataGridView dataGridViewAccounts;
        private System.Windows.Forms.BindingSource deviceAccountsBS;
        private System.Windows.Forms.ToolStripSeparator tSSep2;
        private System.Windows.Forms.ToolStripComboBox tSCBFilter;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ToolStripTextBoxCtrlA tSTBFilterValue;
        private System.Windows.Forms.ToolStripButton tSBApplyFilter;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tSMIAddRemAcc;
        private System.Windows.Forms.ToolStripSeparator tSContSep1;
        private System.Windows.Forms.ToolStripMenuItem tSMIAccProp;
        private System.Windows.Forms.ToolStripSeparator tSContSep2;
        private System.Windows.Forms.ToolStripMenuItem tSMIRefresh;
        private System.Windows.Forms.ToolStripMenuItem tSMIHelp;
        private System.Windows.Forms.Panel panel1;
        private Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress progress;
        private System.Windows.Forms.Label labelModelName;
        private System.Windows.Forms.Label lblAccountsAllowed;
        private System.Windows.Forms.ToolStripMenuItem tSMIResCoun;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripButton tSBAdd;
        private System.Windows.Forms.ToolStripButton tSBRemove;
        private System.Windows.Forms.ToolStripSeparator tSSep1;
        private System.Windows.Forms.ToolStripDropDownButton tSDDBExport;
        private System.Windows.Forms.ToolStripMenuItem tSMIAccInf;
        private System.Windows.Forms.ToolStripMenuItem tSMICountInf;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tSMIAccID;
        private System.Windows.Forms.ToolStripMenuItem tSMItem1;
        private System.Windows.Forms.ToolStripMenuItem tSMIDevAccSett;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tSBHelp;
        private System.Windows.Forms.ToolStripMenuItem tSMIRemove;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSeparator tSSep3;
        private System.Windows.Forms.ToolStripButton tSBDevAccSettings;
    }
}
