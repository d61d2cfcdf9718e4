using System;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Windows.Forms;
using System.ComponentModel;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
  public partial class AddAccounts
  {
    #region Windows Form Designer generated code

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

    /// <summary>
    /// Initalizes the components
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = 
        new System.ComponentModel.ComponentResourceManager(typeof(AddAccounts));
      this.tLPAddRemoveDevices = new System.Windows.Forms.TableLayoutPanel();
      this.pnlAccountInfo = new System.Windows.Forms.Panel();
      this.tSAccountInfo = new System.Windows.Forms.ToolStrip();
      this.tSBApplyFilter = new System.Windows.Forms.ToolStripButton();
      this.tSTBSearch = new Fenvevo.Device.Applications.CommonDeviceProperties.ToolStripTextBoxCtrlA();
      this.pnlHeader = new System.Windows.Forms.Panel();
      this.lblHeader = new System.Windows.Forms.Label();
      this.pnlControl = new System.Windows.Forms.Panel();
      this.lblCount = new System.Windows.Forms.Label();
      this.btCancel = new System.Windows.Forms.Button();
      this.btOK = new System.Windows.Forms.Button();
      this.btDeselectAll = new System.Windows.Forms.Button();
      this.btSelectAll = new System.Windows.Forms.Button();
      this.lVAddRemAccounts = new Fenvevo.Account.Applications.AccountInfo.AddRemove.ScrollableListView(this.components);
      this.cHChecking = new System.Windows.Forms.ColumnHeader();
      this.cHAccountID = new System.Windows.Forms.ColumnHeader();
      this.cHAccountName = new System.Windows.Forms.ColumnHeader();
      this.tLPAddRemoveDevices.SuspendLayout();
      this.pnlAccountInfo.SuspendLayout();
      this.tSAccountInfo.SuspendLayout();
      this.pnlHeader.SuspendLayout();
      this.pnlControl.SuspendLayout();
      this.SuspendLayout();

      // tLPAddRemoveDevices
      this.tLPAddRemoveDevices.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.tLPAddRemoveDevices, "tLPAddRemoveDevices");
      this.tLPAddRemoveDevices.Controls.Add(this.pnlAccountInfo, 0, 1);
      this.tLPAddRemoveDevices.Controls.Add(this.pnlHeader, 0, 0);
      this.tLPAddRemoveDevices.Controls.Add(this.pnlControl, 0, 2);
      this.tLPAddRemoveDevices.Name = "tLPAddRemoveDevices";

      // pnlAccountInfo
      this.pnlAccountInfo.Controls.Add(this.lVAddRemAccounts);
      this.pnlAccountInfo.Controls.Add(this.tSAccountInfo);
      resources.ApplyResources(this.pnlAccountInfo, "pnlAccountInfo");
      this.pnlAccountInfo.Name = "pnlAccountInfo";

      // tSAccountInfo
      this.tSAccountInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSBApplyFilter,
            this.tSTBSearch
        });
      resources.ApplyResources(this.tSAccountInfo, "tSAccountInfo");
      this.tSAccountInfo.Name = "tSAccountInfo";

      // tSBApplyFilter
      this.tSBApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tSBApplyFilter.Image = global::Fenvevo.Account.Applications.AccountInfo.Properties.Resources.quick_search_clear;
      resources.ApplyResources(this.tSBApplyFilter, "tSBApplyFilter");
      this.tSBApplyFilter.Name = "tSBApplyFilter";
      this.tSBApplyFilter.Click += new System.EventHandler(this.tSBApplyFilter_Click);

      // tSTBSearch
      this.tSTBSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tSTBSearch.Name = "tSTBSearch";
      resources.ApplyResources(this.tSTBSearch, "tSTBSearch");
      this.tSTBSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tSTBSearch_KeyPress);
      this.tSTBSearch.TextChanged += new System.EventHandler(this.tSTBSearch_TextChanged);

      // pnlHeader
      this.pnlHeader.Controls.Add(this.lblHeader);
      resources.ApplyResources(this.pnlHeader, "pnlHeader");
      this.pnlHeader.Name = "pnlHeader";

      // lblHeader
      resources.ApplyResources(this.lblHeader, "lblHeader");
      this.lblHeader.MaximumSize = new System.Drawing.Size(450, 0);
      this.lblHeader.Name = "lblHeader";

      // pnlControl
      resources.ApplyResources(this.pnlControl, "pnlControl");
      this.pnlControl.BackColor = System.Drawing.Color.Transparent;
      this.pnlControl.Controls.Add(this.lblCount);
      this.pnlControl.Controls.Add(this.btCancel);
      this.pnlControl.Controls.Add(this.btOK);
      this.pnlControl.Controls.Add(this.btDeselectAll);
      this.pnlControl.Controls.Add(this.btSelectAll);
      this.pnlControl.Name = "pnlControl";

      // lblCount
      resources.ApplyResources(this.lblCount, "lblCount");
      this.lblCount.Name = "lblCount";

      // btCancel
      resources.ApplyResources(this.btCancel, "btCancel");
      this.btCancel.Name = "btCancel";
      this.btCancel.UseVisualStyleBackColor = true;
      this.btCancel.Click += new System.EventHandler(this.btCancel_Click);

      // btOK
      resources.ApplyResources(this.btOK, "btOK");
      this.btOK.Name = "btOK";
      this.btOK.UseVisualStyleBackColor = true;
      this.btOK.Click += new System.EventHandler(this.btOK_Click);

      // btDeselectAll
      resources.ApplyResources(this.btDeselectAll, "btDeselectAll");
      this.btDeselectAll.Name = "btDeselectAll";
      this.btDeselectAll.UseVisualStyleBackColor = true;
      this.btDeselectAll.Click += new System.EventHandler(this.btDeselectAll_Click);

      // btSelectAll
      resources.ApplyResources(this.btSelectAll, "btSelectAll");
      this.btSelectAll.Name = "btSelectAll";
      this.btSelectAll.UseVisualStyleBackColor = true;
      this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);

      // lVAddRemAccounts
      this.lVAddRemAccounts.Activation = System.Windows.Forms.ItemActivation.OneClick;
      this.lVAddRemAccounts.CheckBoxes = true;
      this.lVAddRemAccounts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cHChecking,
            this.cHAccountID,
            this.cHAccountName});
      resources.ApplyResources(this.lVAddRemAccounts, "lVAddRemAccounts");
      this.lVAddRemAccounts.FullRowSelect = true;
      this.lVAddRemAccounts.GridLines = true;
      this.lVAddRemAccounts.HideSelection = false;
      this.lVAddRemAccounts.Name = "lVAddRemAccounts";
      this.lVAddRemAccounts.ShowGroups = false;
      this.lVAddRemAccounts.UseCompatibleStateImageBehavior = false;
      this.lVAddRemAccounts.View = System.Windows.Forms.View.Details;
      this.lVAddRemAccounts.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lVAddRemAccounts_MouseClick);
      this.lVAddRemAccounts.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lVAddRemAccounts_ColumnWidthChanging);
      this.lVAddRemAccounts.ColumnClick += new ColumnClickEventHandler(this.lVAddRemAccounts_ColumnClick);

      // cHChecking
      resources.ApplyResources(this.cHChecking, "cHChecking");

      // cHAccountID
      resources.ApplyResources(this.cHAccountID, "cHAccountID");
      this.cHAccountID.Name = "ACCOUNT_ID";

      // cHAccountName
      resources.ApplyResources(this.cHAccountName, "cHAccountName");
      this.cHAccountName.Name = "ACCOUNT_NAME";

      // AddAccounts
      this.AcceptButton = this.btOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.CancelButton = this.btCancel;
      this.Controls.Add(this.tLPAddRemoveDevices);
      this.Name = "AddAccounts";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.Shown += new System.EventHandler(this.AddAccounts_Shown);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddAccounts_HelpRequested);
      
      this.tLPAddRemoveDevices.ResumeLayout(false);
      this.pnlAccountInfo.ResumeLayout(false);
      this.pnlAccountInfo.PerformLayout();
      this.tSAccountInfo.ResumeLayout(false);
      this.tSAccountInfo.PerformLayout();
      this.pnlHeader.ResumeLayout(false);
      this.pnlHeader.PerformLayout();
      this.pnlControl.ResumeLayout(false);
      this.pnlControl.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    #region Private fields

    private System.ComponentModel.IContainer components = null;
    private TableLayoutPanel tLPAddRemoveDevices;
    private Panel pnlAccountInfo;
    private ToolStrip tSAccountInfo;
    private ToolStripButton tSBApplyFilter;
    private ToolStripTextBoxCtrlA tSTBSearch;
    private Panel pnlHeader;
    private Label lblHeader;
    private Panel pnlControl;
    private Label lblCount;
    private Button btCancel;
    private Button btOK;
    private Button btDeselectAll;
    private Button btSelectAll;
    
    private ScrollableListView lVAddRemAccounts;
    private ColumnHeader cHChecking;
    private ColumnHeader cHAccountID;
    private ColumnHeader cHAccountName;
    #endregion
  }
}
