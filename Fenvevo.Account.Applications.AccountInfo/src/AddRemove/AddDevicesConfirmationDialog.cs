/*
 * Shows a fixed-size dialog that asks whether an account should be added to the listed devices.
 * The localized question is formatted with the account id, and each device becomes one row of
 * display name, IP address and host name. The Yes and No buttons carry DialogResult values, so the
 * caller reads the answer from ShowDialog and no click handlers are needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
  public class AddDevicesConfirmationDialog : System.Windows.Forms.Form
  {
    private Label labelDescription;
    private ListView listViewDetails;
    private ColumnHeader columnHeaderDisplayName;
    private ColumnHeader columnHeaderIpAddress;
    private Button buttonYes;
    private Button buttonNo;
    private ColumnHeader columnHeaderHostName;
    private System.ComponentModel.IContainer components = null;

    public AddDevicesConfirmationDialog(
      String accountId, List<DeviceContent> devices)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // The account id is the only format argument passed to the localized text.
      labelDescription.Text = String.Format(
        LocalizeManager.GetLocalized("add_devices_confirmation"), accountId);

      // Cells are added in the same order as the column headers (display name, IP address, host
      // name), so changing one order means changing the other.
      foreach (DeviceContent deviceContent in devices)
      {
        List<string> strs = new List<string>();
        strs.Add(deviceContent.DisplayName);
        strs.Add(deviceContent.IPAddress);
        strs.Add(deviceContent.HostName);
        ListViewItem item = new ListViewItem(strs.ToArray());
        listViewDetails.Items.Add(item);
      }
      // The list's width is split into thirds; for example, a 300-pixel list gets columns of 98,
      // 98 and 99, which is 295 in total and a little under the control's width.
      listViewDetails.Columns[0].Width = listViewDetails.Width / 3 - 2;
      listViewDetails.Columns[1].Width = listViewDetails.Width / 3 - 2;
      listViewDetails.Columns[2].Width = listViewDetails.Width / 3 - 1; // -1 for border
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only a managed dispose releases the component container; the base class disposes the
      // controls in every case.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(AddDevicesConfirmationDialog));
      this.labelDescription = new System.Windows.Forms.Label();
      this.listViewDetails = new System.Windows.Forms.ListView();
      this.columnHeaderDisplayName = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderIpAddress = new System.Windows.Forms.ColumnHeader();
      this.buttonYes = new System.Windows.Forms.Button();
      this.buttonNo = new System.Windows.Forms.Button();
      this.columnHeaderHostName = new System.Windows.Forms.ColumnHeader();
      this.SuspendLayout();
      // 
      // labelDescription
      // 
      resourceManager.ApplyResources(this.labelDescription, "labelDescription");
      this.labelDescription.Name = "labelDescription";
      // 
      // listViewDetails
      // 
      resourceManager.ApplyResources(this.listViewDetails, "listViewDetails");
      this.listViewDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDisplayName,
            this.columnHeaderIpAddress,
            this.columnHeaderHostName});
      this.listViewDetails.FullRowSelect = true;
      this.listViewDetails.Name = "listViewDetails";
      this.listViewDetails.UseCompatibleStateImageBehavior = false;
      this.listViewDetails.View = System.Windows.Forms.View.Details;
      // 
      // columnHeaderDisplayName
      // 
      resourceManager.ApplyResources(this.columnHeaderDisplayName, "columnHeaderDisplayName");
      // 
      // columnHeaderIpAddress
      // 
      resourceManager.ApplyResources(this.columnHeaderIpAddress, "columnHeaderIpAddress");
      // 
      // buttonYes
      // 
      resourceManager.ApplyResources(this.buttonYes, "buttonYes");
      this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
      this.buttonYes.Name = "buttonYes";
      this.buttonYes.UseVisualStyleBackColor = true;
      // 
      // buttonNo
      // 
      resourceManager.ApplyResources(this.buttonNo, "buttonNo");
      this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
      this.buttonNo.Name = "buttonNo";
      this.buttonNo.UseVisualStyleBackColor = true;
      // 
      // columnHeaderHostName
      // 
      resourceManager.ApplyResources(this.columnHeaderHostName, "columnHeaderHostName");
      // 
      // AddDevicesConfirmationDialog
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      resourceManager.ApplyResources(this, "$this");
      this.Controls.Add(this.labelDescription);
      this.Controls.Add(this.listViewDetails);
      this.Controls.Add(this.buttonYes);
      this.Controls.Add(this.buttonNo);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AddDevicesConfirmationDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
