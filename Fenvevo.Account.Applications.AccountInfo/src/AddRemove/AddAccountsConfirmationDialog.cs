/*
 * Shows a modal Yes/No dialog that lists account IDs and names for the user to confirm adding. Its
 * heading names a device by its display name and IP address when a device id is given, and uses a
 * generic message otherwise. The caller reads the result from ShowDialog, because the Yes and No
 * buttons carry those DialogResult values.
 */
namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Data.DeviceInfoData;

    public class AddAccountsConfirmationDialog : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddAccountsConfirmationDialog" /> class.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <param name="accounts">The accounts.</param>
        public AddAccountsConfirmationDialog(string deviceId, List<AccountContent> accounts)
        {
            // Must run first, because labelDescription and listViewDetails are created there.
            this.InitializeComponent();

            if (deviceId != null)
            {
                string displayName = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "DISPLAY_NAME") as string;
                displayName = displayName == null ? deviceId : displayName;
                displayName += " (" + ((DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS") as string) ?? deviceId) + ")";

                // The localized text is a format string, and displayName fills its first slot.
                this.labelDescription.Text = string.Format(LocalizeManager.GetLocalized("add_accounts_confirmation"), displayName);
            }
            else
            {
                // A null deviceId means accounts are being added to the list itself rather than to
                // a device.
                this.labelDescription.Text = LocalizeManager.GetLocalized("add_accounts_to_the_list_confirmation");
            }

            // Each account becomes one row with the ID first and the name second, matching the
            // order of columnHeaderAccID and columnHeaderAccName.
            foreach (AccountContent content in accounts)
            {
                List<string> valueItem = new List<string>();
                valueItem.Add(content.AccountId);
                valueItem.Add(content.AccountName);

                ListViewItem itemToadd = new ListViewItem(valueItem.ToArray());
                this.listViewDetails.Items.Add(itemToadd);
            }

            //// Adjusting columns width to Listview width
            this.listViewDetails.Columns[0].Width = this.listViewDetails.Width / 2 - 2;
            // Both columns take half the list width minus 2, so a 400-pixel list gives two
            // 198-pixel columns. The width used is the one set from resources in
            // InitializeComponent.
            this.listViewDetails.Columns[1].Width = (this.listViewDetails.Width / 2) - 2;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddAccountsConfirmationDialog));
            this.buttonNo = new System.Windows.Forms.Button();
            this.buttonYes = new System.Windows.Forms.Button();
            this.listViewDetails = new System.Windows.Forms.ListView();
            this.columnHeaderAccID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAccName = new System.Windows.Forms.ColumnHeader();
            this.labelDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonNo
            // 
            resources.ApplyResources(this.buttonNo, "buttonNo");
            this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.UseVisualStyleBackColor = true;
            // 
            // buttonYes
            // 
            resources.ApplyResources(this.buttonYes, "buttonYes");
            this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.UseVisualStyleBackColor = true;
            // 
            // listViewDetails
            // 
            resources.ApplyResources(this.listViewDetails, "listViewDetails");
            this.listViewDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAccID,
            this.columnHeaderAccName});
            this.listViewDetails.FullRowSelect = true;
            this.listViewDetails.Name = "listViewDetails";
            this.listViewDetails.UseCompatibleStateImageBehavior = false;
            this.listViewDetails.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderAccID
            // 
            resources.ApplyResources(this.columnHeaderAccID, "columnHeaderAccID");
            // 
            // columnHeaderAccName
            // 
            resources.ApplyResources(this.columnHeaderAccName, "columnHeaderAccName");
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.Name = "labelDescription";
            // 
            // AddAccountsConfirmationDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.listViewDetails);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.buttonNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddAccountsConfirmationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Clicking this button or buttonYes ends ShowDialog with No or Yes, because
        /// InitializeComponent sets their DialogResult.
        /// </summary>
        private Button buttonNo;
        private Button buttonYes;
        private ListView listViewDetails;
        private ColumnHeader columnHeaderAccID;
        private ColumnHeader columnHeaderAccName;
        private Label labelDescription;
    }
}
