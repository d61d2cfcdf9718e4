/*
 * Shows the account counters of one device, or an account list handed in by a caller, in a
 * sortable and filterable grid, and starts account operations from it. In single-device mode the
 * table is reloaded from AccountInfoMemoryDB whenever one of the subscribed accounting events
 * fires, and changes go through UIController operations. In multi-set mode the form edits the
 * caller's DataTable and Account list in place and keeps the two in step. Every redraw goes
 * through UpdateDisplay: filter accountsTable into a fresh copy, add hidden sort columns and, in
 * single-device mode, a Total row, bind the copy, then sort and refresh the command states. The
 * Total row is recognised everywhere by the ACCOUNT_ID value "Total", and grid row indexes are
 * mapped back to data rows through the binding source list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Threading;
using System.Collections;

using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;

using Fenvevo.Account.Applications.DeviceAccounts.Properties;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Applications.AccountProperties;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Account.Applications.AccountProperties.Gui;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Gui;
using Fenvevo.Account.Applications.AccountInfoExport;
using Fenvevo.Account.Applications.AccountInfoExport.Exceptions;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

namespace Fenvevo.Account.Applications.DeviceAccounts.Gui
{
    /// <summary>
    /// Diese Klasse repräsentiert ein Fenster, das die Zählerstandes-details eines einzelnen Device in Liste darstellt.
    /// </summary>
    public partial class DeviceAccounts : Form
    {
        #region Variables

        private ILog logger = LogManager.GetLogger("fenvevo.log");

        private const string accountNameColumn = "AccountID";
        private const string accountLoginColumn = "AccountName";
        private const string accountSubnameColumn = "AccountSubName";

        private string deviceId;
        private string modelName;
        private string iPAddress;

        private UIController uIcontroller;

        /// <summary>
        /// Created lazily by the Controller property. It stays null when there is no device ID or
        /// when creation throws, and in that case every later access to Controller tries again.
        /// </summary>
        private IAccountController accController = null;
        /// <summary>
        /// accountsTable is the source data and is only ever filtered into copies. CurrentTable is
        /// the copy that is bound to the grid and carries the added sort columns and the Total row,
        /// so changes made to it never reach accountsTable.
        /// </summary>
        private DataTable currentTable;
        private DataTable accountsTable;
        /// <summary>
        /// True when the form works on a caller-supplied table instead of one device. In that mode
        /// device-only commands are hidden, no Total row is added and no events are subscribed, and
        /// adding, removing and editing change the table and the accounts list in memory.
        /// </summary>
        private bool multiSetStyle = false;
        /// <summary>
        /// Used in multi-set mode only. Each add, remove and property edit updates this list and
        /// accountsTable together, because ShowAccountProperties looks accounts up here while the
        /// grid shows the table.
        /// </summary>
        List<Account.Data.AccountInfoData.Account> accounts;

        /// <summary>
        /// Row filter for the DataView in UpdateDisplay. It is rebuilt from scratch on each
        /// ApplyFilter call and is null until the first call.
        /// </summary>
        private string searchCriteria;
        private AccountModel accountModel;

        /// <summary>
        /// Controls whether the subname filter entry, the subname search term and the subname
        /// column are offered; it is read once, before the filter list is filled.
        /// </summary>
        private bool enableSubname = true;
        /// <summary>
        /// True until ResetListViewColumn has run once. It gates header localisation, the fill
        /// sizing in multi-set mode and the initial sort glyph, and DataBindingComplete sets it
        /// back to true when the grid has generated its columns again.
        /// </summary>
        private bool firstReset = true;


        /// <summary>
        /// The order is significant in two places: the designer adds these images to imageList
        /// under the keys 0 to 8, and CellFormatting picks an image by casting a StatusGroup to an
        /// index into this list.
        /// </summary>
        private static List<Image> imglstStatusImages = new List<Image>
        {
            Resources.ImageResource.device_status_ready,
            Resources.ImageResource.device_status_warning,
            Resources.ImageResource.device_status_error,
            Resources.ImageResource.device_status_disconnected,
            Resources.ImageResource.device_status_busy,
            Resources.ImageResource.device_status_unmanaged,
            Resources.ImageResource.account_status_normal,
            Resources.ImageResource.account_status_warning,
            Resources.ImageResource.account_status_exceeded
        };

        #endregion Variables

        #region Initialization
        /// <summary>
        /// Initializes a new instance of the DeviceAccounts class.
        /// </summary>
        public DeviceAccounts(UIController uiController, string modelName, DataTable accountData,
                    string windowHeader, List<Account.Data.AccountInfoData.Account> accounts)
            : this(uiController, null, modelName, true)
        {
            // The chained constructor ran while accountsTable was still null, so the display it
            // triggered returned early; the caller's table is stored here and then shown
            // explicitly.
            accountsTable = accountData;
            labelModelName.Text = windowHeader;
            this.accounts = accounts;
            UpdateDisplay();
        }

        /// <summary>
        /// Initializes a new instance of the DeviceAccounts class.
        /// </summary>
        public DeviceAccounts(UIController uiController, string deviceId, string modelName, bool multiSetStyle)
        {
            // Must be set before the filter entries are inserted below, since it decides whether
            // index 3 exists.
            enableSubname = LocaleChecker.IsSubnameAvailable;
            // With a device ID the model name is looked up from the device data; the multi-set
            // constructor passes a null device ID, so there the caller's model name decides the
            // AccountModel used for maximums and dialogs.
            string _modelName = (deviceId != null) ? DeviceInfoMemoryDB.GetCorrectModelName(deviceId) : modelName;
            accountModel = AccountController.GetDeviceModel(_modelName);

            InitializeComponent();

            WindowManager.SetFormIcon(this);

            this.multiSetStyle = multiSetStyle;
            // The designer sets this to false; turning it on lets the grid build its columns from
            // whatever table is bound, which ResetListViewColumn then adjusts.
            dataGridViewAccounts.AutoGenerateColumns = true;

            // The check comes after InitializeComponent and the model lookup, so a null controller
            // still builds the controls before the exception leaves the constructor.
            if (uiController == null)
            {
                throw new ArgumentNullException("DeviceAccounts.DeviceAccounts: UIController can't be null");
            }

            // The entry indexes are the cases GenerateQuickSearchCriteria switches on: 0 all
            // fields, 1 ID, 2 name, and 3 subname only when enableSubname is true.
            tSCBFilter.Items.Insert(0, LocalizeManager.GetLocalized("all_fields"));            // aggregate for dropdown list
            tSCBFilter.Items.Insert(1, LocalizeManager.GetLocalized("accounts_filter_account_id"));
            tSCBFilter.Items.Insert(2, LocalizeManager.GetLocalized("accounts_filter_account_name"));
            if (enableSubname) tSCBFilter.Items.Insert(3, LocalizeManager.GetLocalized("accounts_filter_account_subname"));

            DeviceId = deviceId;
            ModelName = modelName;
            UiController = uiController;

            // In single-device mode the table and the IP address must be in place before
            // SelectedIndex is set below, because that change already draws the grid.
            if (!multiSetStyle)
            {
                accountsTable = AccountInfoMemoryDB.GetDeviceCounters(deviceId);
                iPAddress = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "IP_ADDRESS");
            }

            // Clearing the designer's binding makes RefreshDetailView rebind the grid on the first
            // display and run ResetListViewColumn exactly then.
            dataGridViewAccounts.DataSource = null;
            // The initial sort is by account ID; Sort maps it to the numeric helper column
            // ACCOUNT_ID_INT.
            SortColumn = "ACCOUNT_ID";
            // Changing the index from -1 to 0 raises SelectedIndexChanged, which runs ApplyFilter
            // and so the first UpdateDisplay.
            tSCBFilter.SelectedIndex = 0;

            progress.Canceled += new EventHandler(progress_Canceled);
            // The clear-filter button is enabled only while there is text to clear.
            tSBApplyFilter.Enabled = tSTBFilterValue.Text.Length > 0;

            // These subscriptions are removed again in DeviceAccounts_FormClosed with the same
            // four event names; multi-set windows neither subscribe nor unsubscribe.
            if (!multiSetStyle)
            {
                IEventManager manager = EventManagerFactory.GetEventManager();
                manager.AddHandler("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS", OnDeviceAccountsDataChagned);
                manager.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_ACCOUNT", OnDeviceAccountsDataChagned);
                manager.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT", OnDeviceAccountsDataChagned);
                manager.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT", OnDeviceAccountsDataChagned);
            }

            // Refresh, export, reset and device settings all act on a single real device, so they
            // are hidden when the window edits a free account list.
            tSBRefresh.Visible = !multiSetStyle;
            tSDDBExport.Visible = !multiSetStyle;
            tSContSep1.Visible = !multiSetStyle;
            tSMIResCoun.Visible = !multiSetStyle;
            tSBDevAccSettings.Visible = !multiSetStyle;
            tSSep3.Visible = !multiSetStyle;
            tSSep1.Visible = !multiSetStyle;

            // A multi-set window appears without its own taskbar entry or icon.
            ShowInTaskbar = !multiSetStyle;
            ShowIcon = !multiSetStyle;
        }

        /// <summary>
        /// Single-device constructor; it only fixes multiSetStyle to false.
        /// </summary>
        public DeviceAccounts(UIController uiController, string deviceId, string modelName)
            : this(uiController, deviceId, modelName, false) { }

        #endregion Initialization


        #region Methods

        // get Account Controller
        private void CreateController()
        {
            try
            {
                // Without a device ID there is nothing to connect to, and accController stays
                // null.
                if (deviceId == null) return;
                // A read-write access handle for the device is requested and handed to the UI
                // controller to obtain the account controller. Any failure is only logged at debug
                // level, so callers must expect Controller to return null.
                AccessHandle hDevice = DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.ReadWrite);
                accController = UiController.GetController(hDevice);
            }
            catch (AccountControllerException e)
            {
                logger.Debug("DeviceAccounts.CreateController", e);
            }
            catch (Exception e)
            {
                logger.Debug("DeviceAccounts.CreateController", e);
            }
        }

        /// <summary>
        /// Function to reset counters from loading window
        /// </summary>
        public void ResetSelectedAccountsCounters()
        {
            // Nothing happens unless the user confirms with Yes.
            if (MessageBox.Show(this, LocalizeManager.GetLocalized("mes_reset_selected_accounts_counters"), Text,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // The device is described by its display name, host name and IP address from
                // AccountInfo, and marked as checked in the DeviceContent.
                string deviceName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "DISPLAY_NAME");
                string hostName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "HOST_NAME");
                string ipAddress = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "IP_ADDRESS");
                DeviceContent deviceContent = new DeviceContent(true, deviceId, deviceName, ipAddress, hostName);

                // One checked AccountContent is built per selected ID; names and subnames are left
                // null because only the IDs are needed to reset counters.
                List<string> listSelectedAccounts = SelectedAccounts;
                List<AccountContent> listAccountsContent = new List<AccountContent>();
                foreach (string accountID in listSelectedAccounts)
                    listAccountsContent.Add( new AccountContent(true, accountID, null, null) );

                // The reset runs through a new UIController for this one device and the selected
                // accounts, not through the form's UiController, so the form's stored account
                // content is left as it was.
                UIController uiController = new UIController(listAccountsContent, new DeviceContent[] { deviceContent });

                uiController.DoOperation(UIController.AccountOperations.ResetAccountCounters);
            }
            catch (Exception e)
            {
                logger.Debug("DeviceAccounts.ResetSelectedAccountsCounters()  Exception catch", e);
            }
        }

        /// <summary>
        /// Updates the Display if something changes
        /// </summary>
        private void OnDeviceAccountsDataChagned(object sender, GlobalEventArgs e)
        {
            try
            {
                // Accounting events may arrive on a non-UI thread, so the redraw is marshalled
                // onto the form's thread with Invoke, which waits until UpdateDisplay has
                // finished. If the form is disposed between the check and the call, the exception
                // is logged and the event is dropped.
                if (logger.IsDebugEnabled) logger.Debug("DeviceAccounts.OnDeviceAccountsDataChagned() " + e.EventType);
                if (!IsDisposed) Invoke(new GlobalEventHandler(UpdateDisplay), new object[] { sender, e });
            }
            catch (Exception ex)
            {
                logger.Debug("DeviceAccounts.OnDeviceAccountsDataChagned()", ex);
            }
        }


        /// <summary>
        /// Update display method for global data change events
        /// </summary>
        private void UpdateDisplay(object sender, GlobalEventArgs e)
        {
            // Single-device windows read the device's counters again from memory on each event;
            // multi-set windows keep their own table, which is already edited in place.
            if (!multiSetStyle)
            {
                accountsTable = AccountInfoMemoryDB.GetDeviceCounters(deviceId);
            }
            UpdateDisplay();
        }

        /// <summary>
        /// Base UpdateDisplay method
        /// </summary>
        private void UpdateDisplay()
        {
            // A multi-set form has no data until the first constructor stores the caller's table.
            if (multiSetStyle && accountsTable == null) return;

            // The header shows the model name followed by the IP address in parentheses.
            if (!multiSetStyle) labelModelName.Text = string.Format("{0} ({1})", ModelName, iPAddress);

            // The DataView applies searchCriteria to the current rows, and ToTable copies the
            // result under the same table name. The sort column and the Total row added next
            // therefore land only in the copy, and totals are computed over the filtered accounts
            // only.
            DataView view = new DataView(accountsTable, searchCriteria, null, DataViewRowState.CurrentRows);
            CurrentTable = view.ToTable(accountsTable.TableName);
            
            AddingSortingColumn(CurrentTable);

            // No Total row is added to an empty result, so AccountsCount can read 0 when the
            // filter matches nothing.
            if (CurrentTable.Rows.Count > 0) AddingTotalRow(CurrentTable);

            // Replacing the binding source's data on every redraw loses the grid selection;
            // ApplyFilter saves and restores it around this call.
            deviceAccountsBS.DataSource = CurrentTable;
            RefreshDetailView();
            // Sorting is reapplied after each rebind because the sort expression is held by the
            // binding source, and DataBindingComplete sorts once more.
            Sort();
            UpdateControls();
        }

        /// <summary>
        /// Function to do all necessary operations if databable changes
        /// it includes refresh columns settings, adding and updating extended data as total row
        /// </summary>
        private void RefreshDetailView()
        {
            // Only true on the first display after the constructor cleared the binding; later
            // redraws keep the grid bound to deviceAccountsBS and just swap its data, so the
            // columns are set up once.
            if (dataGridViewAccounts.DataSource == null)
            {
                dataGridViewAccounts.ClearSelection();
                dataGridViewAccounts.DataSource = deviceAccountsBS;

                if (CurrentTable.Columns != null && CurrentTable.Columns.Count > 0)
                {
                    ResetListViewColumn();
                }
            }
            
            dataGridViewAccounts.Dock = DockStyle.Fill;
            dataGridViewAccounts.Show();
        }

        /// <summary>
        /// Add service column to sorting. This column represents sorting priority for Total row
        /// </summary>
        ///<param name="table">datatable for adding column</param>
        private void AddingSortingColumn(DataTable table)
        {
            // Adds the two hidden helper columns used by Sort; every row receives the default 0
            // for SORT_TOTAL_ROW, and only the Total row is later set to 1.
            if (table == null) return;

            DataColumn sortingColumn = new DataColumn("SORT_TOTAL_ROW");
            sortingColumn.DataType = typeof(Int32);
            sortingColumn.AllowDBNull = true;
            sortingColumn.ColumnName = "SORT_TOTAL_ROW";
            sortingColumn.DefaultValue = 0;
            table.Columns.Add(sortingColumn);

            // Numeric form of the account ID, so that for example ID "9" can sort before ID "10",
            // which would not happen in a text sort.
            DataColumn accountIDNumeric = new DataColumn("ACCOUNT_ID_INT");
            accountIDNumeric.DataType = typeof(Int64);
            accountIDNumeric.AllowDBNull = true;
            accountIDNumeric.ColumnName = "ACCOUNT_ID_INT";
            accountIDNumeric.DefaultValue = 0;
            table.Columns.Add(accountIDNumeric);

            foreach (DataRow row in table.Rows)
            {
                try
                {
                    // The conversion is done by AccountInfo. If it throws, for example on an ID it
                    // cannot turn into a number, the row gets Int64.MaxValue, which puts such IDs
                    // after all numeric ones in ascending order, where the plain ACCOUNT_ID text
                    // then orders them.
                    row["ACCOUNT_ID_INT"] = AccountInfo.AccountInfo.GenerateSortingValueByAccountID((string)row["ACCOUNT_ID"]);
                }
                catch (Exception)
                {
                    row["ACCOUNT_ID_INT"] = Int64.MaxValue;
                }
            }
        }

        /// <summary>
        /// Add Total Row to Table
        /// </summary>
        /// <param name="table">datatable for adding row</param>
        private void AddingTotalRow(DataTable table)
        {
            // Totals are only added for single-device tables; multi-set lists have no counters to
            // add up.
            if (table == null || multiSetStyle) return;

            // NewRow fills each column with its default value, so ACCOUNT_ID_INT and other
            // nullable columns not handled below start at their defaults.
            DataRow totalRow = table.NewRow();
            
            string _realColumnName = null;
            DataColumn column = null;
            
            for (int i = 0; i < table.Columns.Count; i++)
            {
                column = table.Columns[i];

                // SORT_TOTAL_ROW = 1 against 0 on every other row is what keeps the Total row
                // first under the DESC key in Sort.
                if (column.ColumnName == "SORT_TOTAL_ROW")
                {
                    totalRow[column.ColumnName] = 1;
                }
                else if (!column.AllowDBNull)
                {
                    // Every column that forbids nulls gets an empty string. The "Total" label
                    // therefore only appears if ACCOUNT_ID is one of these non-nullable columns,
                    // and everything else in the form relies on finding that label.
                    totalRow[column.ColumnName] = string.Empty; // just put empty string to avoid exception from datatbalé
                    if (column.ColumnName == "ACCOUNT_ID") totalRow[column.ColumnName] = "Total";
                }
                else if (column.DataType.Equals(typeof(decimal)))
                {
                    // parameter column is Scan Fax key and device is without fax
                    if (column.ColumnName == "SCAN_FAX")
                    {
                        // For a device whose SUPPORT_FAX property is missing or "no", the SCAN_FAX
                        // column's Expression is cleared before its sum is computed.
                        object obj = DeviceInfoMemoryDB.GetPropertyByColumnName(DeviceId, "SUPPORT_FAX");
                        if (obj == null || obj.ToString().ToLower().Equals("no"))
                            column.Expression = string.Empty;
                    }
                    

                    // For the status column the Total row takes the highest value instead of the
                    // sum, so it shows the worst status among the accounts.
                    if (column.ColumnName == "ACCOUNT_STATUS_INT")
                        _realColumnName = string.Format("Max({0})", column.ColumnName);  // take maximal status
                    else
                        _realColumnName = string.Format("Sum({0})", column.ColumnName);  // calculating sum

                    // Compute runs before the Total row is added, so the row never counts itself;
                    // for example, three accounts with 10, 5 and 0 in a decimal column give 15.
                    totalRow[column.ColumnName] = table.Compute(_realColumnName, string.Empty);
                }
            }

            // Only decimal columns that allow nulls get a total; other nullable columns keep their
            // NewRow defaults.
            table.Rows.Add(totalRow);
        }

        /// <summary>
        /// Performs sorting of displayed grid based on column clicked.
        /// </summary>
        internal void Sort()
        {
            try
            {
                // Without a sort column the binding source keeps its previous order.
                if (!string.IsNullOrEmpty(SortColumn))
                {
                    // Anything from the last space on is cut off, for example "ACCOUNT_NAME DESC"
                    // becomes "ACCOUNT_NAME", so the column lookup and the sort keys use the bare
                    // column name.
                    int pos = SortColumn.LastIndexOf(' ');
                    if( pos > 0 ) SortColumn = SortColumn.Substring(0, pos);

                    DataGridViewColumn column = dataGridViewAccounts.Columns[SortColumn];
                    string _sColumn = null;

                    // ACCOUNT_ID is sorted through its numeric twin, with the text column as
                    // tie-breaker.
                    if (SortColumn == "ACCOUNT_ID") _sColumn = "ACCOUNT_ID_INT";
                    else _sColumn = SortColumn;

                    if (bAscending)
                    {
                        // For example, ACCOUNT_ID ascending gives "SORT_TOTAL_ROW DESC,
                        // ACCOUNT_ID_INT ASC, ACCOUNT_ID ASC". The first key stays DESC in both
                        // directions, so the Total row remains at the top.
                        deviceAccountsBS.Sort = "SORT_TOTAL_ROW DESC, " + _sColumn + " ASC, " + SortColumn + " ASC";

                        if (column != null)
                            column.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                    else
                    {
                        deviceAccountsBS.Sort = "SORT_TOTAL_ROW DESC, " + _sColumn + " DESC, " + SortColumn + " DESC";
                        if (column != null)
                            column.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                }
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled) logger.Debug("DeviceAccounts.Sort(" + SortColumn + "," + bAscending + ")", ex);
            }
        }

        /// <summary>
        /// Makes wanted columns user-friendly. 
        /// </summary>
        private void ResetListViewColumn()
        {
            Cursor.Current = Cursors.WaitCursor;
            dataGridViewAccounts.SuspendLayout();

            if (dataGridViewAccounts.Columns.Count > 0)
            {
                // Column 0 is the first column of the bound table; it is frozen, hidden and never
                // sortable here.
                dataGridViewAccounts.Columns[0].Frozen = true;
                dataGridViewAccounts.Columns[0].Visible = false;

                dataGridViewAccounts.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // adding image column (should be displayed in color mode)
            if (!dataGridViewAccounts.Columns.Contains("ACCOUNT_STATUS_ICON") && !multiSetStyle)
            {
                // The icon column is bound to ACCOUNT_STATUS, and its cells are turned into status
                // images in CellFormatting. It is inserted only when the grid already has columns,
                // and it is skipped when it already exists so that repeated calls do not add a
                // second one.
                DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
                imageColumn.DisplayIndex = 1;
                imageColumn.Name = "ACCOUNT_STATUS_ICON";
                imageColumn.HeaderText = "";
                imageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                imageColumn.Frozen = true;
                imageColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                imageColumn.DataPropertyName = "ACCOUNT_STATUS";
                imageColumn.ReadOnly = true;
                imageColumn.Resizable = DataGridViewTriState.False;
                imageColumn.Width = 24;
                imageColumn.DefaultCellStyle.Padding = new Padding(10, 0, 0, 0);
                imageColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (dataGridViewAccounts.Columns.Count > 0) dataGridViewAccounts.Columns.Insert(1, imageColumn);
            }
            
            DataGridViewColumn column = null;
            string _sHeaderText;

            // The loop starts at index 1, so it leaves column 0 as set above.
            for (int i = 1; i < dataGridViewAccounts.Columns.Count; i++)
            {
                column = dataGridViewAccounts.Columns[i];

                if (column.Name.Equals("ACCOUNT_STATUS_ICON"))
                {
                    /// didn't processing
                }
                else
                {
                    // set correct header name with localized version
                    if (firstReset)
                    {
                       // Headers are localised only on the first pass, because later passes would
                       // look up text that has already been translated. A header with no
                       // translation keeps its generated text.
                       _sHeaderText = LocalizeManager.GetLocalized(column.HeaderText);
                       if (!string.IsNullOrEmpty(_sHeaderText)) column.HeaderText = _sHeaderText;
                    }

                    // Programmatic mode makes the grid leave ordering to Sort; DataBindingComplete
                    // also checks this mode on ACCOUNT_ID to tell whether the columns have been
                    // set up.
                    column.SortMode = DataGridViewColumnSortMode.Programmatic;
                    column.MinimumWidth = 100;

                    // These columns exist only for status lookup and sorting and are never shown.
                    if ( column.Name.Equals("ACCOUNT_STATUS")       ||   // Column with account status
                         column.Name.Equals("ACCOUNT_STATUS_INT")   ||   // Column with numeric status value needed for sorting
                         column.Name.Equals("SORT_TOTAL_ROW")       ||   // Column for sorting (total column by default the last one)
                         column.Name.Equals("ACCOUNT_ID_INT") )          // account id as int for sorting
                    {
                        column.Visible = false;
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        column.Resizable = DataGridViewTriState.False;
                        column.MinimumWidth = 20;
                    }

                    // A multi-set list shows only the identity columns; counters are hidden.
                    if (multiSetStyle &&
                        (!column.Name.Equals("ACCOUNT_ID")   &&
                         !column.Name.Equals("ACCOUNT_NAME") &&
                         !column.Name.Equals("ACCOUNT_SUBNAME")))
                    {
                        column.Visible = false;
                    }

                    // Applied after the rules above, so it also decides subname visibility in
                    // multi-set mode.
                    if (column.Name.Equals("ACCOUNT_SUBNAME")) column.Visible = enableSubname;
                }  // end if, else
            }  // for loop

            // Fill sizing for the three visible multi-set columns is applied on the first pass
            // only; a later pass resets them to NotSet.
            if (firstReset && multiSetStyle &&
                dataGridViewAccounts.Columns.Contains("ACCOUNT_ID") &&
                dataGridViewAccounts.Columns.Contains("ACCOUNT_NAME") &&
                dataGridViewAccounts.Columns.Contains("ACCOUNT_SUBNAME"))
            {
                dataGridViewAccounts.Columns["ACCOUNT_ID"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewAccounts.Columns["ACCOUNT_NAME"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewAccounts.Columns["ACCOUNT_SUBNAME"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            if (!firstReset && multiSetStyle &&
                dataGridViewAccounts.Columns.Contains("ACCOUNT_ID") &&
                dataGridViewAccounts.Columns.Contains("ACCOUNT_NAME") &&
                dataGridViewAccounts.Columns.Contains("ACCOUNT_SUBNAME"))
            {
                dataGridViewAccounts.Columns["ACCOUNT_ID"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                dataGridViewAccounts.Columns["ACCOUNT_NAME"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                dataGridViewAccounts.Columns["ACCOUNT_SUBNAME"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            }

            // Marks the initial ACCOUNT_ID ascending sort that the constructor selected.
            if (firstReset && dataGridViewAccounts.Columns.Contains("ACCOUNT_ID")) dataGridViewAccounts.Columns["ACCOUNT_ID"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            firstReset = false;



            dataGridViewAccounts.ResumeLayout(false);
            Cursor.Current = Cursors.Default;
        }

        #endregion Methods


        #region Event Handler

        void progress_Canceled(object o, EventArgs args)
        {
        }

        #endregion Event Handler


        #region DataView Settings

        private void dataGridViewAccounts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Runs for each painted cell. The Total row is tinted by finding "Total" in its
                // ACCOUNT_ID cell, and any exception in formatting is only logged at debug level.
                string sColName = dataGridViewAccounts.Columns[e.ColumnIndex].Name;
                if (e.ColumnIndex < 0) return;

                if (dataGridViewAccounts.Rows[e.RowIndex].Cells["ACCOUNT_ID"].Value.ToString() == "Total") e.CellStyle.BackColor = AccountInfo.AccountInfo.TotalRowBackColor;

                if (dataGridViewAccounts.Columns[e.ColumnIndex] is DataGridViewImageColumn &&
                    sColName.Equals("ACCOUNT_STATUS_ICON"))
                {
                    // A missing status leaves the icon cell empty: NullValue null stops the grid
                    // from painting its placeholder image.
                    if (e.Value is DBNull)
                    {
                        // value is null, used default to fill the null
                        e.CellStyle.NullValue = null;
                        logger.Error("DeviceAccounts.dataGridViewAccounts_CellFormatting() AccountInfoDBConstant.ACC_STATUS is null in datatable");

                    }
                    else
                    {
                        try
                        {
                        string accountStatus = e.Value as string;
                        // The status text is mapped to a StatusGroup whose integer value is used
                        // as an index into imglstStatusImages, so the enum values must follow that
                        // list's order.
                        StatusGroup sg = AccountInfo.AccountInfo.GetStatusGroup(accountStatus);

                        e.Value = imglstStatusImages[(int)sg];
                        }
                        catch (Exception ex)
                        {
                            // If the mapping or the index fails, the first image in the list is
                            // shown instead of leaving the cell without an image.
                            e.Value = imglstStatusImages[0];
                            logger.Error("DeviceAccounts.dataGridViewAccounts_CellFormatting()", ex);
                        }
                    }
                    
                }
                else
                {
                    // Empty database values are shown as blank text.
                    if (e.Value is DBNull) e.Value = string.Empty;
                    else if (AccountInfo.AccountInfo.Inited) // the accounting view (part 001) runs in the workbench only: its window needs the workbench's (none in the setup tool)
                    {
                        // Raw values are formatted per column and device by AccountInfo; a null or
                        // empty result keeps the raw value.
                        string sVal = AccountInfo.AccountInfo.Instance.GetFormatedDataString(sColName, DeviceId, e.Value.ToString());
                        if (sVal != null && sVal.Length > 0)  e.Value = sVal;
                    }
                }
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled) logger.Debug("DeviceAccounts.dataGridViewAccounts_CellFormatting()", ex);
            }
        }


        private void dataGridViewAccounts_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridViewColumnCollection columns = dataGridViewAccounts.Columns;
            // If ACCOUNT_ID no longer has Programmatic sort mode, the grid has generated fresh
            // columns that ResetListViewColumn has not seen.
            if (columns.Contains("ACCOUNT_ID") && columns["ACCOUNT_ID"].SortMode != DataGridViewColumnSortMode.Programmatic)
            {
                // under Mono the grid generates its columns again (after the icon column) once its handle is created: set them up again
                if (columns.Contains("ACCOUNT_STATUS_ICON")) columns.Remove("ACCOUNT_STATUS_ICON");
                firstReset = true;
                ResetListViewColumn();
            }
            // Sorting runs after every binding completion, including the one caused by assigning a
            // new table in UpdateDisplay.
            Sort();
        }

        #endregion DataView Settings

        #region SubElements Event Handler

        /// <summary>
        /// Each selected grid row is mapped to its data row by index, and the result is true as
        /// soon as one carries the "Total" ID. Rows whose lookup fails are logged and skipped.
        /// </summary>
        private bool IsTotalRowSelected
        {
            get
            {
            DataRow currentDataRow;
            string _sAccountID;

            foreach (DataGridViewRow cell in dataGridViewAccounts.SelectedRows)
            {
                try
                {
                    currentDataRow = GetCompleteDataRowByIndex(cell.Index);
                    _sAccountID = Convert.IsDBNull(currentDataRow["ACCOUNT_ID"]) ?
                        null : (string)currentDataRow["ACCOUNT_ID"];

                    if (_sAccountID != null && _sAccountID == "Total") return true;
                }
                catch (Exception ex)
                {
                    logger.Debug("CounterSummary.IsTotalRowSelect " + ex.Message);
                }
            }
            return false;

            }
        }

        private void dataGridViewAccounts_SelectionChanged(object sender, EventArgs e)
        {
            // The Total row cannot stay selected: it is deselected and, unless every row is
            // selected, the binding source's current position moves one row on, away from the
            // Total row at the top.
            if ( IsTotalRowSelected){
                DataRow currentDataRow;

                foreach (DataGridViewRow cell in dataGridViewAccounts.SelectedRows)
                {
                    currentDataRow = GetCompleteDataRowByIndex(cell.Index);

                    if (currentDataRow!=null && Convert.ToString(currentDataRow["ACCOUNT_ID"]) == "Total")
                    {
                        if (dataGridViewAccounts.RowCount != dataGridViewAccounts.SelectedRows.Count) deviceAccountsBS.MoveNext();
                        cell.Selected = false;
                    }
                }
            }
            
            // The command states are refreshed after each selection change, including those made
            // by the code above.
            UpdateControls();
        }

        /// <summary>
        /// Eventhandler for the new counter button.
        /// </summary>
        private void tSBNew_Click(object sender, EventArgs e)
        {
            try
            {
                // The maximum check shows its own warning, so the click just ends.
                if (CheckIfAccountReachedMaximum()) return;

                logger.Debug("tSBNew_Click(): ModelName = " + ModelName ?? "null");
                logger.Debug("tSBNew_Click(): accController = " + accController ?? "null");

                NewAccount newAccount;
                // multiset
                if (multiSetStyle)
                {
                    // In multi-set mode the new-account dialog gets the model and the current
                    // table; for one device it gets a map from the device ID to its model.
                    newAccount = new NewAccount(accountModel, accountsTable);
                }
                else
                {
                    newAccount = new NewAccount(new Dictionary<string, AccountModel>() { 
                    { DeviceId, AccountController.GetDeviceModel(ModelName) }
                    });
                }

                logger.Debug("tSBNew_Click(): NewAccount newAccount created");

                if (newAccount.ShowDialog() == DialogResult.OK)
                {
                    if (multiSetStyle)
                    {
                        // The cast requires accountsTable to be an ACC_COUNTERS typed table. The
                        // new row and the new Account object are added together so the grid and
                        // the property lookup agree.
                        AccountInfoDataSet.ACC_COUNTERSRow row = (AccountInfoDataSet.ACC_COUNTERSRow)accountsTable.NewRow();
                        row.ACCOUNT_ID = newAccount.AccountContent.AccountId;
                        row.ACCOUNT_NAME = newAccount.AccountContent.AccountName;
                        row.ACCOUNT_SUBNAME = newAccount.AccountContent.AccountSubName;
                        row.DEVICE_ID = "deviceID";

                        accountsTable.Rows.Add(row);
                        Account.Data.AccountInfoData.Account acc = new Account.Data.AccountInfoData.Account();
                        acc.AccountID = newAccount.AccountContent.AccountId;
                        acc.AccountName = newAccount.AccountContent.AccountName;
                        acc.AccountSubName = newAccount.AccountContent.AccountSubName;

                        accounts.Add(acc);

                        UpdateDisplay();
                    }
                    else
                    {
                        // In single-device mode nothing is added locally; this form redraws only
                        // when one of its subscribed accounting events arrives.
                        List<AccountContent> content = new List<AccountContent>();
                        content.Add(newAccount.AccountContent);

                        UiController.AccountContentL = content;
                        UiController.DoOperation(UIController.AccountOperations.NewAccount);
                    }
                }
                // The dialog is closed whether or not it returned OK.
                newAccount.Close();
            }
            catch (Exception ex)
            {
                logger.Error("DeviceAccounts.tSBNew_Click", ex);
                logger.Debug(ex.StackTrace);
            }
        }

        private void tSBAdd_Click(object sender, EventArgs e)
        {
            // Adding is refused once the account maximum is reached; removing through the same
            // dialog is then also unavailable.
            if (CheckIfAccountReachedMaximum()) return;
            AddRemoveAccounts();
        }

        private void tSBRemove_Click(object sender, EventArgs e)
        {
            RemoveSelectedAccounts();
        }

        private void tSMIRemove_Click(object sender, EventArgs e)
        {
            RemoveSelectedAccounts();
        }


        /// <summary>
        /// Add and remove account from device
        /// </summary>
        private void AddRemoveAccounts()
        {
            AddAccounts addRemove;

            if( !multiSetStyle )
            {
                try
                {
                    // For one device the dialog's result list is handed to UiController and
                    // applied with the AddAccount operation.
                    addRemove = new AddAccounts(DeviceId, ModelName);
                    if (addRemove.ShowDialog() == DialogResult.OK)
                    {
                        UiController.AccountContentL = addRemove.AccountContentL;
                        UiController.DoOperation(UIController.AccountOperations.AddAccount);
                    }
                    addRemove.Dispose();
                }
                catch (Exception ex)
                {
                    if (logger.IsErrorEnabled) logger.Error("DeviceAccounts.tSBRemove_Click", ex);
                }
            }
            else
            {
                // In multi-set mode the dialog offers all unique accounts known in memory and
                // compares them with the current table.
                DataTable allAccounts = AccountInfoMemoryDB.GetAllUniqueAccounts();

                addRemove = new AddAccounts(multiSetStyle, accountsTable, allAccounts, accountModel);
                if (addRemove.ShowDialog() == DialogResult.OK)
                {
                    List<AccountContent> list = addRemove.AccountContentL;
                    foreach (AccountContent accountContent in list)
                    {
                        // Checked entries are appended to both the table and the list; unchecked
                        // ones are removed from both.
                        if (accountContent.IsChecked)
                        {
                            AccountInfoDataSet.ACC_COUNTERSRow row = (AccountInfoDataSet.ACC_COUNTERSRow)accountsTable.NewRow();
                            row.ACCOUNT_ID = accountContent.AccountId;
                            row.ACCOUNT_NAME = accountContent.AccountName;
                            row.ACCOUNT_SUBNAME = accountContent.AccountSubName;
                            row.DEVICE_ID = "deviceID";

                            accountsTable.Rows.Add(row);
                            Account.Data.AccountInfoData.Account acc = new Account.Data.AccountInfoData.Account();
                            acc.AccountID = accountContent.AccountId;
                            acc.AccountName = accountContent.AccountName;
                            acc.AccountSubName = accountContent.AccountSubName;

                            accounts.Add(acc);
                        }
                        else
                        {
                            // Only the first match is removed, and the loop breaks right away
                            // because changing a collection while foreach walks it makes the next
                            // step throw.
                            foreach (AccountInfoDataSet.ACC_COUNTERSRow row in accountsTable.Rows)
                            {
                                if (row.ACCOUNT_ID == accountContent.AccountId)
                                {
                                    accountsTable.Rows.Remove(row);
                                    break;
                                }
                            }
                            foreach (Account.Data.AccountInfoData.Account acc in accounts)
                            {
                                if (acc.AccountID == accountContent.AccountId)
                                {
                                    accounts.Remove(acc);
                                    break;
                                }
                            }
                        }
                    }
                    UpdateDisplay();
                }
                addRemove.Dispose();
            }
        }

        /// <summary>
        /// Remove selected accounts from device
        /// </summary>
        private void RemoveSelectedAccounts()
        {
            try
            {
                // Only multi-set lists are edited here; in single-device mode this method does
                // nothing.
                if (multiSetStyle)
                {

                    string accountID;
                    foreach (DataGridViewRow row in dataGridViewAccounts.SelectedRows)
                    {
                        // The ID is read from the grid cell, which requires an ACCOUNT_ID column.
                        // The removals touch accountsTable, not the bound copy, so the selected
                        // grid rows stay valid while the loop runs.
                        accountID = (string)row.Cells["ACCOUNT_ID"].Value;

                        foreach (AccountInfoDataSet.ACC_COUNTERSRow dr in accountsTable.Rows)
                        {
                            if (dr.ACCOUNT_ID == accountID)
                            {
                                accountsTable.Rows.Remove(dr);
                                break;
                            }
                        }
                        foreach (Account.Data.AccountInfoData.Account acc in accounts)
                        {
                            if (acc.AccountID == accountID)
                            {
                                accounts.Remove(acc);
                                break;
                            }
                        }
                    }
                    // The grid is rebuilt once after all removals.
                    UpdateDisplay();
                }
            }
            catch (Exception ex)
            {
                logger.Error("DeviceAccounts.RemoveSelectedAccounts", ex);
            }

        }

        private void tSBAccProp_Click(object sender, EventArgs e)
        {
            ShowAccountProperties();
        }

        private void tSMIAccProp_Click(object sender, EventArgs e)
        {
            ShowAccountProperties();
        }

        private void ShowAccountProperties()
        {
            try
            {
                DataTable table = null;
                // Uses the binding source's current row.
                object accountID = GetCurrentRow["ACCOUNT_ID"];
                if (accountID == null) return;

                Account.Data.AccountInfoData.Account currentAccount = null;

                if (multiSetStyle)
                {
                    // The matching Account is found by comparing IDs as strings; if none matches,
                    // the method returns after this block without opening a dialog.
                    foreach (Account.Data.AccountInfoData.Account acc in accounts)
                    {
                        if (acc.AccountID.ToString() == accountID.ToString())
                        {
                            currentAccount = acc;
                            break;
                        }
                    }

                }
                else // console style window
                {
                    // The device's counters are read again and the edited account's row, found by
                    // the key pair device ID and account ID, is taken out, so that the properties
                    // dialog receives only the other accounts.
                    table = AccountInfoMemoryDB.GetDeviceCounters(DeviceId);
                    DataRow currentRow = table.Rows.Find(new object[] { DeviceId, accountID });
                    table.Rows.Remove(currentRow);

                    // The properties window takes its table through a static property, so it must
                    // be set before the dialog is shown.
                    Fenvevo.Account.Applications.AccountProperties.Gui.AccountProperties.Table = table;
                    Fenvevo.Account.Applications.AccountProperties.Gui.AccountProperties.ShowDialogForDeviceAccount(DeviceId, accountID.ToString());

                    return;
                }

                if (currentAccount == null) return;

                // In multi-set mode a property controller is built around the in-memory Account,
                // and the same other-accounts table is prepared from a clone of accountsTable.
                AccountPropertyController accPropController = new AccountPropertyController(accountModel, currentAccount, multiSetStyle, true, true);
                
                table = accountsTable.Clone();
                foreach (DataRow row in accountsTable.Rows)
                {
                    if (Convert.ToString(row["ACCOUNT_ID"]) != currentAccount.AccountID)
                        table.ImportRow(row);
                }

                Fenvevo.Account.Applications.AccountProperties.Gui.AccountProperties.Table = table;

                Fenvevo.Account.Applications.AccountProperties.Gui.AccountProperties properties = 
                    new Fenvevo.Account.Applications.AccountProperties.Gui.AccountProperties(accPropController, multiSetStyle, (string[])null);

                if (properties.ShowDialog(this) == DialogResult.OK)
                {
                    // After OK the values are copied back into the Account, and then name and
                    // subname are copied into the matching table row.
                    AccountsValue _newValue = accPropController.ValueToSave;
                    
                    currentAccount.AccountName = _newValue.AccountName;
                    currentAccount.AccountSubName = _newValue.AccountSubName;
                    // Each restriction is stored as "limit(balance)": the limit enum cast to int,
                    // then the balance in parentheses; a limit that casts to 1 with a balance of
                    // 250 gives "1(250)".
                    currentAccount.CopyFullColorR = string.Format("{0}({1})", ((int)_newValue.BalLimitValue.BalLim_CopyFullColor).ToString(), _newValue.BalItemValue.BalItem_CopyFullColor.ToString());
                    currentAccount.CopySinglecolorR = string.Format("{0}({1})", ((int)_newValue.BalLimitValue.BalLim_CopyMonoColor).ToString(), _newValue.BalItemValue.BalItem_CopyMonoColor.ToString());
                    currentAccount.CopyTotalR = string.Format("{0}({1})", ((int)_newValue.BalLimitValue.BalLim_CopyTotal).ToString(), _newValue.BalItemValue.BalItem_CopyTotal.ToString());
                    currentAccount.PrintFullColorR = string.Format("{0}({1})", ((int)_newValue.BalLimitValue.BalLim_PrinterFullColor).ToString(), _newValue.BalItemValue.BalItem_PrinterColor.ToString());
                    currentAccount.PrintSingleColorR = string.Format("{0}({1})", ((int)_newValue.BalLimitValue.BalLim_TotalMonoColorPrint).ToString(), _newValue.BalItemValue.BalItem_TotalMonoColorPrint.ToString());
                    currentAccount.PrintTotalR = string.Format("{0}({1})", ((int)_newValue.BalLimitValue.BalLim_PrinterTotal).ToString(), _newValue.BalItemValue.BalItem_PrinterTotal.ToString());
                    currentAccount.FAXTransmissionR = string.Format("{0}({1})", ((int)_newValue.BalLimitValue.BalLim_FaxSend).ToString(), _newValue.BalItemValue.BalItem_FaxSend.ToString());
                    currentAccount.ScanOtherR = string.Format("{0}({1})", ((int)_newValue.BalLimitValue.BalLim_ScanOther).ToString(), _newValue.BalItemValue.BalItem_ScanOther.ToString());
                    currentAccount.ScanTotalR = string.Format("{0}({1})", ((int)_newValue.BalLimitValue.BalLim_ScanTotal).ToString(), _newValue.BalItemValue.BalItem_ScanTotal.ToString());
                    // The fax port restriction is stored as its integer value only.
                    currentAccount.FAXTransmissionPortR = ((int)_newValue.FaxPortRestriction).ToString();

                    // Only the name and subname reach the table row, and only the first row with
                    // the same ID is updated.
                    foreach (AccountInfoDataSet.ACC_COUNTERSRow row in accountsTable.Rows)
                    {
                        if (row.ACCOUNT_ID == currentAccount.AccountID)
                        {
                            row.ACCOUNT_NAME = currentAccount.AccountName;
                            row.ACCOUNT_SUBNAME = currentAccount.AccountSubName;
                            break;
                        }
                    }
                    UpdateDisplay();
                }
            }
            catch (AccountControllerException e)
            {
                logger.Debug("DeviceAccounts.AccountProperties", e);
            }
            catch (Exception e)
            {
                logger.Debug("DeviceAccounts.AccountProperties", e);
            }
        }

        /// <summary>
        /// Method for backround processing from loading window (for saving account properties)
        /// Method send result to LoadingWindow at the end of processing
        /// </summary>
        /// <param name="progSender">delegate for progress</param>
        /// <param name="prms">parameters for delegate</param>
        private void SaveAccountProperties(IProgressSender progSender, object[] prms)
        {            
            // Background routine for a loading window: prms[0] must be an AccountsValue, otherwise
            // the method returns without reporting anything.
            if (prms == null || prms.Length < 1) return;

            AccountsValue accValue = prms[0] as AccountsValue;

            if (Controller != null && accValue != null)
            {
                bool hasError = false;
                try
                {
                    // If unlocking fails, nothing is edited and no error is reported, so the
                    // progress window closes as on success.
                    if (Unlock())
                    {
                        try
                        {
                            Controller.EditAccount(accValue);
                        }
                        finally
                        {
                            // LockSecurity runs in finally so the device is locked again even when
                            // EditAccount throws.
                            Controller.LockSecurity();
                        }

                        // After a successful edit the account is polled again so the stored
                        // counters match the device.
                        AccountPolling.RefreshAccount(deviceId, accValue.AccountID);
                    }
                }
                catch (AccountControllerException exc)
                {
                    logger.Debug("DeviceAccounts.SaveAccountProperties", exc);
                    progSender.SendMessage(string.Format(LocalizeManager.GetLocalized("accountError"), accValue.AccountID), ProgressSenderIconList.Error);
                    hasError = true;
                }
                catch (Exception exc)
                {
                    logger.Debug("DeviceAccounts.SaveAccountProperties", exc);
                    progSender.SendMessage(string.Format(LocalizeManager.GetLocalized("accountError"), accValue.AccountID), ProgressSenderIconList.Error);
                    hasError = true;
                }

                // The progress window closes by itself only when no error occurred; after an error
                // it stays open to show the message.
                progSender.ThreadFinished(true);  // finish current method
                if (!hasError) progSender.CloseProgress();  // close progress window after 2sec.
            }
        }

        private void tSBRefresh_Click(object sender, EventArgs e)
        {
            // The selected IDs are passed as a list, which sets a continuous progress bar whose
            // maximum is the selection count. RefreshAccounts then refreshes the whole device and
            // resets the maximum to 100.
            CreateProgressWindow(new ProgressRoutineDelegateParams(RefreshAccounts), LocalizeManager.GetLocalized("refreshAccounts"), new object[] { SelectedAccounts });
        }

        /// <summary>
        /// refresh one account (from context menu)
        /// </summary>
        private void tSMIRefresh_Click(object sender, EventArgs e)
        {
            CreateProgressWindow(new ProgressRoutineDelegateParams(RefreshAccounts), LocalizeManager.GetLocalized("refreshAccounts"),
                        new object[] { SelectedAccounts });
        }

        /// <summary>
        /// Shows a modal loading window that runs entryPoint with the given parameters. An object[]
        /// passed as the params argument becomes the parameter array itself, so the refresh
        /// handlers add a single parameter, the list.
        /// </summary>
        private void CreateProgressWindow(ProgressRoutineDelegateParams entryPoint, string caption, params object[] parameters)
        {
            LoadingWindow window = new LoadingWindow();
            window.SetWindowCaption(caption);
            window.IsCloseOnCancel(true);
            window.SetHeaderText(LocalizeManager.GetLocalized("Loading"));

            CoperUtilites.SetProgressStandardColumns(window);
            window.ProcessParamsDelegate = entryPoint;
            foreach (object param in parameters)
            {
                // A list parameter sets a continuous bar with one step per item, for example 3
                // selected accounts give a maximum of 3; any other parameter switches to the
                // marquee style.
                if (param is IList)
                {
                    window.SetProgressMaximum(((IList)param).Count);
                    window.SetProgressType(ProgressBarStyle.Continuous);
                }
                else
                   window.SetProgressType(ProgressBarStyle.Marquee);

                window.AddParameter(param);
            }
            window.ShowDialog();
        }

        private void RefreshAccounts(IProgressSender sender, object[] arrIds)
        {
            bool wasErrors = false;

            // The user must log in to the device first; the result of the attempt is left in
            // sender.Result.
            if (!GuiCheckLogin.Login(sender, DeviceId, GuiCheckLogin.LoginLevel.User))
            {
                wasErrors = true;
                // If the user cancelled the login, the window finishes and closes without an error
                // message.
                if (sender.Result is DialogResult)
                {
                    if ((DialogResult)sender.Result == DialogResult.Cancel)
                    {
                        sender.ThreadFinished(false);
                        sender.CloseProgress();
                        return;
                    }
                }
                // The shown reason is the exception message or string returned by the login, or a
                // generic authentication error otherwise.
                string _sMessage = LocalizeManager.GetLocalized("authenticationError");
                if (sender.Result is Exception) _sMessage = ((Exception)sender.Result).Message;
                else if (sender.Result is string) _sMessage = (string)sender.Result;

                CoperUtilites.AddExtendedMessage(sender, deviceId, LocalizeManager.GetLocalized("connectingToDevice"),
                    LocalizeManager.GetLocalized("Failed"), _sMessage, ProgressSenderIconList.Error, false);

                sender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));
                sender.ThreadFinished(false);  // finish current method
                sender.OpenDetails();
            }
            else
            {
                // Polling reports overall progress as TotalProgress, and the maximum of 100
                // suggests it counts in percent.
                sender.SetProgressMaximum(100);

                IEventManager manager = EventManagerFactory.GetEventManager();
                GlobalEventHandler eventHandlerUpdate =
                    delegate(object senderE, GlobalEventArgs e)
                    {
                        // The handler reads the polling result from the event. A result at
                        // Progress 100 adds a success line for its device, and any failed result
                        // sets wasErrors, which the anonymous method shares with the enclosing
                        // method.
                        AccountPollingResult result = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;
                        if (result != null)
                        {
                            if (result.Result)
                            {
                                if (result.Progress == 100)
                                {
                                    CoperUtilites.AddExtendedDeviceMessage(sender, result.DeviceID, LocalizeManager.GetLocalized("Refresh device"),
                                            LocalizeManager.GetLocalized("Success"), "", ProgressSenderIconList.Success);
                                }
                                sender.SendProgress(result.TotalProgress);
                            }
                            else 
                            {
                                CoperUtilites.AddExtendedDeviceMessage(sender, result.DeviceID, LocalizeManager.GetLocalized("Refresh device"),
                                            LocalizeManager.GetLocalized("Failed"), result.Reason, ProgressSenderIconList.Error);

                                wasErrors = true;
                            }
                        }
                    };
                manager.AddHandler("ACCOUNT_POLLING_RESULT", eventHandlerUpdate);

                // When the loading window reports a cancel and the sender is marked cancelled, the
                // cancel is passed on to polling as ACCOUNT_POLLING_CANCLE_EVENT.
                GlobalEventHandler eventHandlerCancel =
                    delegate(object senderE, GlobalEventArgs e)
                    {
                        if (sender.IsCanceled)
                        {
                            GlobalEventArgs eventArgs = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
                            EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, eventArgs);
                        
                        }
                    };
                manager.AddHandler("LOADING_WINDOW_CANCELED", eventHandlerCancel);

                // Both handlers are removed as soon as this call returns, so only results raised
                // while it runs reach the progress window.
                AccountPolling.RefreshDeviceImmediate(DeviceId, AccountPolling.AccountPollingProperties.All);
                manager.RemoveHandler("ACCOUNT_POLLING_RESULT", eventHandlerUpdate);
                manager.RemoveHandler("LOADING_WINDOW_CANCELED", eventHandlerCancel);

                // Without errors the window closes; otherwise it stays open with the error header.
                sender.ThreadFinished(false);  // finish current method     
                if (!wasErrors) sender.CloseProgress();
                else sender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));
            }
        }

        /// <summary>
        /// Resets the counters of the selected accounts
        /// </summary>
        private void tSMIResCoun_Click(object sender, EventArgs e)
        {
            ResetSelectedAccountsCounters();
        }

        /// <summary>
        /// Method for backround processing from loading window (for reset account counters)
        /// </summary>
        /// <param name="sender">delegate for progress</param>
        /// <param name="prms">parameters for delegate</param>
        private void ResetCounters(IProgressSender sender, object[] prms)
        {
            bool wasErrors = false;
            List<string> lstSelIds = null;

            // prms[0] must be a list of account IDs and a controller must be obtainable; otherwise
            // the progress window is closed at once.
            if (prms != null && prms.Length > 0 && prms[0] is List<string> && Controller != null) lstSelIds = (List<string>)prms[0];
            else
            {
                sender.CloseProgress();
                return;
            }

            if (!GuiCheckLogin.Login(sender, DeviceId, GuiCheckLogin.LoginLevel.User))
            {
                wasErrors = true;
                if (sender.Result is DialogResult)
                {
                    if ((DialogResult)sender.Result == DialogResult.Cancel)
                    {
                        sender.ThreadFinished(false);
                        sender.CloseProgress();
                        return;
                    }
                }
                string _sMessage = LocalizeManager.GetLocalized("authenticationError");
                if (sender.Result is Exception) _sMessage = ((Exception)sender.Result).Message;
                else if (sender.Result is string) _sMessage = (string)sender.Result;

                CoperUtilites.AddExtendedMessage(sender, deviceId, LocalizeManager.GetLocalized("connectingToDevice"),
                    LocalizeManager.GetLocalized("Failed"), _sMessage, ProgressSenderIconList.Error, false);

                sender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));
                sender.ThreadFinished(false);  // finish current method
                sender.OpenDetails();
            }
            else
            {
                // Each account advances the bar twice, once for the reset and once for the
                // refreshed counters, so 3 accounts give a maximum of 6.
                sender.SetProgressMaximum(lstSelIds.Count * 2);

                // All resets happen inside one unlock; a failure on one account is reported and
                // the loop goes on with the next.
                if (Controller.UnlockSecurity())
                {
                    foreach (string selId in lstSelIds)
                    {
                        try
                        {
                            // A cancel stops the loop before the next account, but the device is
                            // still locked again below.
                            if (sender.IsCanceled) break;

                            Controller.ResetAccountCounter(
                                new AccountsValue(selId)
                            );

                            CoperUtilites.AddExtendedDeviceMessage(
                                sender, DeviceId, string.Format(LocalizeManager.GetLocalized("reset"), selId),
                                LocalizeManager.GetLocalized("Success"), "", ProgressSenderIconList.Success
                            );
                            sender.IncrementProgress();
                        }
                        catch (Exception exc)
                        {
                            CoperUtilites.AddExtendedDeviceMessage(
                                sender, DeviceId, string.Format(LocalizeManager.GetLocalized("errorReset"), selId),
                                LocalizeManager.GetLocalized("Failed"), exc.Message, ProgressSenderIconList.Error
                            );
                            wasErrors = true;
                        }
                    }
                }
                else
                {
                    // If unlocking fails, no reset is tried and one generic failure line is added.
                    wasErrors = true;
                    CoperUtilites.AddExtendedDeviceMessage(
                        sender, DeviceId, "",
                        "Failed", "UNEXPECTED_RESPONSE", ProgressSenderIconList.Error
                    );
                }

                // Locking is tried in every case, even after a failed unlock, and a failure here
                // counts as an error.
                try
                {
                    Controller.LockSecurity();
                }
                catch (Exception exc)
                {
                    logger.Debug("DeviceAccounts.ResetCounters", exc);
                    wasErrors = true;
                    CoperUtilites.AddExtendedDeviceMessage(
                        sender, DeviceId, "",
                        LocalizeManager.GetLocalized("Failed"), exc.Message, ProgressSenderIconList.Error
                    );
                }

                // After a cancel, the refresh step is skipped and the window closes.
                if (sender.IsCanceled)
                {
                    sender.ThreadFinished(false);
                    sender.CloseProgress();
                    return;
                }

                IEventManager manager = EventManagerFactory.GetEventManager();
                GlobalEventHandler eventHandler =
                    delegate(object senderE, GlobalEventArgs e)
                    {
                        // Refresh results arrive per account under REFRESH_ACCOUNT_RESULT; each
                        // success is the second progress step for that account.
                        AccountPollingResult result = e["REFRESH_ACCOUNT_RESULT"] as AccountPollingResult;
                        if (result != null)
                        {
                            if (result.Result)
                            {
                                CoperUtilites.AddExtendedDeviceMessage(sender, result.DeviceID,
                                    string.Format(LocalizeManager.GetLocalized("refresh"), result.AccountID), LocalizeManager.GetLocalized("Success"),
                                    "", ProgressSenderIconList.Success);
                                sender.IncrementProgress();
                            }
                            else if (result.IsTimeout)
                            {
                                // A timeout is reported as a connection failure rather than as a
                                // refresh failure.
                                CoperUtilites.AddExtendedMessage(
                                    sender, result.DeviceID, LocalizeManager.GetLocalized("connectingToDevice"),
                                    LocalizeManager.GetLocalized("Failed"), result.Reason, ProgressSenderIconList.Error, false);
                                wasErrors = true;
                            }
                            else
                            {
                                CoperUtilites.AddExtendedDeviceMessage(sender, result.DeviceID,
                                    (result.AccountID != null) ? string.Format(LocalizeManager.GetLocalized("errorRefresh"), result.AccountID)
                                                   : LocalizeManager.GetLocalized("Refresh device"), LocalizeManager.GetLocalized("Failed"), result.Reason, ProgressSenderIconList.Error);
                                wasErrors = true;
                            }
                        }
                    };
                manager.AddHandler("REFRESH_ACCOUNT_RESULT", eventHandler);

                GlobalEventHandler eventHandlerCancel =
                    delegate(object senderE, GlobalEventArgs e)
                    {
                        if (sender.IsCanceled)
                        {
                            GlobalEventArgs eventArgs = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
                            EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, eventArgs);
                        }
                    };
                manager.AddHandler("LOADING_WINDOW_CANCELED", eventHandlerCancel);

                // The handlers only see results raised while RefreshAccounts runs, since they are
                // removed right after it returns.
                AccountPolling.RefreshAccounts(DeviceId, lstSelIds);
                manager.RemoveHandler("REFRESH_ACCOUNT_RESULT", eventHandler);
                manager.RemoveHandler("LOADING_WINDOW_CANCELED", eventHandlerCancel);

                sender.ThreadFinished(false);  // finish current method     
                if (!wasErrors) sender.CloseProgress();
                else sender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));
            }
        }

        private bool Unlock()
        {
            // Returns false without a controller, so callers skip editing instead of failing.
            if (Controller == null) return false;
            return Controller.UnlockSecurity();
        }

        private void tSMIDevAccSett_Click(object sender, EventArgs e)
        {
            // Device accounting settings belong to one device, so multi-set windows ignore the
            // command.
            if (multiSetStyle) return;

            try
            {
                DeviceAccountingSettingsForm.ShowDialogForDevice(deviceId);
            }
            catch (AccountControllerException exc)
            {
                logger.Debug("DeviceAccounts.DeviceAccountingSettings", exc);
            }
            catch (Exception exc)
            {
                logger.Debug("DeviceAccounts.DeviceAccountingSettings", exc);
            }
        }

        private void LockSecurity()
        {
            if (Controller != null) Controller.LockSecurity();
        }

        private DataRow GetCurrentRow
        {
            get
            {
                // The current item of the binding source is a DataRowView over the bound copy; the
                // returned row belongs to CurrentTable, not to accountsTable.
                return ((DataRowView)deviceAccountsBS.Current).Row;
            }
        }

        private void tSCBFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void tSTBFilterValue_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke reapplies the filter at once, so there is no separate apply step.
            tSBApplyFilter.Enabled = tSTBFilterValue.Text.Length > 0;
            ApplyFilter();
        }

        private void tSTBFilterValue_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void tSBApplyFilter_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, which disables this button and reapplies the
            // filter without a search term.
            tSTBFilterValue.Text = string.Empty;
        }

        /// <summary>
        /// Generate expression for search criteria (DataView.RowFilter)
        /// </summary>
        /// <param name="sInput">input string</param>
        /// <returns></returns>
        public string GenerateQuickSearchCriteria(string sInput)
        {
            // Builds a DataView row filter; empty input gives an empty filter.
            if (String.IsNullOrEmpty(sInput)) return string.Empty;
            else
            {
                // The input is escaped first, so characters that are special in a like pattern are
                // matched literally.
                sInput = ConvertHelper.EscapeLikeValue(sInput);

                switch (tSCBFilter.SelectedIndex)
                {
                    // The asterisks make each term a contains-match; for "12" with entry 1 the
                    // result is ACCOUNT_ID like '*12*'. Entry 0 joins ID, name and, if enabled,
                    // subname with OR.
                    case 0:
                        StringBuilder builder = new StringBuilder()
                            .Append("ACCOUNT_ID").Append(" like ").Append("'*").Append(sInput).Append("*'");
                        builder.Append(" OR ").Append("ACCOUNT_NAME").Append(" like ").Append("'*").Append(sInput).Append("*'");
                        if (enableSubname) builder.Append(" OR ").Append("ACCOUNT_SUBNAME").Append(" like ").Append("'*").Append(sInput).Append("*'");
                        return builder.ToString();

                    case 1:
                        return new StringBuilder()
                            .Append("ACCOUNT_ID").Append(" like ").Append("'*").Append(sInput).Append("*'").ToString();

                    case 2:
                        return new StringBuilder()
                            .Append("ACCOUNT_NAME").Append(" like ").Append("'*").Append(sInput).Append("*'").ToString();

                    case 3:
                        return new StringBuilder()
                            .Append("ACCOUNT_SUBNAME").Append(" like ").Append("'*").Append(sInput).Append("*'").ToString();
                }
            }
            // Any other index, including -1 when nothing is selected, gives no filter.
            return string.Empty;
        }

        private void ApplyFilter()
        {
            Cursor.Current = Cursors.WaitCursor;

            // The criteria are rebuilt from scratch each time, since the single-device branch
            // appends to them.
            ClearSearchCriteria();

            if( multiSetStyle )
                searchCriteria = GenerateQuickSearchCriteria(tSTBFilterValue.Text);
            else {
                // Single-device filters always limit rows to this device, with quotes in the ID
                // doubled; device "d1" and input "12" on entry 1 give DEVICE_ID='d1' AND
                // (ACCOUNT_ID like '*12*').
                searchCriteria += "DEVICE_ID='" + (DeviceId ?? string.Empty).Replace("'", "''") + "'";
                string _sExpression = GenerateQuickSearchCriteria(tSTBFilterValue.Text);
                if (!string.IsNullOrEmpty(_sExpression)) searchCriteria += " AND ("+ _sExpression+")";
            }

            // The selection is saved before the rebind clears it and restored afterwards by
            // account ID.
            List<string> lstSelAccounts = SelectedAccounts;
            UpdateDisplay();
            SelectDetailview(lstSelAccounts);

            Cursor.Current = Cursors.Default;
        }

        private void SelectDetailview(List<string> lstSelAccounts)
        {
            // Reselects every visible row whose account ID is in the saved list and deselects all
            // others.
            if (lstSelAccounts == null) return;

            for (int i = 0; i < dataGridViewAccounts.RowCount; i++)
            {
                try
                {
                    DataRow acc = GetCompleteDataRowByIndex(i);
                    string sID = acc["ACCOUNT_ID"].ToString();

                    dataGridViewAccounts.Rows[i].Selected = lstSelAccounts.Contains(sID);
                }
                catch (Exception ex)
                {
                    if (logger.IsDebugEnabled) logger.Debug("DeviceAccounts.SelectDetailview()", ex);
                }
            }

            // Invalidate followed by Update repaints the grid right away with the restored
            // selection.
            dataGridViewAccounts.Invalidate();
            dataGridViewAccounts.Update();
        }

        private void ClearSearchCriteria()
        {
            searchCriteria = String.Empty;
        }

        private bool CheckIfAccountReachedMaximum()
        {
            // In single-device mode one more than MaxAccount is allowed before the warning,
            // because the incremented value is compared with the counted accounts; with MaxAccount
            // 100 adding stops at 101 accounts and the message shows 101.
            int maxAccount = accountModel.MaxAccount;
            if (!multiSetStyle) maxAccount++;

            // AccountsCount counts the rows bound after filtering, so with a filter active only
            // the matching accounts are counted.
            if (AccountsCount < maxAccount) return false;

            string message = String.Format(LocalizeManager.GetLocalized("account_maximum_reach"), maxAccount);
            MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return true;
        }

        private void UpdateControls()
        {
            // An "Other" row may be selected but cannot be removed, and on its own it does not
            // enable the ID export.
            bool otherSelected = SelectedAccounts.Contains("Other");

            // Properties need exactly one account; remove, refresh, export and reset need at least
            // one. SelectedAccountsCount never counts the Total row.
            tSMIAccProp.Enabled = tSBProp.Enabled = SelectedAccountsCount == 1;
            tSMIRemove.Enabled = tSBRemove.Enabled = SelectedAccountsCount > 0 && !otherSelected;
            tSMIRefresh.Enabled = tSDDBExport.Enabled = SelectedAccountsCount > 0;
            tSMIResCoun.Enabled = SelectedAccountsCount > 0;

            int selectedCount = SelectedAccountsCount;
            // For example, "Other" alone leaves the ID export disabled, while "Other" together
            // with one more account enables it.
            tSMIAccID.Enabled = selectedCount >= 2 || (selectedCount == 1 && !otherSelected);

            // The selected and total counts are formatted with N0 in the UI culture, so 1234
            // appears as "1,234" in English.
            lblAccountsAllowed.Text = string.Format(LocalizeManager.GetLocalized("selected_account"),
                SelectedAccountsCount.ToString("N0", Thread.CurrentThread.CurrentUICulture),
                AccountsCount.ToString("N0", Thread.CurrentThread.CurrentUICulture));

            // While filter text is present the filter stays usable even when no row matches, so
            // the user can still change or clear it.
            tSCBFilter.Enabled = tSTBFilterValue.Enabled = !string.IsNullOrEmpty(tSTBFilterValue.Text) || AccountsCount != 0;
        }
        #endregion DataView Settings

        #region Properties

        /// <summary>
        /// Counts the selected rows whose bound data row exists and whose ID is not "Total"; lookup
        /// failures are logged and not counted.
        /// </summary>
        internal int SelectedAccountsCount
        {
            get
            {
            int _count = 0;
            int _index;
            DataRow _currentDataRow;

            foreach (DataGridViewRow cell in dataGridViewAccounts.SelectedRows)
            {
                try
                {
                    _index = cell.Index;
                    _currentDataRow = GetCompleteDataRowByIndex(_index);
                    if (_currentDataRow != null && _currentDataRow["ACCOUNT_ID"] != null && 
                        _currentDataRow["ACCOUNT_ID"].ToString() != "Total") _count++;

                }
                catch (Exception ex)
                {
                    logger.Debug("DeviceAccounts.SelectedAccountsCount ", ex);
                }
            }

            return _count;
            }
        }

        public UIController UiController
        {
            get { return uIcontroller; }
            set { uIcontroller = value; }
        }

        internal int AccountsCount
        {
            get
            {
                // Multi-set lists have no Total row, so every bound row counts.
                if (multiSetStyle) return deviceAccountsBS.Count;

                // Otherwise one row is taken off for the Total row when there is more than one; 5
                // bound rows give 4 accounts, and an empty result stays 0.
                return deviceAccountsBS.Count > 1 ? deviceAccountsBS.Count - 1 : deviceAccountsBS.Count;
            }
        }

        public bool IsSF
        {
            get
            {
                // True only when a model is known and its generation is SF.
                return accountModel != null ?
                    (accountModel.DeviceGeneration == AccountModel.DeviceGenerations.SF ? true : false) :
                    false;
            }
        }

        public string DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        public string ModelName
        {
            get { return modelName; }
            set { modelName = value; }
        }

        public string IPAddress
        {
            get { return iPAddress; }
            set { iPAddress = value; }
        }

        public DataTable CurrentTable
        {
            get { return currentTable; }
            set { currentTable = value; }
        }

        public List<string> AllAccounts
        {
            get
            {
                // Walks every grid row, not only selected ones, and returns the account IDs in
                // grid order, leaving out "Other", "Total" and null IDs.
                List<string> arr = new List<string>();

                string accountID;
                DataRow currentDataRow;

                foreach (DataGridViewRow cell in dataGridViewAccounts.Rows)
                {
                    try
                    {
                        currentDataRow = GetCompleteDataRowByIndex(cell.Index);
                        accountID = Convert.IsDBNull(currentDataRow["ACCOUNT_ID"]) ?
                            null : (string)currentDataRow["ACCOUNT_ID"];

                        if (accountID != null && accountID != "Other" && accountID != "Total")
                        {
                            arr.Add(accountID);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (logger.IsDebugEnabled)logger.Debug("DeviceAccounts.AllAccounts() " + ex.Message);
                    }
                }

                return arr;
            }
        }

        private IAccountController Controller
        {
            get
            {
                // Each access retries creation while the controller is still null.
                if (accController == null) CreateController();
                return accController;
            }
        }

        private List<string> SelectedAccounts
        {
            get
            {
                List<string> arr = new List<string>();
                DataRow currentDataRow;
                string accountID;

                // Walks all rows and keeps the selected ones, so IDs come in grid order. Unlike
                // SelectedAccountsCount it keeps "Other" and "Total" rows.
                foreach (DataGridViewRow cell in dataGridViewAccounts.Rows)
                {
                    try
                    {
                        if (cell.Selected)
                        {
                            currentDataRow = GetCompleteDataRowByIndex(cell.Index);
                            accountID = Convert.IsDBNull(currentDataRow["ACCOUNT_ID"]) ?
                                null : (string)currentDataRow["ACCOUNT_ID"];

                            if (accountID != null) arr.Add(accountID);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("DeviceAccounts.SelectedIds() " + ex.Message);
                    }
                }

                return arr;
            }
        }

        internal DataRow GetCompleteDataRowByIndex(int nIdx)
        {
            // Grid row indexes are used as binding source list positions; out-of-range indexes,
            // including -1 from header hits, return null instead of throwing.
            if (nIdx < 0 || nIdx >= deviceAccountsBS.List.Count)
            {
                if (logger.IsDebugEnabled) logger.Debug("DeviceAccounts.GetDeviceCompleteDataRowByIndex(" + nIdx + ") index out of range. deviceAccountsBS.List.Count = " + deviceAccountsBS.List.Count);
                return null;
            }

            return ((DataRowView)(deviceAccountsBS.List[nIdx])).Row;
        }

        private void btnCLose_Click(object sender, EventArgs e)
        {
            // The designer gives this button a Cancel result; setting the form's result in the
            // click handler makes the dialog close with OK.
            DialogResult = DialogResult.OK;
        }
        #endregion Properties

        #region Context Menu

        private void dataGridViewAccounts_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks on data rows are handled. A click inside the current selection
            // keeps it, so the context menu acts on all selected rows.
            if (e.RowIndex == -1 || e.Button != MouseButtons.Right) return;

            foreach (DataGridViewRow row in dataGridViewAccounts.SelectedRows) if (row.Index == e.RowIndex) return;

            foreach (DataGridViewRow row in dataGridViewAccounts.SelectedRows)
            {
                row.Selected = false;
            }

            // A click on an unselected row clears the selection and makes that row current, so the
            // menu then applies to the clicked row.
            deviceAccountsBS.Position = e.RowIndex;
        }

        private void dataGridViewAccounts_MouseClick(object sender, MouseEventArgs e)
        {
            // The context menu opens only below the column headers, at the cursor position.
            if (e.Button == MouseButtons.Right && e.Location.Y > dataGridViewAccounts.ColumnHeadersHeight) contextMenuStrip.Show(Cursor.Position);
        }

        #endregion Context Menu

        private void DeviceAccounts_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the handlers added in the constructor, so the memory event manager no longer
            // calls into a closed form.
            if (!multiSetStyle)
            {
                IEventManager manager = EventManagerFactory.GetEventManager();
                manager.RemoveHandler("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_ACCOUNT", OnDeviceAccountsDataChagned);
                manager.RemoveHandler("EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT", OnDeviceAccountsDataChagned);
                manager.RemoveHandler("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT", OnDeviceAccountsDataChagned);
                manager.RemoveHandler("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS", OnDeviceAccountsDataChagned);
            }
        }

        private bool IsTotalRowClicked
        {
            get
            {
                try
                {
                    // The cursor position is converted to grid coordinates and hit-tested. A hit
                    // on the header or outside the rows gives no data row, and that counts as a
                    // Total click too.
                    Point p = dataGridViewAccounts.PointToClient(Cursor.Position);
                    DataGridView.HitTestInfo info = dataGridViewAccounts.HitTest(p.X, p.Y);

                    if (info != null)
                    {
                        DataRow currentDataRow = GetCompleteDataRowByIndex(info.RowIndex);

                        return (currentDataRow == null || Convert.ToString(currentDataRow["ACCOUNT_ID"]) == "Total");
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("Fenvevo.Account.Applications.DeviceAccount.IsTotalRowClicked Exception catch", ex);
                }
                return false;
            }
        }


        private void dataGridViewAccounts_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double clicks on the Total row, the header or empty space are ignored; otherwise a
            // left double click opens properties when exactly one row is selected and the
            // properties button is enabled.
            if (IsTotalRowClicked) return;

            if (e.Button == MouseButtons.Left)
            if (dataGridViewAccounts.SelectedRows.Count == 1 && tSBProp.Enabled)
                ShowAccountProperties();
        }

        private void tSMIHelp_Click(object sender, EventArgs e)
        {
            HelpCommand();
        }

        private void tSBHelp_Click(object sender, EventArgs e)
        {
            HelpCommand();
        }

        private void HelpCommand()
        {
        }

        #region öäü Sortierung für Device-Accounts öäü

        /// <summary>
        /// The initial value matches no column name, so the first header click always sorts
        /// ascending.
        /// </summary>
        private string sPrevColumn = " ";
        private string sSortColumn = null;
        private bool bAscending = true;

        public string SortColumn
        {
            get { return sSortColumn; }
            set { sSortColumn = value; }
        }

        public string PrevColumn
        {
            get { return sPrevColumn; }
            set { sPrevColumn = value; }
        }

        private void dataGridViewAccounts_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0) return;
                DataGridViewColumn clickedColumn = dataGridViewAccounts.Columns[e.ColumnIndex];

                // The DEVICE_ID column and the icon column are not sortable from the header.
                if (clickedColumn.Name == "DEVICE_ID" ||
                       clickedColumn.Name == "ACCOUNT_STATUS_ICON") return;

                if (!(e.Button == MouseButtons.Left)) return;

                SortColumn = clickedColumn.Name;
                // Clicking the same header again flips the direction; a different header starts
                // ascending.
                if (clickedColumn.Name.Equals(PrevColumn))
                {
                    if (bAscending) bAscending = false; else bAscending = true;
                }
                else bAscending = true;

                PrevColumn = clickedColumn.Name;
                Sort();
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled) logger.Debug("DeviceAccounts.dataGridViewAccounts_ColumnHeaderMouseClick()", ex);
            }
        }
        #endregion öäü Sortierung für Device-Accounts öäü

        private void tSBDevAccSettings_Click(object sender, EventArgs e)
        {
            tSMIDevAccSett_Click(sender, e);
        }

        private void tSMIAccInf_Click(object sender, EventArgs e)
        {
            try
            {
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Export.ExportAccountingInformationWithProgressBar(SelectedAccounts, deviceId, false, saveFileDialog1.FileName, Export.AccountingDataExportType.AccountingInformation);
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountDevices.tSMIAccInf_Click", ex);
            }
        }

        private void tSMICountInf_Click(object sender, EventArgs e)
        {
            try
            {
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Export.ExportAccountingInformationWithProgressBar(SelectedAccounts, deviceId, false, saveFileDialog1.FileName, Export.AccountingDataExportType.CounterInformation);
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountDevices.tSMICountInf_Click", ex);
            }
        }


        private void tSMIAccID_Click(object sender, EventArgs e)
        {
            // The save dialog filter is switched to CSV for the ID list export and restored
            // afterwards; both catch blocks end normally, so the restore also runs after a failed
            // export.
            string oldSaveDialogFilter = saveFileDialog1.Filter;
            try
            {
                saveFileDialog1.Filter = Export.GetCsvFilter();
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Export.ExportAccountIDListInKXDriverFormatWithProgressBar(GetSelectedAccountIDName(), saveFileDialog1.FileName);
                }
            }
            catch (ExportException exc)
            {
                string message = exc.Message;
                logger.Debug("AccountDevices.tSMIAccList_Click Exception catch: ", exc);
                MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                logger.Error("AccountDevices.tSMIAccList_Click", ex);
            }
            saveFileDialog1.Filter = oldSaveDialogFilter;
        }

        private Dictionary<string,string> GetSelectedAccountIDName()
        {
            Dictionary<string, string> output = new Dictionary<string, string>();
            DataRow currentDataRow;
            string accountID, accountName;

            foreach (DataGridViewRow cell in dataGridViewAccounts.Rows)
            {
                if (cell.Selected)
                {
                    try
                    {
                        currentDataRow = GetCompleteDataRowByIndex(cell.Index);
                        accountID = Convert.IsDBNull(currentDataRow["ACCOUNT_ID"]) ?
                            null : (string)currentDataRow["ACCOUNT_ID"];
                        accountName = Convert.IsDBNull(currentDataRow["ACCOUNT_NAME"]) ?
                            null : (string)currentDataRow["ACCOUNT_NAME"];

                        // Dictionary.Add throws on a repeated account ID; the exception is logged
                        // and only the first entry for that ID is kept.
                        if (accountID != null) output.Add(accountID, accountName);
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("DeviceAccounts.SelectedIds() " + ex.Message);
                    }
                }
            }

            return output;
        }

        private void DeviceAccounts_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The limit is compared without the extra one CheckIfAccountReachedMaximum allows in
            // single-device mode; with MaxAccount 100 and 101 counted accounts, the warning
            // appears and Cancel keeps the form open.
            int maxAccount = accountModel.MaxAccount;

            if (AccountsCount > maxAccount)
            {
                if (MessageBox.Show(this, LocalizeManager.GetLocalized("exc_exceeded_max")+"\r\n" +
                    LocalizeManager.GetLocalized("close_question"), this.Text,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
