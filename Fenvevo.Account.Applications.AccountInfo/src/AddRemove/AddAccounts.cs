/*
 * Shows a checkbox list of accounts that can be added to one device, or to a multiset selection
 * when built from the second constructor with prepared tables. When the form is shown, ShowData
 * fills the list and records each row's starting checked state, and the AccountContent objects in
 * accountContentL carry the checked state through filtering and bulk selection. On OK, btOK_Click
 * keeps only the rows whose state changed, checks names on SF-generation models and checks the
 * account limit, then asks for confirmation. Only after that does it replace AccountContentL with
 * the accepted rows for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
  /// <summary>
  /// Form that shows possible accounts to add to device
  /// </summary>
  public partial class AddAccounts : Form
  {
    private static log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

    #region Fields

    /// <summary>
    /// Stays null when the multiset constructor is used, which leaves Controller null and makes the
    /// confirmation text fall back to null-based lookups.
    /// </summary>
    private readonly string                          deviceId                = null;
    private          DataTable                       accountsTable           = null;
    private          DataTable                       allAccounts             = null;
    private          IAccountController              controller              = null;
		/// <summary>
		/// Holds every row loaded by ShowData, including rows hidden by the search filter, so
		/// checked state survives the list being rebuilt; btOK_Click replaces it with only the
		/// accepted rows.
		/// </summary>
		private          List<AccountContent>            accountContentL         = new List<AccountContent>();
    /// <summary>
    /// While false, checkbox events do not touch the AccountContent behind a row, so building or
    /// rebuilding the list cannot mark rows as changed.
    /// </summary>
    private          bool                            isLoaded                = false;
    /// <summary>
    /// Set only during SelectItems so SelectedAccountsCount reports 0 while every visible checkbox
    /// is being flipped.
    /// </summary>
    private          bool                            isBeingModified         = false;
    private          bool                            isSF                    = false;
    private          bool                            multiSetStyle           = false;
    /// <summary>
    /// Stays 0 when no model is found, and then any selection counts as over the limit: 0 existing
    /// + 1 selected &gt; 0.
    /// </summary>
    private          int                             maxAccounts             = 0;
    /// <summary>
    /// Maps account ID to its checked state when loaded; a duplicate ID keeps the state of the last
    /// row shown.
    /// </summary>
    private readonly Dictionary<string, bool>        initialStates           = new Dictionary<string, bool>();
    /// <summary>
    /// Starts Descending on ACCOUNT_ID so the sort triggered at the end of AddAccounts_Shown flips
    /// it to Ascending.
    /// </summary>
    private          SortOrder                       order                   = SortOrder.Descending;
    private          string                          previousColumnName      = "ACCOUNT_ID";

    #endregion

    #region Constructors

    /// <summary>
    /// Creates instances
    /// </summary>
    /// <param name="deviceId">Device ID</param>
    /// <param name="displayName">Display Name</param>
    public AddAccounts(string deviceId, string displayName)
    {
      InitializeComponent();
      
			// Checked after InitializeComponent, so the controls already exist when a null or
			// empty ID is rejected.
			if (string.IsNullOrEmpty(deviceId))
        throw new ArgumentNullException("deviceId can't be null or empty");
      this.deviceId = deviceId;

      lVAddRemAccounts.ItemChecked += new ItemCheckedEventHandler(lVAddRemAccounts_ItemChecked);

      // The IP is null when the stored property is missing or not a string, and the header then
      // shows an empty slot.
      string ipAddress = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS") as string;
      this.lblHeader.Text = string.Format(LocalizeManager.GetLocalized(lblHeader.Text), displayName, ipAddress);
      tSBApplyFilter.Enabled = tSTBSearch.Text.Length > 0;

      try
      {
        // Any failure in the model lookup is only logged, leaving maxAccounts at 0 and isSF false.
        string strModel = DeviceInfoMemoryDB.GetCorrectModelName(DeviceId);

        AccountModel model = AccountController.GetDeviceModel(strModel);
        if (model != null)
        {
          this.maxAccounts = model.MaxAccount;
          this.isSF = model.DeviceGeneration == AccountModel.DeviceGenerations.SF;
        }
      }
      catch (Exception excep)
      {
        logger.Debug("AddAccounts.AddAccounts", excep);
      }
    }

    #endregion

    #region Constructors for multiset

    /// <summary>
    /// Creates instances
    /// </summary>
    /// <param name="allAccounts">Datatable of all accounts</param>
    public AddAccounts(bool multiSetStyle, DataTable accountsTable, DataTable allAccounts, AccountModel model)
    {
      InitializeComponent();

      // In multiset mode the form shows no icon and no taskbar button.
      this.ShowIcon = !multiSetStyle;
      this.ShowInTaskbar = !multiSetStyle;

      this.multiSetStyle = multiSetStyle;

      this.accountsTable = accountsTable;
      this.allAccounts = allAccounts;

      if (model != null)
      {
        this.maxAccounts = model.MaxAccount;
        this.isSF = model.DeviceGeneration == AccountModel.DeviceGenerations.SF;
        
      }
      // The multiset constructor never sets deviceId, so later lookups keyed on it receive null.
      lVAddRemAccounts.ItemChecked += new ItemCheckedEventHandler(lVAddRemAccounts_ItemChecked);

      lblHeader.Text = LocalizeManager.GetLocalized("select_accounts_add");
      tSBApplyFilter.Enabled = tSTBSearch.Text.Length > 0;
    }

    #endregion

    #region Methods

    #region Event hadlers

    /// <summary>
    /// Runs for every checkbox change, including those raised while loading or bulk-selecting. It
    /// copies the state into the row's AccountContent only after loading, and always refreshes the
    /// counters.
    /// </summary>
    private void lVAddRemAccounts_ItemChecked(object sender,
      ItemCheckedEventArgs e)
    {
      ListViewItem item = e.Item;

      if (item != null)
		{
			if (isLoaded)
			{
				if (item.Tag is AccountContent)
				{
					AccountContent content = (AccountContent)item.Tag;

					content.IsChecked = item.Checked;
					content.IsChanged = true;
				}
			}
		}

      UpdateControls();
    }

    /// <summary>
    /// Returns whether the accounts already on the device plus the selected ones exceed
    /// maxAccounts. The overflow is written to exceededAccountsMumber: with 8 existing, 3 selected
    /// and a limit of 10, it is set to 1 and the method returns true.
    /// </summary>
    private bool IsAlreadySelectedMaxAccounts(ref int exceededAccountsMumber, List<AccountContent> selectedAccounts)
    {
      int accountsCount = 0;

      Cursor.Current = Cursors.WaitCursor;

      // Multiset mode counts the rows of the supplied table; otherwise the controller is asked, or
      // the device's counter rows are counted minus one when no controller exists.
      if (multiSetStyle == true)
      {
        accountsCount = accountsTable.Rows.Count;
      } 
      else
      {
        try
        {
          if (Controller != null)
          {
            accountsCount = Controller.GetAccountCount();
          }
          else
          {
            string filter = "DEVICE_ID='" + EscapeFilterValue(DeviceId) + "'";
            DataRow[] rows = AccountInfoMemoryDB.GetDeviceCounters(DeviceId).Select(filter);
            accountsCount = rows.Length - 1;
          }
        }
        catch (Exception exception)
        {
          // A failed count is only logged and leaves accountsCount at 0, so only the selection is
          // compared with the limit.
          logger.Debug("AddAccounts.UpdateControls", exception);
        }
      }

      Cursor.Current = Cursors.Default;

      exceededAccountsMumber = accountsCount + selectedAccounts.Count - maxAccounts;

      return accountsCount + selectedAccounts.Count > maxAccounts;
    }

    #endregion

    /// <summary>
    /// Recomputes buttons and the "selected of total" label from the visible list. The search box
    /// stays enabled while it holds text, so a filter that hides every row can still be cleared.
    /// </summary>
    private void UpdateControls()
    {
      btDeselectAll.Enabled = SelectedAccountsCount > 0;
      btSelectAll.Enabled = !(SelectedAccountsCount == AccountsCount);

      lblCount.Text = string.Format(LocalizeManager.GetLocalized("sb_msg_count_selected"),
        SelectedAccountsCount.ToString("N0", System.Threading.Thread.CurrentThread.CurrentUICulture),
        AccountsCount.ToString("N0", System.Threading.Thread.CurrentThread.CurrentUICulture));

      btOK.Enabled = SelectedAccountsCount > 0;

      tSTBSearch.Enabled = !string.IsNullOrEmpty(tSTBSearch.Text) || AccountsCount != 0;
    }

    /// <summary>
    /// Doubles single quotes so a value can sit inside a quoted DataTable.Select filter, for
    /// example O'Neil becomes O''Neil.
    /// </summary>
    private static string EscapeFilterValue(string value)
    {
      return value == null ? string.Empty : value.Replace("'", "''");
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets a read-only value that shows the count of selected accounts in window
    /// </summary>
    internal int SelectedAccountsCount
    {
      // Counts only checked rows that are currently visible, and reports 0 before loading ends or
      // during a bulk select.
      get { return isLoaded && !this.isBeingModified ? lVAddRemAccounts.CheckedItems.Count : 0; }
    }

    /// <summary>
    /// Gets a read-only value that shows the count of accounts in window
    /// </summary>
    internal int AccountsCount
    {
      // Counts visible rows only, so it shrinks when the search filter hides rows.
      get { return lVAddRemAccounts.Items.Count; }
    }

    /// <summary>
    /// Gets the device ID
    /// </summary>
    public string DeviceId
    {
      get { return deviceId; }
    }

    /// <summary>
    /// Created lazily on first use; if creation fails it stays null and creation is tried again on
    /// the next access.
    /// </summary>
    private IAccountController Controller
    {
      get
      {
        if (controller == null)
          CreateController();

        return controller;
      }
      set
      {
        controller = value;
      }
    }

    private void CreateController()
    {
      try
      {
        // With no device ID, no controller is created and the property returns null.
        if (deviceId == null)
          return;

        controller = UIController.GetController(DeviceId);
      }
      catch (AccountControllerException ex)
      {
        logger.Debug("AddAccounts.CreateController", ex);
      }
      catch (Exception exception)
      {
        logger.Debug("AddAccounts.CreateController", exception);
      }
    }

    /// <summary>
    /// Gets or set the accounts to be added
    /// </summary>
    public List<AccountContent> AccountContentL
    {
      get { return accountContentL; }
      set { accountContentL = value; }
    }

    #endregion

    #region Events

    #region button Click

    private void btSelectAll_Click(object sender, EventArgs e)
    {
      SelectItems(true);
    }

    /// <summary>
    /// Affects only the rows currently shown. Each assignment raises ItemChecked, which updates the
    /// row's AccountContent because isLoaded is true.
    /// </summary>
    private void SelectItems(bool check)
    {
      Cursor.Current = Cursors.WaitCursor;

      this.isBeingModified = true;
      foreach (ListViewItem item in lVAddRemAccounts.Items)
      {
        item.Checked = check;
      }
      this.isBeingModified = false;

      UpdateControls();
      Cursor.Current = Cursors.Default;
    }

    private void btDeselectAll_Click(object sender, EventArgs e)
    {
      SelectItems(false);
    }

    private void btOK_Click(object sender, EventArgs e)
    {
      // Keeps only rows whose checked state differs from when they were loaded; see SearchChanged.
      List<AccountContent> changedItems = accountContentL.FindAll(SearchChanged);

      if (isSF == true)
      {

        List<AccountContent> removeItems = new List<AccountContent>();
        // Walks backward so RemoveAt does not shift the rows still to be visited.
        for (int i = changedItems.Count - 1; i >= 0; i--)
        {
          SubnameCheker subNameChecker = new SubnameCheker();
          B1Cheker name1Cheker = new B1Cheker(32, true);

          if ((name1Cheker.CheckValue(changedItems[i].AccountName) == false) ||
              (subNameChecker.CheckValue(changedItems[i].AccountSubName) == false))
          {
            removeItems.Add(changedItems[i]);
            changedItems.RemoveAt(i);
          }
        }

        if (removeItems.Count > 0)
        {
          string invalidMessage = LocalizeManager.GetLocalized("cannotAddAccountCharactersType");

          foreach (AccountContent content in removeItems)
          {
            invalidMessage += Environment.NewLine;
            invalidMessage += LocaleChecker.IsSubnameAvailable ? 
              string.Format(LocalizeManager.GetLocalized("accountInfoJapanese"), content.AccountId, content.AccountName, content.AccountSubName)
              : string.Format(LocalizeManager.GetLocalized("accountInfo"), content.AccountId, content.AccountName);
          }

          // Lists each rejected account. The icon is Error when nothing valid remains, and the
          // method then stops; otherwise it shows Warning and goes on with the valid rows.
          MessageBox.Show(invalidMessage, this.Text, MessageBoxButtons.OK, changedItems.Count == 0 ? MessageBoxIcon.Error : MessageBoxIcon.Warning);

          if (changedItems.Count == 0)
            return;
        }
      }

      int exceededAccounts = 0;
      // The limit message is shown only when the limit is exceeded, because of the short-circuit
      // &&, and the method returns once that box yields OK.
      if ((IsAlreadySelectedMaxAccounts(ref exceededAccounts, changedItems)) &&
           (MessageBox.Show(string.Format(LocalizeManager.GetLocalized("exceeded_max_accounts_number"),
                                          exceededAccounts),
                            this.Text,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation) == DialogResult.OK))
        return;

      AddAccountsConfirmationDialog dialog;
      DialogResult result;
      string displayName;
      string message;

      // A single account gets a yes/no box naming the device and its IP, each falling back to the
      // device ID; several accounts get the dedicated confirmation dialog.
      if (changedItems.Count == 1)
      {      
        displayName = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "DISPLAY_NAME") as string ??
          deviceId;

        displayName += " (" + (DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS") as string ??
          deviceId) + ")";

        message = multiSetStyle ?
          string.Format(LocalizeManager.GetLocalized("add_specific_account_to_the_list_confirmation"), displayName, changedItems[0].AccountId, changedItems[0].AccountName)
          : string.Format(LocalizeManager.GetLocalized("add_specific_account_confirmation"), displayName, changedItems[0].AccountId, changedItems[0].AccountName);

        result = MessageBox.Show(this, message, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        
      } else {
        dialog = new AddAccountsConfirmationDialog(deviceId, changedItems);
        result = dialog.ShowDialog(this);
      }

      if (result != DialogResult.Yes)
        return;

      // Replaces the full list with the accepted rows before closing, so callers reading
      // AccountContentL after OK see only these.
      this.accountContentL = changedItems;

      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// A row with a recorded initial state counts as changed when its current state differs. For
    /// example, loaded unchecked and now checked is included, while checked and then unchecked
    /// again is not. A row without a recorded state counts only if it was changed and is checked.
    /// </summary>
    private bool SearchChanged(AccountContent obj)
    {
      bool isThere = false;

      if (obj != null)
      {
        isThere = obj.IsChanged && obj.IsChecked;

        if (initialStates.ContainsKey(obj.AccountId))
          isThere = initialStates[obj.AccountId] != obj.IsChecked;
      }

      return isThere;
    }

    #endregion

    #region form Shown

    private void AddAccounts_Shown(object sender, EventArgs e)
    {
      WindowManager.SetFormIcon(this);

      Cursor.Current = Cursors.WaitCursor;

      // Suspends drawing and clears isLoaded so filling the list neither redraws per row nor marks
      // rows as changed.
      this.initialStates.Clear();

      lVAddRemAccounts.BeginUpdate();
      isLoaded = false;

      if (!multiSetStyle)
      {
        //Show the items for select to add accounts
        try
        {
          DataTable currentAccounts = AccountInfoMemoryDB.GetDeviceCounters(this.DeviceId);
          DataTable accountsNotAssigned = AccountInfoMemoryDB.GetAccountThatNotBelongToDevice(this.DeviceId);

          // On SF models an account is skipped when its name, or its subname where the locale
          // shows subnames, is already used on the device.
          foreach (DataRow row in accountsNotAssigned.Rows)
          {
            if (isSF)
            {
              if (currentAccounts.Select("ACCOUNT_NAME='" + EscapeFilterValue(Convert.ToString(row["ACCOUNT_NAME"])) + "'").Length > 0)
              {
                continue;
              }

              if (LocaleChecker.IsSubnameAvailable && currentAccounts.Select("ACCOUNT_SUBNAME='" + EscapeFilterValue(Convert.ToString(row["ACCOUNT_SUBNAME"])) + "'").Length > 0)
              {
                continue;
              }

            }
            ShowData(row, false);
          }
        }
        catch (Exception exception)
        {
          if (logger.IsDebugEnabled)
            logger.Debug("AddAccounts.AddAccounts_Shown()", exception);
        }
      }
      else
      {
        //Show the items for select to add accounts for multiset in managed device
        List<string> currentAccounts = new List<string>();
        List<string> currentAccountsName = new List<string>();
        foreach (DataRow row in accountsTable.Rows)
        {
          currentAccounts.Add(row["ACCOUNT_ID"].ToString().Trim());
          currentAccountsName.Add(row["ACCOUNT_NAME"].ToString().Trim());
        }

        List<DataRow> remainingRows = new List<DataRow>();
        foreach (DataRow newRow in allAccounts.Rows)
        {
          // Show only unique accounts
          string newAccount = newRow["ACCOUNT_ID"].ToString().Trim();
          string accountName = newRow["ACCOUNT_NAME"].ToString().Trim();
          // Skips IDs already on the target, SF names already on the target, and IDs that
          // int.Parse rejects, including numbers outside the int range.
          if (currentAccounts.Contains(newAccount))
            continue;

          if (isSF && currentAccountsName.Contains(accountName))
          {
            continue;
          }

          try
          {
            int dummyNumber = int.Parse(newAccount);
          }
          catch //Found the not numeric accountId
          {
            continue;
          }
          accountName = newRow["ACCOUNT_NAME"].ToString().Trim();

          // A nameless row is held back, once per ID, in case a named row with the same ID
          // follows. For example, (5,"") then (5,"Sales") shows only Sales, while a lone (6,"") is
          // shown after the loop.
          if (accountName == string.Empty)
          {
            bool isFound = false;

            foreach (DataRow remain in remainingRows)
            {
              DataRow rowToAdd = remain;

              if (rowToAdd["ACCOUNT_ID"].ToString().Trim() == newAccount)
              {
                isFound = true;
                break;
              }
            }

            if (!isFound)
              remainingRows.Add(newRow);
          }
          else
          {
            // Recording the ID makes any later row with the same ID be skipped as already present.
            currentAccounts.Add(newAccount);
            ShowData(newRow, false);

            foreach (DataRow remain in remainingRows)
            {
              DataRow rowToAdd = remain;

              if (rowToAdd["ACCOUNT_ID"].ToString().Trim() == newAccount)
              {
                remainingRows.Remove(rowToAdd);
                break;
              }
            }
          }
        }

        foreach (DataRow remain in remainingRows)
        {
          DataRow rowToAdd = remain;
          ShowData(rowToAdd, false);
        }
      }

      // Loading ends before drawing resumes and the counters refresh, so later checkbox events
      // update the rows.
      isLoaded = true;
      lVAddRemAccounts.EndUpdate();
      UpdateControls();

      // Found by the column Name set in the designer, this sorts the list by account ID through
      // the same path as a header click.
      int ind = lVAddRemAccounts.Columns.IndexOfKey("ACCOUNT_ID");
      lVAddRemAccounts_ColumnClick(this.lVAddRemAccounts, new ColumnClickEventArgs(ind));

      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Adds one row whose first column is the checkbox, followed by ID and name. The subname is
    /// kept only on the AccountContent, and isSameDevice sets both the checkbox and the initial
    /// state.
    /// </summary>
    private void ShowData(DataRow row, bool isSameDevice)
    {
      if (row != null)
      {
        string accountId = row["ACCOUNT_ID"].ToString().Trim();
        AccountContent content = new AccountContent();
        ListViewItem item = new ListViewItem();

        item.Checked = content.IsChecked = isSameDevice;
        item.SubItems.AddRange(new string[]
            { 
              content.AccountId = accountId,
              content.AccountName = string.Format("{0}", row["ACCOUNT_NAME"])
            });
	      content.AccountSubName = string.Format("{0}", row["ACCOUNT_SUBNAME"]);

        item.Tag = content;

        lVAddRemAccounts.Items.Add(item);
	      accountContentL.Add(content);

        this.initialStates[accountId] = item.Checked;
      }
    }

    private void btCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }

    #endregion

    /// <summary>
    /// Clearing the text raises TextChanged, which rebuilds the list with every row.
    /// </summary>
    private void tSBApplyFilter_Click(object sender, EventArgs e)
    {
      tSTBSearch.Text = string.Empty;
    }

    private void ApplyFilter()
    {
      // Matches a case-insensitive substring against ID, name and subname; empty text matches
      // every row.
      string txt = string.Format("{0}", tSTBSearch.Text).ToLower();

      // Rebuilds the rows from accountContentL so hidden rows keep their checked state, with
      // isLoaded cleared so the re-added checkboxes do not mark rows as changed.
      lVAddRemAccounts.Items.Clear();

      ListViewItem item = null;

      isLoaded = false;
      foreach (AccountContent content in AccountContentL)
      {
        content.IsVisisble = content.AccountId.ToLower().Contains(txt) || content.AccountName.ToLower().Contains(txt) || content.AccountSubName.ToLower().Contains(txt);

        if (content.IsVisisble)
        {
          item = new ListViewItem();
          item.Checked = content.IsChecked;
          item.SubItems.AddRange(new string[]
              { 
                content.AccountId,
                content.AccountName
              });
          item.Tag = content;
          lVAddRemAccounts.Items.Add(item);
        }
      }
      isLoaded = true;
      UpdateControls();
    }

    private void tSTBSearch_KeyPress(object sender, KeyPressEventArgs e)
    {
    }

    private void tSTBSearch_TextChanged(object sender, EventArgs e)
    {
      tSBApplyFilter.Enabled = tSTBSearch.Text.Length > 0;
      ApplyFilter();
    }

    private void AddAccounts_HelpRequested(object sender, HelpEventArgs hlpevent)
    {

    }

    /// <summary>
    /// Keeps the checkbox column at its current width by cancelling any resize of column 0.
    /// </summary>
    private void lVAddRemAccounts_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
    {
      if (e.ColumnIndex == 0)
      {
        e.Cancel = true;
        e.NewWidth = lVAddRemAccounts.Columns[e.ColumnIndex].Width;
      }
    }

    private void lVAddRemAccounts_MouseClick(object sender, MouseEventArgs e)
    {
      ListViewItem item = lVAddRemAccounts.GetItemAt(e.X, e.Y);
      if (item != null)
      {
        // A left click with exactly Shift or exactly Control held toggles the clicked row's
        // checkbox.
        if ((e.Button == MouseButtons.Left) &&
          ((ModifierKeys == Keys.Shift) || (ModifierKeys == Keys.Control)))
          item.Checked = (!item.Checked);
      }
    }



    /// <summary>
    /// Only the ID and name columns sort. Clicking the same column again flips the order, and a
    /// different column starts ascending; a new comparer is assigned each time so the list
    /// re-sorts.
    /// </summary>
    private void lVAddRemAccounts_ColumnClick(object sender, ColumnClickEventArgs e)
    {

      ColumnHeader column = lVAddRemAccounts.Columns[e.Column];

      if (column.Name == "ACCOUNT_ID" || column.Name == "ACCOUNT_NAME")
      {

        if (column.Name == previousColumnName)
          order = order == SortOrder.Descending ? SortOrder.Ascending : SortOrder.Descending;
        else
        {
          this.order = SortOrder.Ascending;
          previousColumnName = column.Name;
        }
        ListViewExtensions.SetSortIcon(sender as ListView, e.Column, order);
        lVAddRemAccounts.ListViewItemSorter = new AccountItemComparer(column, order);
      }
    }
		#endregion
	}
}
