/*
 * Dialog that lets the user tick managed devices to add to one account. After the form is shown,
 * LoadData lists every managed device not yet linked to the account and keeps a DeviceContent per
 * row in DeviceContentL. That list is the master copy: the search box rebuilds the visible rows
 * from it, and check-box changes are written back to it. The isLoaded and isBeingModified flags
 * keep list rebuilds and bulk check changes from being taken as user edits or from showing partial
 * counts. On OK, DeviceContentL is cut down to the changed entries, optionally without IPDS
 * devices, and the dialog returns OK once the user confirms.
 */
namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Fenvevo.Account.Controllers.AccountController;
    using Fenvevo.Account.Controllers.AccountController.ModelHandling;
    using Fenvevo.Account.Data.AccountInfoData;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
    using Fenvevo.Device.Data.DeviceInfoData;
    using log4net;

    public class AddDevices : Form
    {
        /// <summary>
        /// Used only by LoadData to log a failed load.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// For checking information onbeing changed or not
        /// </summary>
        private List<DeviceContent> deviceContentL = new List<DeviceContent>();

        /// <summary>
        /// Account ID of selected item
        /// </summary>
        private readonly string accountId;

        /// <summary>
        /// LoadData skips an IPDS device whose counters already hold an account with this name.
        /// </summary>
        private readonly string accountName;

        /// <summary>
        /// Checked like accountName, but only when LocaleChecker.IsSubnameAvailable is true.
        /// </summary>
        private readonly string accountSubName;

        /// <summary>
        /// Loading Statement, for checking information onbeing loading or not
        /// </summary>
        private bool isLoaded = false;

        /// <summary>
        /// Activity Statement, for checking information onbeing updated or not
        /// </summary>
        private bool isBeingModified = false;

        /// <summary>
        /// IDs of devices already linked to the account, refilled by LoadData. SearchChanged
        /// compares each device's final check state against membership here.
        /// </summary>
        private List<string> deviceIdL = new List<string>();

        /// <summary>
        /// When false, btOK_Click takes IPDS-generation devices out of the selection and lists them
        /// in a message.
        /// </summary>
        private bool supportSF = true;

        /// <summary>
        /// For defining sortorder of listview while any selected ColumnHeader
        /// </summary>
        private SortOrder order = SortOrder.Descending;

        /// <summary>
        /// For checking previous column
        /// </summary>
        private string previousColumnName = "DISPLAY_NAME";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private TableLayoutPanel tLPAddRemoveDevices;
        private Panel pnlDeviceInfo;
        private Panel pnlHeader;
        private Label lblHeader;
        private Panel pnlControl;
        private ToolStrip tSDeviceInfo;
        private ToolStripTextBoxCtrlA tSTBSearch;
        private ToolStripButton tSBApplyFilter;
        /// <summary>
        /// Shows only the filtered subset of DeviceContentL. Each item's Tag is its DeviceContent,
        /// which is how check changes reach the master list.
        /// </summary>
        private ScrollableListView lVAddRemDevices;
        private ColumnHeader cHChecking;
        private ColumnHeader cHDisplayName;
        private ColumnHeader cHIPAddress;
        private ColumnHeader cHHostName;
        private Button btCancel;
        private Button btOK;
        private Button btDeselectAll;
        private Button btSelectAll;
        private Label lblCount;

        /// <summary>
        /// An empty or null accountId throws after the form's controls exist; the list is not
        /// filled here but in LoadData once the form is shown.
        /// </summary>
        public AddDevices(string accountId, string accountName, string accountSubName, bool supportSF)
        {
            this.InitializeComponent();

            if (string.IsNullOrEmpty(accountId))
            {
                throw new ArgumentNullException("account id can't be null or empty");
            }

            this.accountId = accountId;
            this.accountName = accountName;
            this.accountSubName = accountSubName;
            this.supportSF = supportSF;

            // Name values are mentioned as we want to sort the items based on column names at ColumnClick Event
            this.lVAddRemDevices.Columns[1].Name = "DISPLAY_NAME";
            // IP_ADDRESS is also the name that AccountItemComparer checks to use IP comparison.
            // Column 0, the check-box column, stays unnamed, so lVAddRemDevices_ColumnClick
            // ignores it.
            this.lVAddRemDevices.Columns[2].Name = "IP_ADDRESS";
            this.lVAddRemDevices.Columns[3].Name = "HOST_NAME";

            //// Attching lVAddRemDevices_ItemChecked Event after Initialize Component as while initialize component default items are checked
            this.lVAddRemDevices.ItemChecked += new ItemCheckedEventHandler(this.lVAddRemAccounts_ItemChecked);

            this.lblHeader.Text = string.Format(LocalizeManager.GetLocalized("dialog_adddevices_headertext"), accountId);
            // The clear-search button is enabled only while there is search text.
            this.tSBApplyFilter.Enabled = this.tSTBSearch.Text.Length > 0;
        }

        public string AccountId
        {
            get { return this.accountId; }
        }

        public List<DeviceContent> DeviceContentL
        {
            get { return this.deviceContentL; }

            set { this.deviceContentL = value; }
        }

        /// <summary>
        /// Reports 0 while loading or during SelectAllItems, so labels updated in those windows
        /// never show a half-counted total.
        /// </summary>
        internal int SelectedDevicesCount
        {
            get { return (this.isLoaded && !this.isBeingModified) ? this.lVAddRemDevices.CheckedItems.Count : 0; }
        }

        /// <summary>
        /// Counts only rows left visible by the search filter, not all of DeviceContentL.
        /// </summary>
        internal int DevicesCount
        {
            get { return this.lVAddRemDevices.Items.Count; }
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

        /// <summary>
        /// Escapes a value for use inside a quoted filter expression
        /// </summary>
        /// <param name="value">value to escape</param>
        /// <returns>escaped value</returns>
        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so a value stays inside its quoted DataTable.Select literal:
            // "O'Neil" becomes "O''Neil". Null becomes an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills the list once per showing: it finds which devices are already on the account, then
        /// adds every other managed device that passes the IPDS name checks, and finally sorts by
        /// display name.
        /// </summary>
        private void LoadData()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                this.lVAddRemDevices.BeginUpdate();
                // While false, ItemChecked events raised by the list do not mark devices as
                // changed.
                this.isLoaded = false;

                DataTable deviceInfoDataT = AccountInfoMemoryDB.GetAccountingDevices();
                DataTable countersDataT = AccountInfoMemoryDB.GetCountersByAccountID(this.AccountId);

                // Filter by Account ID
                string filterExpression = "ACCOUNT_ID='" + EscapeFilterValue(this.AccountId) + "'";
                // Keeps only counter rows whose ACCOUNT_ID matches exactly. EscapeFilterValue
                // stops a quote in the id from breaking the expression.
                DataRow[] result = countersDataT.Select(filterExpression);

                this.deviceIdL.Clear();

                foreach (DataRow rw in result)
                {
                    string deviceId = rw["DEVICE_ID"].ToString().Trim();
                    this.deviceIdL.Add(deviceId);
                }

                foreach (DataRow row in deviceInfoDataT.Rows)
                {
                    string deviceId = row["DEVICE_ID"].ToString().Trim();
                    string manage = row["MANAGE"].ToString().Trim();

                    // Only rows whose MANAGE is exactly "1" after trimming are offered. Any other
                    // value, including empty, is skipped.
                    if (manage != "1")
                    {
                        continue;
                    }

                    string model = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
                    AccountModel cop = AccountController.GetDeviceModel(model);

                    // Only IPDS-generation devices get the duplicate name and subname checks.
                    // Other generations go straight to ShowData.
                    if (cop.DeviceGeneration == AccountModel.DeviceGenerations.IPDS)
                    {
                        DataTable dr = AccountInfoMemoryDB.GetDeviceCounters(deviceId);

                        //// Account name should not be duplicated in local and IPDS
                        if (dr.Select("ACCOUNT_NAME='" + EscapeFilterValue(this.accountName) + "'").Length > 0)
                        {
                            continue;
                        }
                        else
                        {
                            // The subname check runs only when the name did not already match and
                            // subnames are available for the locale.
                            if (LocaleChecker.IsSubnameAvailable && dr.Select("ACCOUNT_SUBNAME='" + EscapeFilterValue(this.accountSubName) + "'").Length > 0)
                            {
                                continue;
                            }
                        }
                    }

                    // The second argument tells ShowData whether the device is already on the
                    // account.
                    this.ShowData(row, this.deviceIdL.Contains(deviceId));
                }

                this.lVAddRemDevices.EndUpdate();
                // Set only after EndUpdate, so the catch below can tell whether EndUpdate still
                // needs calling.
                this.isLoaded = true;
                this.SetCountLabel();

                //// Sorting all the items by displyname As Intially there is no sorting
                int nIndex = this.lVAddRemDevices.Columns.IndexOfKey("DISPLAY_NAME");
                // Because previousColumnName starts as DISPLAY_NAME and order starts as
                // Descending, this first simulated click toggles to Ascending.
                this.lVAddRemDevices_ColumnClick(this.lVAddRemDevices, new ColumnClickEventArgs(nIndex));

                Cursor.Current = Cursors.Default;
            }
            catch (Exception e)
            {
                logger.Error("AddAccounts.LoadData()", e);

                // If isLoaded is already true, EndUpdate ran before the failure, and calling it
                // again is skipped.
                if (!this.isLoaded)
                {
                    this.lVAddRemDevices.EndUpdate();
                }

                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// show data
        /// </summary>
        /// <param name="row">Data Table object</param>
        /// <param name="isSame"> same item or not</param>
        private void ShowData(DataRow row, bool isSame)
        {
            // A null row adds nothing.
            if (row != null)
            {
                string deviceId = row["DEVICE_ID"].ToString().Trim();
                DeviceContent content = new DeviceContent();

                // The item's own text stays empty and fills column 0, the check box. The three
                // sub-items fill columns 1 to 3.
                ListViewItem lvItem = new ListViewItem();

                // Devices already on the account are left out of both the list and DeviceContentL.
                if (!isSame)
                {
                    content.DeviceId = deviceId;

                    // string.Format("{0}", ...) yields an empty string for a null or DBNull cell.
                    // The same values are written to content, so ApplyFilter finds the same text
                    // the list shows.
                    lvItem.SubItems.AddRange(new string[] { content.DisplayName = string.Format("{0}", row["DISPLAY_NAME"]), content.IPAddress = string.Format("{0}", row["IP_ADDRESS"]), content.HostName = string.Format("{0}", row["HOST_NAME"]) });
                    lvItem.Tag = content;

                    this.lVAddRemDevices.Items.Add(lvItem);
                    // DeviceContentL is the master copy that ApplyFilter rebuilds the visible rows
                    // from.
                    this.DeviceContentL.Add(content);
                }
            }
        }

        /// <summary>
        ///  check whether deviceContentL are changed or not
        /// </summary>
        /// <param name="obj">device content</param>
        /// <returns>Boolean</returns>
        private bool SearchChanged(DeviceContent obj)
        {
            // Predicate for FindAll in btOK_Click. A device counts only when the user touched it
            // and its final state differs from its starting membership: checked and not in
            // deviceIdL, or unchecked and in it. A device checked and then unchecked again has
            // IsChanged true but IsChecked false, and is not in deviceIdL, so it returns false.
            bool isValid = false;

            if (obj != null)
            {
                if (obj.IsChanged)
                {
                    if (obj.IsChecked)
                    {
                        isValid = !this.deviceIdL.Contains(obj.DeviceId);
                    }
                    else
                    {
                        isValid = this.deviceIdL.Contains(obj.DeviceId);
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Search Filtering
        /// </summary>
        private void ApplyFilter()
        {
            // string.Format turns a null Text into an empty string before lowering.
            string searchValue = string.Format("{0}", this.tSTBSearch.Text).ToLower();
            // The rows are rebuilt from DeviceContentL, so rows hidden by a filter keep their
            // check state in the content objects.
            this.lVAddRemDevices.Items.Clear();
            ListViewItem listitem = null;

            // Adding pre-checked rows can raise ItemChecked, and this flag stops those events from
            // counting as user changes.
            this.isLoaded = false;

            foreach (DeviceContent content in this.DeviceContentL)
            {
                // An empty search matches every device, because Contains("") is true. Matching
                // ignores case on the name, IP and host.
                content.IsVisisble = content.DisplayName.ToLower().Contains(searchValue) || content.IPAddress.ToLower().Contains(searchValue) || content.HostName.ToLower().Contains(searchValue);

                if (content.IsVisisble)
                {
                    listitem = new ListViewItem();
                    listitem.Checked = content.IsChecked;
                    listitem.SubItems.AddRange(new string[] { content.DisplayName, content.IPAddress, content.HostName, });
                    listitem.Tag = content;
                    this.lVAddRemDevices.Items.Add(listitem);
                }
            }

            this.isLoaded = true;
            this.SetCountLabel();
        }

        private void SetCountLabel()
        {
            // With 3 of 10 visible rows checked, both select buttons are enabled and the label
            // gets "3" and "10", formatted N0 in the UI culture. With an empty list, 0 equals 0,
            // so Select All is disabled.
            this.btDeselectAll.Enabled = this.SelectedDevicesCount > 0;
            this.btSelectAll.Enabled = this.SelectedDevicesCount != this.DevicesCount;
            this.lblCount.Text = string.Format(LocalizeManager.GetLocalized("dialog_adddevices_selecteddevicescount"), this.SelectedDevicesCount.ToString("N0", Thread.CurrentThread.CurrentUICulture), this.DevicesCount.ToString("N0", Thread.CurrentThread.CurrentUICulture));
            this.btOK.Enabled = this.SelectedDevicesCount > 0;
            // The search box is disabled only when it is empty and nothing is listed, so a filter
            // that hides every row can still be edited.
            this.tSTBSearch.Enabled = !string.IsNullOrEmpty(this.tSTBSearch.Text) || this.DevicesCount != 0;
        }

        private void SelectAllItems(bool check)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Each Checked change below raises ItemChecked, which calls SetCountLabel. With this
            // flag set, those calls see a count of 0, and the real count is shown once after the
            // loop.
            this.isBeingModified = true;
            foreach (ListViewItem item in this.lVAddRemDevices.Items)
            {
                // Only visible rows are touched, so Select All inside a filter leaves hidden
                // devices as they were.
                item.Checked = check;
            }

            this.isBeingModified = false;
            this.SetCountLabel();
            Cursor.Current = Cursors.Default;
        }

        private void AddDevices_Shown(object sender, EventArgs e)
        {
            WindowManager.SetFormIcon(this);

            // Loading in Shown rather than the constructor lets the form appear before the wait
            // cursor and data load.
            this.LoadData();
        }

        private void lVAddRemAccounts_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ListViewItem item = e.Item;

            if (item != null)
            {
                // Before loading finishes, or while ApplyFilter rebuilds the rows, check events
                // are not written back.
                if (this.isLoaded)
                {
                    if (item.Tag is DeviceContent)
                    {
                        DeviceContent content = (DeviceContent)item.Tag;
                        content.IsChecked = item.Checked;
                        // IsChanged makes SearchChanged consider this device on OK, even if it is
                        // later toggled back.
                        content.IsChanged = true;
                    }
                }
            }

            this.SetCountLabel();
        }

        private void lVAddRemDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetCountLabel();
        }

        private void tSTBSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void tSBApplyFilter_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, which disables this button and reapplies an
            // empty filter that shows every device.
            this.tSTBSearch.Text = string.Empty;
        }

        /// <summary>
        /// Handles the Click event of the btSelectAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btSelectAll_Click(object sender, EventArgs e)
        {
            this.SelectAllItems(true);
        }

        /// <summary>
        /// Handles the Click event of the btDeselectAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btDeselectAll_Click(object sender, EventArgs e)
        {
            this.SelectAllItems(false);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handles the Click event of the btOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btOK_Click(object sender, EventArgs e)
        {
            // Only entries that SearchChanged accepts go on, and later steps change only this
            // copy.
            List<DeviceContent> deviceContnetL = this.DeviceContentL.FindAll(this.SearchChanged);

            if (!this.supportSF)
            {
                List<DeviceContent> ipdsDeviceL = new List<DeviceContent>();

                // Walks backwards so that RemoveAt does not shift entries that have not been
                // visited yet.
                for (int i = deviceContnetL.Count - 1; i >= 0; i--)
                {
                    string modelName = DeviceInfoMemoryDB.GetCorrectModelName(deviceContnetL[i].DeviceId);
                    AccountModel cop = AccountController.GetDeviceModel(modelName);

                    //// If this device's generation is IPDS it will be removed from list and will not be added to account.
                    if (cop.DeviceGeneration == AccountModel.DeviceGenerations.IPDS)
                    {
                        ipdsDeviceL.Add(deviceContnetL[i]);
                        deviceContnetL.RemoveAt(i);
                    }
                }

                if (ipdsDeviceL.Count > 0)
                {
                    string message = LocalizeManager.GetLocalized("cannedAddDeviceCharactersType");
                    foreach (DeviceContent devicecontent in ipdsDeviceL)
                    {
                        message += Environment.NewLine;
                        message += string.Format(LocalizeManager.GetLocalized("deviceInfo"), devicecontent.DisplayName, devicecontent.HostName, devicecontent.IPAddress);
                    }

                    // The icon is Error when no device is left to add, and Warning when some
                    // remain and processing goes on.
                    MessageBox.Show(message, this.Text, MessageBoxButtons.OK, deviceContnetL.Count == 0 ? MessageBoxIcon.Error : MessageBoxIcon.Warning);

                    // Nothing left to add, so the dialog stays open.
                    if (deviceContnetL.Count == 0) return;
                }
            }

            ////If only one device is selected for adding to account show this confirmation dialog
            DialogResult result;
            // A single device is confirmed in a plain message box. Any other count goes to
            // AddDevicesConfirmationDialog.
            if (deviceContnetL.Count == 1)
            {
                string message = string.Format(LocalizeManager.GetLocalized("add_device_confirmation"), this.accountId, deviceContnetL[0].DisplayName, deviceContnetL[0].HostName, deviceContnetL[0].IPAddress);
                result = MessageBox.Show(this, message, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                AddDevicesConfirmationDialog dialog = new AddDevicesConfirmationDialog(this.accountId, deviceContnetL);
                result = dialog.ShowDialog(this);
            }

            // Anything but Yes leaves the dialog open with the selection intact.
            if (result != DialogResult.Yes)
            {
                return;
            }

            // After OK, callers read DeviceContentL as the confirmed devices to add, not the full
            // candidate list.
            this.DeviceContentL = deviceContnetL;

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles the TextChanged event of the tSTBSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void tSTBSearch_TextChanged(object sender, EventArgs e)
        {
            // The filter is reapplied on every text change, and the list is rebuilt each time.
            this.tSBApplyFilter.Enabled = this.tSTBSearch.Text.Length > 0;
            this.ApplyFilter();
        }

        private void AddDevices_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        /// <summary>
        /// To Prevent first column width changing
        /// </summary>
        /// <param name="sender">object as sender</param>
        /// <param name="e">ColumnWidthChanging Event Argument</param>
        private void lVAddRemDevices_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Column 0 holds only check boxes, so its width is locked by cancelling the change and
            // keeping the current width.
            if (e.ColumnIndex == 0)
            {
                e.Cancel = true;
                e.NewWidth = this.lVAddRemDevices.Columns[e.ColumnIndex].Width;
            }
        }

        /// <summary>
        /// For item check and uncheck while using Ctrl+click,Shift+Click
        /// </summary>
        /// <param name="sender">Object as sender</param>
        /// <param name="e">Mouse click EventArgs</param>
        private void lVAddRemDevices_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem lvItem = this.lVAddRemDevices.GetItemAt(e.X, e.Y);
            if (lvItem != null && e.Button == MouseButtons.Left)
            {
                // Equality means exactly Shift or exactly Control is held. Ctrl+Shift, or no
                // modifier, leaves the check state alone.
                if ((Control.ModifierKeys == Keys.Shift) || (Control.ModifierKeys == Keys.Control))
                {
                    lvItem.Checked = !lvItem.Checked;
                }
            }
        }

        /// <summary>
        /// For sorting item based on column
        /// </summary>
        /// <param name="sender">object as sender</param>
        /// <param name="e">ColumnClick Event EventArgs</param>
        private void lVAddRemDevices_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ColumnHeader cColumHeader = this.lVAddRemDevices.Columns[e.Column];
            // Only the three named data columns sort, and a click on column 0 is ignored.
            // Assigning a new ListViewItemSorter below makes the ListView sort again at once.
            if (cColumHeader.Name == "DISPLAY_NAME" || cColumHeader.Name == "IP_ADDRESS" || cColumHeader.Name == "HOST_NAME")
            {
                //// Calculate new sort order
                if (cColumHeader.Name == this.previousColumnName)
                {
                    // Clicking the same column again flips the direction.
                    this.order = this.order == SortOrder.Descending ? SortOrder.Ascending : SortOrder.Descending;
                }
                else
                {
                    // A newly chosen column always starts ascending and becomes the column that
                    // the next click is checked against.
                    this.order = SortOrder.Ascending;
                    this.previousColumnName = cColumHeader.Name;
                }

                // Set new sort icon
                ((ListView)sender).SetSortIcon(e.Column, this.order);

                // Sort device list by selected column and sort order
                this.lVAddRemDevices.ListViewItemSorter = new AccountItemComparer(cColumHeader, this.order);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddDevices));
            this.tLPAddRemoveDevices = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDeviceInfo = new System.Windows.Forms.Panel();
            this.tSDeviceInfo = new System.Windows.Forms.ToolStrip();
            this.tSBApplyFilter = new System.Windows.Forms.ToolStripButton();
            this.tSTBSearch = new ToolStripTextBoxCtrlA();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btDeselectAll = new System.Windows.Forms.Button();
            this.btSelectAll = new System.Windows.Forms.Button();
            this.lVAddRemDevices = new ScrollableListView(this.components);
            this.cHChecking = new System.Windows.Forms.ColumnHeader();
            this.cHDisplayName = new System.Windows.Forms.ColumnHeader();
            this.cHIPAddress = new System.Windows.Forms.ColumnHeader();
            this.cHHostName = new System.Windows.Forms.ColumnHeader();
            this.tLPAddRemoveDevices.SuspendLayout();
            this.pnlDeviceInfo.SuspendLayout();
            this.tSDeviceInfo.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tLPAddRemoveDevices
            // 
            resources.ApplyResources(this.tLPAddRemoveDevices, "tLPAddRemoveDevices");
            this.tLPAddRemoveDevices.Controls.Add(this.pnlDeviceInfo, 0, 1);
            this.tLPAddRemoveDevices.Controls.Add(this.pnlHeader, 0, 0);
            this.tLPAddRemoveDevices.Controls.Add(this.pnlControl, 0, 2);
            this.tLPAddRemoveDevices.Name = "tLPAddRemoveDevices";
            // 
            // pnlDeviceInfo
            // 
            this.pnlDeviceInfo.Controls.Add(this.lVAddRemDevices);
            this.pnlDeviceInfo.Controls.Add(this.tSDeviceInfo);
            resources.ApplyResources(this.pnlDeviceInfo, "pnlDeviceInfo");
            this.pnlDeviceInfo.Name = "pnlDeviceInfo";
            // 
            // tSDeviceInfo
            // 
            this.tSDeviceInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSBApplyFilter,
            this.tSTBSearch});
            resources.ApplyResources(this.tSDeviceInfo, "tSDeviceInfo");
            this.tSDeviceInfo.Name = "tSDeviceInfo";
            // 
            // tSBApplyFilter
            // 
            this.tSBApplyFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tSBApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBApplyFilter.Image = Properties.Resources.quick_search_clear;
            resources.ApplyResources(this.tSBApplyFilter, "tSBApplyFilter");
            this.tSBApplyFilter.Name = "tSBApplyFilter";
            this.tSBApplyFilter.Click += new System.EventHandler(this.tSBApplyFilter_Click);
            // 
            // tSTBSearch
            // 
            this.tSTBSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tSTBSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tSTBSearch.Name = "tSTBSearch";
            resources.ApplyResources(this.tSTBSearch, "tSTBSearch");
            this.tSTBSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tSTBSearch_KeyPress);
            this.tSTBSearch.TextChanged += new System.EventHandler(this.tSTBSearch_TextChanged);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblHeader);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.MaximumSize = new System.Drawing.Size(450, 0);
            this.lblHeader.Name = "lblHeader";
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.lblCount);
            this.pnlControl.Controls.Add(this.btCancel);
            this.pnlControl.Controls.Add(this.btOK);
            this.pnlControl.Controls.Add(this.btDeselectAll);
            this.pnlControl.Controls.Add(this.btSelectAll);
            resources.ApplyResources(this.pnlControl, "pnlControl");
            this.pnlControl.Name = "pnlControl";
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.Name = "lblCount";
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.Name = "btOK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btDeselectAll
            // 
            resources.ApplyResources(this.btDeselectAll, "btDeselectAll");
            this.btDeselectAll.Name = "btDeselectAll";
            this.btDeselectAll.UseVisualStyleBackColor = true;
            this.btDeselectAll.Click += new System.EventHandler(this.btDeselectAll_Click);
            // 
            // btSelectAll
            // 
            resources.ApplyResources(this.btSelectAll, "btSelectAll");
            this.btSelectAll.Name = "btSelectAll";
            this.btSelectAll.UseVisualStyleBackColor = true;
            this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);
            // 
            // lVAddRemDevices
            // 
            this.lVAddRemDevices.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lVAddRemDevices.CheckBoxes = true;
            this.lVAddRemDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cHChecking,
            this.cHDisplayName,
            this.cHIPAddress,
            this.cHHostName});
            resources.ApplyResources(this.lVAddRemDevices, "lVAddRemDevices");
            this.lVAddRemDevices.FullRowSelect = true;
            this.lVAddRemDevices.GridLines = true;
            this.lVAddRemDevices.HideSelection = false;
            this.lVAddRemDevices.Name = "lVAddRemDevices";
            this.lVAddRemDevices.ShowGroups = false;
            this.lVAddRemDevices.UseCompatibleStateImageBehavior = false;
            this.lVAddRemDevices.View = System.Windows.Forms.View.Details;
            this.lVAddRemDevices.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lVAddRemDevices_MouseClick);
            this.lVAddRemDevices.SelectedIndexChanged += new System.EventHandler(this.lVAddRemDevices_SelectedIndexChanged);
            this.lVAddRemDevices.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lVAddRemDevices_ColumnClick);
            this.lVAddRemDevices.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lVAddRemDevices_ColumnWidthChanging);
            // 
            // cHChecking
            // 
            resources.ApplyResources(this.cHChecking, "cHChecking");
            // 
            // cHDisplayName
            // 
            resources.ApplyResources(this.cHDisplayName, "cHDisplayName");
            // 
            // cHIPAddress
            // 
            resources.ApplyResources(this.cHIPAddress, "cHIPAddress");
            // 
            // cHHostName
            // 
            resources.ApplyResources(this.cHHostName, "cHHostName");
            // 
            // AddDevices
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tLPAddRemoveDevices);
            this.Name = "AddDevices";
            this.Shown += new System.EventHandler(this.AddDevices_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddDevices_HelpRequested);
            this.tLPAddRemoveDevices.ResumeLayout(false);
            this.pnlDeviceInfo.ResumeLayout(false);
            this.pnlDeviceInfo.PerformLayout();
            this.tSDeviceInfo.ResumeLayout(false);
            this.tSDeviceInfo.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlControl.ResumeLayout(false);
            this.pnlControl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
