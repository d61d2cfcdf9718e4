/*
 * Collects a new account's ID, name and subname and checks them before the dialog closes with OK.
 * One constructor takes a set of devices keyed by id, and the other takes one model with its
 * existing accounts table. Both register value checkers on the text boxes in valCheckers. The name
 * and subname rules get stricter when a device of the SF generation is involved, and the subname
 * controls are hidden when LocaleChecker reports that subnames are unavailable. With a single
 * device, the device list is hidden and the form and fields move up by its height. On OK, every
 * checker runs, and only if all of them pass are the values copied into AccountContent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
  public class NewAccount : Form
  {
    /// <summary>
    /// Keyed by device id and set once in the constructor; Devices exposes the same dictionary.
    /// </summary>
    readonly Dictionary<string, AccountModel> devices;

    /// <summary>
    /// Every checker in this list runs on OK, in the order it was added.
    /// </summary>
    List<TextBoxValueChecker> valCheckers = new List<TextBoxValueChecker>();

    #region Properties
    public Dictionary<string, AccountModel> Devices
    {
      get { return devices; }
    }

    AccountContent accCont;
    public AccountContent AccountContent
    {
      get { return accCont; }
      set { accCont = value; }
    }
    #endregion

    #region Constructor

    public NewAccount(Dictionary<string, AccountModel> devices)
    {
      InitializeComponent();

      this.devices = devices;

      List<string> modelnames = new List<string>();
      // This list holds the dictionary keys, which are device ids, and those ids are what the
      // checkers and the device list receive.
      foreach (String deviceid in devices.Keys) modelnames.Add(deviceid);

      bool isSF = false;
      // One device of the SF generation is enough to set isSF, so the loop stops at the first
      // match, and the scan order does not change the result.
      for (int i = modelnames.Count - 1; i >= 0; i--)
      {
        if (devices.ContainsKey(modelnames[i]) && devices[modelnames[i]].DeviceGeneration == AccountModel.DeviceGenerations.SF)
        {
          isSF = true;
          break;
        }
      }

      // This runs before the ID and name checkers are created, so any subname checkers come first
      // in valCheckers.
      CheckSubnameEnable(isSF, modelnames);

      String modelList = "";
      foreach (string deviceId in devices.Keys)
      {
        String modelName = AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME");
        String ipAddress = AccountInfo.Instance.GetPropertyById(deviceId, "IP_ADDRESS");
        modelList += modelName + " (" + ipAddress + "), ";
      }
      // This removes the trailing ", " after the last "model (ip)" entry. At least one device is
      // needed, because an empty string cannot lose two characters.
      modelList = modelList.Substring(0, modelList.Length - 2);

      this.AccountContent = new AccountContent();


      // Only the single-device header uses the model list; the multi-device header gets an empty
      // argument, and the devices are shown in the list view instead.
      if (devices.Count == 1)
      {
        lblHeader.Text = String.Format(
          LocalizeManager.GetLocalized("lblHeader_text_single"), modelList);
      }
      else
      {
        lblHeader.Text = String.Format(
          LocalizeManager.GetLocalized("lblHeader_text_multi"), String.Empty);
      }

      TextBoxValueCharSetChecker accIdChecker
        = new AccountIdTextBoxValueChecker(modelnames);
      accIdChecker.RegisterTextBox(tbAccID);
      valCheckers.Add(accIdChecker);

      TextBoxValueChecker accNameEmptyStringChecker
        = new EmptyStringEditBoxChecker();
      accNameEmptyStringChecker.RegisterTextBox(tbAccName);
      valCheckers.Add(accNameEmptyStringChecker);

      // The extra name checkers run only when some device is of the SF generation, and they sit on
      // the same text box after the empty-string check.
      if (isSF)
      {
        // when SF exisit
        B1Cheker b1Checker = new B1Cheker(32, true, null);
        b1Checker.RegisterTextBox(tbAccName);
        valCheckers.Add(b1Checker);

        TextBoxValueChecker accNameChecker
          = new AccountNameTextBoxValueChecker(modelnames);
        accNameChecker.RegisterTextBox(tbAccName);
        valCheckers.Add(accNameChecker);
      }

      // With one device the list would be redundant. The form loses the list's height, and
      // ShrinkHeight moves the labels and text boxes up by the same amount; for example, a
      // 100-pixel list moves each field's Top up by 100.
      if (modelnames.Count == 1)
      {
        listViewDevices.Visible = false;

        Height -= listViewDevices.Height;
        ShrinkHeight(listViewDevices.Height);
      }
      else
      {
        columnHeaderDisplayName.Width = listViewDevices.Width / 3 - 2;
        columnHeaderIpAddress.Width = listViewDevices.Width / 3 - 2;
        columnHeaderHostName.Width = listViewDevices.Width / 3 - 1; // -1 for border

        foreach (string deviceId in modelnames)
        {
          // The "as string" cast gives null for DBNull or other non-string values, which leaves
          // that cell blank.
          string displayName = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "DISPLAY_NAME") as string;
          string ipAddress = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS") as string;
          string hostName = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "HOST_NAME") as string;
          ListViewItem item = new ListViewItem(new string[] { displayName, ipAddress, hostName });
          listViewDevices.Items.Add(item);
        }
      }
    }

    /// <summary>
    /// Only the three labels and three text boxes move; the header, buttons and list keep their
    /// positions.
    /// </summary>
    private void ShrinkHeight(int difference)
    {
      lblAccID.Top -= difference;
      lblAccName.Top -= difference;
      lblAccSubName.Top -= difference;
      tbAccID.Top -= difference;
      tbAccName.Top -= difference;
      tbAccSubName.Top -= difference;
    }

    /// <summary>
    /// This path always hides the device list, and its checkers compare against the given accounts
    /// table rather than device ids.
    /// </summary>
    public NewAccount(AccountModel model, DataTable accountsTable)
    {
      InitializeComponent();

      lblHeader.Text = LocalizeManager.GetLocalized("add_new_account");

      CheckSubnameEnable(
        model.DeviceGeneration == AccountModel.DeviceGenerations.SF,
        accountsTable);

      TextBoxValueCharSetChecker accIdChecker = new AccountIdTextBoxValueChecker(accountsTable);
      accIdChecker.RegisterTextBox(tbAccID);
      valCheckers.Add(accIdChecker);

      TextBoxValueChecker accNameEmptyStringChecker = new EmptyStringEditBoxChecker();
      accNameEmptyStringChecker.RegisterTextBox(tbAccName);
      valCheckers.Add(accNameEmptyStringChecker);

      if (model.DeviceGeneration == AccountModel.DeviceGenerations.SF)
      {
        // only when SF
        B1Cheker b1Checker = new B1Cheker(32, true, null);
        b1Checker.RegisterTextBox(tbAccName);
        valCheckers.Add(b1Checker);

        TextBoxValueChecker accNameChecker = new AccountNameTextBoxValueChecker(accountsTable);
        accNameChecker.RegisterTextBox(tbAccName);
        valCheckers.Add(accNameChecker);
      }

      listViewDevices.Visible = false;

      Height -= listViewDevices.Height;
      ShrinkHeight(listViewDevices.Height);

      this.AccountContent = new AccountContent();
    }

    /// <summary>
    /// The value parameter is either a DataTable or a List of device ids, and the "as" casts below
    /// tell them apart. When subnames are unavailable, no subname checker is registered, so the
    /// hidden box can never block OK.
    /// </summary>
    protected void CheckSubnameEnable(Boolean isSF, Object value)
    {
      if (LocaleChecker.IsSubnameAvailable == false)
      {
        // Subname not available: hide its controls
        lblAccSubName.Enabled = tbAccSubName.Enabled = false;
        lblAccSubName.Visible = tbAccSubName.Visible = false;


        // The form shrinks by the gap between the two boxes' bottoms; for example, a name box
        // bottom of 120 and a subname box bottom of 150 remove 30 pixels.
        Height -= tbAccSubName.Bottom - tbAccName.Bottom;
      }
      else
      {
        TextBoxValueChecker accSubNameEmptyStringChecker = new EmptyStringEditBoxChecker();
        accSubNameEmptyStringChecker.RegisterTextBox(tbAccSubName);
        valCheckers.Add(accSubNameEmptyStringChecker);

        if (isSF == true)
        {
          // when SF exist
          DataTable accountsTable = value as DataTable;
          List<string> modelnames = value as List<string>;
          TextBoxValueChecker accSubChecker;
          // A DataTable selects the table-based checker, and anything else goes to the list
          // overload, which receives null if value is neither type.
          if (accountsTable != null)
            accSubChecker = new AccountSubNameTextBoxValueChecker(accountsTable);
          else
            accSubChecker = new AccountSubNameTextBoxValueChecker(modelnames);
          accSubChecker.RegisterTextBox(tbAccSubName);
          valCheckers.Add(accSubChecker);
        }

        SubnameCheker subnameChecker = new SubnameCheker();
        subnameChecker.RegisterTextBox(tbAccSubName);
        valCheckers.Add(subnameChecker);
      }
    }
    #endregion

    #region Events

    private void btOK_Click(object sender, System.EventArgs e)
    {
      // The trimmed text is written back into the boxes, so the checkers test the same values that
      // get stored.
      tbAccID.Text = tbAccID.Text.Trim();
      tbAccName.Text = tbAccName.Text.Trim();
      tbAccSubName.Text = tbAccSubName.Text.Trim();

      Boolean isAllValueCorrectInSetDeviceVariable = true;
      // The loop does not stop at the first failure, so every checker gets to run.
      foreach (TextBoxValueChecker checker in valCheckers)
        if (checker.CheckAllAndAlarm(false) == false)
          isAllValueCorrectInSetDeviceVariable = false;
      // When any checker fails, DialogResult stays unset and the dialog remains open for
      // correction.
      if (!isAllValueCorrectInSetDeviceVariable) return;

      this.AccountContent.IsChecked = this.AccountContent.IsChanged = this.AccountContent.IsVisisble = true;
      this.AccountContent.AccountId = tbAccID.Text.Trim();
      this.AccountContent.AccountName = tbAccName.Text.Trim();
      this.AccountContent.AccountSubName = tbAccSubName.Text.Trim();

      // Setting DialogResult on a modal form closes it and returns OK to the caller.
      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// The designer also gives this button DialogResult.Cancel and makes it the CancelButton, so
    /// Esc closes the form the same way.
    /// </summary>
    private void btCancel_Click(object sender, System.EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }

    private void NewAccount_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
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

    private void InitializeComponent()
    {
      ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(NewAccount));
      this.lblAccID = new System.Windows.Forms.Label();
      this.lblAccName = new System.Windows.Forms.Label();
      this.lblAccSubName = new System.Windows.Forms.Label();
      this.tbAccID = new System.Windows.Forms.TextBox();
      this.tbAccName = new System.Windows.Forms.TextBox();
      this.tbAccSubName = new System.Windows.Forms.TextBox();
      this.btOK = new System.Windows.Forms.Button();
      this.btCancel = new System.Windows.Forms.Button();
      this.lblHeader = new System.Windows.Forms.Label();
      this.listViewDevices = new System.Windows.Forms.ListView();
      this.columnHeaderDisplayName = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderIpAddress = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderHostName = new System.Windows.Forms.ColumnHeader();
      this.SuspendLayout();
      // 
      // lblAccID
      // 
      resourceManager.ApplyResources(this.lblAccID, "lblAccID");
      this.lblAccID.Name = "lblAccID";
      // 
      // lblAccName
      // 
      resourceManager.ApplyResources(this.lblAccName, "lblAccName");
      this.lblAccName.Name = "lblAccName";
      // 
      // lblAccSubName
      // 
      resourceManager.ApplyResources(this.lblAccSubName, "lblAccSubName");
      this.lblAccSubName.Name = "lblAccSubName";
      // 
      // tbAccID
      // 
      resourceManager.ApplyResources(this.tbAccID, "tbAccID");
      this.tbAccID.Name = "tbAccID";
      // 
      // tbAccName
      // 
      resourceManager.ApplyResources(this.tbAccName, "tbAccName");
      this.tbAccName.Name = "tbAccName";
      // 
      // tbAccSubName
      // 
      resourceManager.ApplyResources(this.tbAccSubName, "tbAccSubName");
      this.tbAccSubName.Name = "tbAccSubName";
      // 
      // btOK
      // 
      resourceManager.ApplyResources(this.btOK, "btOK");
      this.btOK.Name = "btOK";
      this.btOK.UseVisualStyleBackColor = true;
      this.btOK.Click += new System.EventHandler(this.btOK_Click);
      // 
      // btCancel
      // 
      resourceManager.ApplyResources(this.btCancel, "btCancel");
      this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btCancel.Name = "btCancel";
      this.btCancel.UseVisualStyleBackColor = true;
      this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
      // 
      // lblHeader
      // 
      resourceManager.ApplyResources(this.lblHeader, "lblHeader");
      this.lblHeader.Name = "lblHeader";
      // 
      // listViewDevices
      // 
      resourceManager.ApplyResources(this.listViewDevices, "listViewDevices");
      this.listViewDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDisplayName,
            this.columnHeaderIpAddress,
            this.columnHeaderHostName});
      this.listViewDevices.FullRowSelect = true;
      this.listViewDevices.Name = "listViewDevices";
      this.listViewDevices.UseCompatibleStateImageBehavior = false;
      this.listViewDevices.View = System.Windows.Forms.View.Details;
      // 
      // columnHeaderDisplayName
      // 
      resourceManager.ApplyResources(this.columnHeaderDisplayName, "columnHeaderDisplayName");
      // 
      // columnHeaderIpAddress
      // 
      resourceManager.ApplyResources(this.columnHeaderIpAddress, "columnHeaderIpAddress");
      // 
      // columnHeaderHostName
      // 
      resourceManager.ApplyResources(this.columnHeaderHostName, "columnHeaderHostName");
      // 
      // NewAccount
      // 
      this.AcceptButton = this.btOK;
      resourceManager.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.CancelButton = this.btCancel;
      this.Controls.Add(this.listViewDevices);
      this.Controls.Add(this.lblHeader);
      this.Controls.Add(this.btCancel);
      this.Controls.Add(this.btOK);
      this.Controls.Add(this.tbAccSubName);
      this.Controls.Add(this.tbAccName);
      this.Controls.Add(this.tbAccID);
      this.Controls.Add(this.lblAccSubName);
      this.Controls.Add(this.lblAccName);
      this.Controls.Add(this.lblAccID);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "NewAccount";
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.NewAccount_HelpRequested);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lblAccID;
    private System.Windows.Forms.Label lblAccName;
    private System.Windows.Forms.Label lblAccSubName;
    private System.Windows.Forms.TextBox tbAccID;
    private System.Windows.Forms.TextBox tbAccName;
    private System.Windows.Forms.TextBox tbAccSubName;
    private System.Windows.Forms.Button btOK;
    private System.Windows.Forms.Button btCancel;
    private System.Windows.Forms.Label lblHeader;
    private System.Windows.Forms.ListView listViewDevices;
    private System.Windows.Forms.ColumnHeader columnHeaderDisplayName;
    private System.Windows.Forms.ColumnHeader columnHeaderIpAddress;
    private ColumnHeader columnHeaderHostName;  private System.ComponentModel.IContainer components = null;
  }
}
