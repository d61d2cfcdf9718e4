/*
 * Shows a window listing accounts or accounting devices with their counters, filtered by the quick
 * views under the workbench's selected tree node, topped by a computed total row. UpdateDisplay
 * drives every refresh: GenerateSearchCriteria walks the quick view tree to collect ids, columns,
 * widths and sort settings. The source table from AccountInfoMemoryDB is then filtered, projected
 * to those columns, given helper sort columns and the total row, and bound through
 * counterSummaryBS to the grid. The account type given to the constructor picks the id, status and
 * property names through the switch properties, so it must be set before any refresh. Global data
 * events registered in the constructor rerun the refresh on the workbench thread and are removed
 * when the form closes, while selection, sorting, cell formatting and CSV or XML export all work
 * on the bound table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountInfoExport.Exceptions;
using ExportType = Fenvevo.Account.Applications.AccountInfoExport.Export.ExportType;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Data.DeviceInfoData;
using log4net;

namespace Fenvevo.Account.Applications.AccountInfoExport.CounterSummary
{
    /// <summary>
    /// The summary row is recognised by the text "Total" in its id or status column; the selection,
    /// count and export paths test that value to leave the row out.
    /// </summary>
    public class CounterSummary : Form
    {
        #region Fields

        /// <summary>
        /// Caught exceptions in this form are only logged, mostly at debug level, except export
        /// errors, which are also shown in a message box.
        /// </summary>
        private ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Hours are padded to at least three digits, minutes and seconds to two; D3 is a minimum
        /// width, so 1000 hours prints four digits.
        /// </summary>
        private static string FAXTRANSMISSIONTIME_column_value_format_string = "{0:D3}h{1:D2}m{2:D2}s";
        private AccountInfo.AccountType type;
        /// <summary>
        /// Name of the last clicked header; clicking the same column again flips the sort
        /// direction.
        /// </summary>
        string prevColumn = " ";
        /// <summary>
        /// Cached once non-empty; for the All type it stays empty and is recomputed on every read.
        /// </summary>
        private string statusConst;
        /// <summary>
        /// These backing fields are overwritten by their getters on every read from AccountingType.
        /// </summary>
        private string dbConstId;
        private string constId;
        private string totalConst;

        /// <summary>
        /// Quick views under the selected tree node that belong to the current manager view;
        /// cleared and rebuilt by each GenerateSearchCriteria.
        /// </summary>
        private List<QuickView> listQuickView = new List<QuickView>();

        /// <summary>
        /// Column name to width in pixels, filled by SetColumnWidth from the view's ColumnWidth
        /// property and read by GenerateLVTextColumn.
        /// </summary>
        private Dictionary<string, int> lstColumnWidth;
        /// <summary>
        /// DataView row filter made of id equality terms joined by OR; empty when no view lists
        /// ids, which keeps every row.
        /// </summary>
        private StringBuilder searchCriteria;
        /// <summary>
        /// May carry a trailing direction word, which Sort strips before use.
        /// </summary>
        private string sortColumn;
        private bool sortAscending;
        /// <summary>
        /// Column names from the first view that defines Columns; they decide which columns are
        /// projected into the bound table and which are exported.
        /// </summary>
        private List<string> sDisplayColumns;

        /// <summary>
        /// Full source table before filtering and projection; GetCompleteDataRow searches here,
        /// while GetCompleteDataRowByIndex reads the projected table bound to the grid.
        /// </summary>
        private DataTable CurrentTable;

        private System.ComponentModel.IContainer components = null;
        private BindingSource counterSummaryBS;
        private ImageList imageList;
        private Panel panelControl;
        private Label lblAccountsAllowed;
        private Button btnCLose;
        private Panel panelData;
        private DataGridView dGVCounterSummary;
        private Button btExport;
        private SaveFileDialog sFDExport;

        #endregion

        #region Properties

        /// <summary>
        /// Id column name for the current type, rebuilt from AccountingType on each read. Unknown
        /// throws NotSupportedException and any undefined enum value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string DBConstID
        {
            get
            {
                switch (AccountingType)
                {
                    case AccountInfo.AccountType.AccountingDevicesView:
                        dbConstId = "DEVICE_ID";
                        break;
                    case AccountInfo.AccountType.AccountsView:
                        dbConstId = "ACCOUNT_ID";
                        break;
                    case AccountInfo.AccountType.All:
                        dbConstId = string.Empty;
                        break;
                    case AccountInfo.AccountType.Unknown:
                        throw new NotSupportedException("Unsupported account type " +
                                                        AccountInfo.AccountType.Unknown);
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                return dbConstId;
            }
            set { dbConstId = value; }
        }

        /// <summary>
        /// Name of the view property listing the ids to include; AddingSortingColumn and
        /// AddingTotalRow also test it to tell the two views apart.
        /// </summary>
        public string ConstId
        {
            get
            {
                switch (AccountingType)
                {
                    case AccountInfo.AccountType.AccountingDevicesView:
                        constId = "AccountingDevices";
                        break;
                    case AccountInfo.AccountType.AccountsView:
                        constId = "Accounts";
                        break;
                    case AccountInfo.AccountType.All:
                        constId = string.Empty;
                        break;
                    case AccountInfo.AccountType.Unknown:
                        throw new NotSupportedException("Unsupported account type " +
                                                        AccountInfo.AccountType.Unknown);
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                return constId;
            }
            set { constId = value; }
        }

        /// <summary>
        /// Status column name, also the base of the icon column name, e.g. DEVICE_STATUS gives
        /// DEVICE_STATUS_ICON.
        /// </summary>
        public string StatusConst
        {
            get
            {
                if (string.IsNullOrEmpty(statusConst))
                {
                    switch (AccountingType)
                    {
                        case AccountInfo.AccountType.AccountingDevicesView:
                            statusConst = "DEVICE_STATUS";
                            break;
                        case AccountInfo.AccountType.AccountsView:
                            statusConst = "ACCOUNT_STATUS";
                            break;
                        case AccountInfo.AccountType.All:
                            statusConst = string.Empty;
                            break;
                        case AccountInfo.AccountType.Unknown:
                            throw new NotSupportedException("Unsupported account type " +
                                                            AccountInfo.AccountType.Unknown);
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                return statusConst;
            }
            set { statusConst = value; }
        }

        /// <summary>
        /// Column whose value marks the total row; it names the same status column that
        /// AddingTotalRow fills with "Total".
        /// </summary>
        public string TotalConst
        {
            get
            {
                switch (AccountingType)
                {
                    case AccountInfo.AccountType.AccountingDevicesView:
                        totalConst = "DEVICE_STATUS";
                        break;
                    case AccountInfo.AccountType.AccountsView:
                        totalConst = "ACCOUNT_STATUS";
                        break;
                    case AccountInfo.AccountType.All:
                        totalConst = string.Empty;
                        break;
                    case AccountInfo.AccountType.Unknown:
                        throw new NotSupportedException("Unsupported account type " +
                                                        AccountInfo.AccountType.Unknown);
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                return totalConst;
            }
            set { totalConst = value; }
        }

        /// <summary>
        /// Ids of every grid row except the total row and rows with a null id, read through the
        /// bound row at each grid index; a row that cannot be read is logged and skipped.
        /// UpdateControls uses the count as the overall total.
        /// </summary>
        public List<string> AllItems
        {
            get
            {
                var allList = new List<string>();
                foreach (DataGridViewRow row in dGVCounterSummary.Rows)
                {
                    try
                    {
                        var data_row = GetCompleteDataRowByIndex(row.Index);
                        // The (string) cast expects text ids; any other stored type throws and the
                        // row is skipped.
                        string sID = (Convert.IsDBNull(data_row[DBConstID]))
                                         ? null
                                         : (string)data_row[DBConstID];
                        if (sID != null && sID != "Total")
                            allList.Add(sID);
                    }
                    catch (Exception ex)
                    {
                        if (logger.IsDebugEnabled) logger.Debug("CounterSummary.AllItems() " + ex.Message);
                    }
                }
                return allList;
            }
        }

        /// <summary>
        /// Same filtering as AllItems but over the selected rows, in the grid's selection order;
        /// export and the Export button's enabled state depend on it.
        /// </summary>
        private List<string> SelectedItems
        {
            get
            {
                var selectList = new List<string>();
                foreach (DataGridViewRow row in dGVCounterSummary.SelectedRows)
                {
                    try
                    {
                        var data_row = GetCompleteDataRowByIndex(row.Index);
                        string sID = (Convert.IsDBNull(data_row[DBConstID])) ? null : (string)data_row[DBConstID];
                        if (sID != null && sID != "Total")
                            selectList.Add(sID);
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("CounterSummary.SelectedItems() " + ex.Message);
                    }
                }
                return selectList;
            }
        }

        /// <summary>
        /// Drives every switch property above.
        /// </summary>
        public AccountInfo.AccountType AccountingType
        {
            get { return type; }
            set { type = value; }
        }

        public string SortColumn
        {
            get { return sortColumn; }
            set { sortColumn = value; }
        }

        #endregion

        #region Construction and Initialization

        /// <summary>
        /// Shows the wait cursor while building, centres on the workbench, and titles the form with
        /// the selected quick view name for the two view types; other types keep the title from
        /// resources.
        /// </summary>
        public CounterSummary(AccountInfo.AccountType type)
        {
            InitializeComponent();
            Cursor.Current = Cursors.WaitCursor;
            // Set up form icon
            WindowManager.SetFormIcon(this);
            // convenient way to center a form in relation to the main window.            
            WindowManager.Instance().CenterFormTo(this, WorkbenchForm.Instance);
            // Must be assigned before TotalConst and UpdateDisplay are read, because both switch
            // on it.
            AccountingType = type;
            // The status column starts as the previous column; it is hidden in the grid, so the
            // first header click always sorts ascending.
            prevColumn = TotalConst;

            var accountInfoViewName = WorkbenchForm.Instance.SelectedQuickView.ViewName;
            if (type == AccountInfo.AccountType.AccountsView)
                Text = string.Format(LocalizeManager.GetLocalized("accCount"), accountInfoViewName);
            else if (type == AccountInfo.AccountType.AccountingDevicesView)
                Text = string.Format(LocalizeManager.GetLocalized("accDevCount"), accountInfoViewName);

            // Columns come from the bound table; clearing DataSource lets RefreshDetailView detect
            // the first binding and set the columns up once.
            dGVCounterSummary.AutoGenerateColumns = true;
            dGVCounterSummary.DataSource = null;
            lstColumnWidth = new Dictionary<string, int>();

            // The first refresh runs before the handlers below are added, so no global event can
            // start a refresh during construction.
            UpdateDisplay();

            // Add global event handler.
            IEventManager em = EventManagerFactory.GetEventManager();
            // Each of these events reruns the refresh; CounterSummary_FormClosed removes the same
            // eight, and both lists must stay in step or a handler keeps refreshing a closed form.
            em.AddHandler("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS", OnCounterSummaryDataChagned);
            em.AddHandler("EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE", OnCounterSummaryDataChagned);
            em.AddHandler("EVENT_DEVICE_INFO_DATA_DELETE_DEVICE", OnCounterSummaryDataChagned);
            em.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_DEVICE", OnCounterSummaryDataChagned);
            em.AddHandler("EVENT_DEVICE_MANAGE", OnCounterSummaryDataChagned);
            em.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_ACCOUNT", OnCounterSummaryDataChagned);
            em.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT", OnCounterSummaryDataChagned);
            em.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT", OnCounterSummaryDataChagned);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Depth-first walk over the node and all its descendants, adding each QuickView tag whose
        /// ManagerView property contains the manager view name; any type other than AccountsView
        /// uses the accounting devices name. Nodes without a QuickView tag are not added, but their
        /// children are still visited.
        /// </summary>
        private void FindAccountingViews(TreeNode selectedNode, AccountInfo.AccountType viewType)
        {
            if (selectedNode != null)
            {
                var view = selectedNode.Tag as QuickView;
                if (view != null)
                {
                    var managerView = viewType == AccountInfo.AccountType.AccountsView
                                          ? "AccountInfo_MV_Accounts"
                                          : "AccountInfo_MV_Accounting_Devices";
                    if (view.Properties["ManagerView"].Contains(managerView))
                        listQuickView.Add(view);
                }
                foreach (TreeNode childNode in selectedNode.Nodes)
                {
                    FindAccountingViews(childNode, viewType);
                }
            }
        }

        #endregion

        #region global event handler

        /// <summary>
        /// Reacts to global data events. Device update events are filtered: no refresh when the
        /// event carries no new value, when the device is not in the current table, or when none of
        /// the listed shown properties is in the update. Every other event refreshes
        /// unconditionally. Exceptions are only logged.
        /// </summary>
        private void OnCounterSummaryDataChagned(object sender, GlobalEventArgs e)
        {
            try
            {
                if (logger.IsDebugEnabled) logger.Debug("CounterSummary.OnCounterSummaryDataChagned() " + e.EventType);
                // The refresh goes through the workbench form's Invoke, so nothing is done once
                // that form is disposed.
                if (!WorkbenchForm.Instance.IsDisposed)
                {
                    if (e.EventType == "EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE")
                    {
                        var dataTable = e.GetProperties() as Hashtable;
                        ObjectEntry dev = dataTable.ContainsKey("DeviceInfoDataNewValue")
                                              ? dataTable["DeviceInfoDataNewValue"] as ObjectEntry
                                              : null;
                        // Avoid DataTable issues. Make sure wee need to update the device before doing it.
                        if (dev == null || GetCompleteDataRow(dev.ID) == null)
                            return;

                        // A null property set counts as nothing relevant changed.
                        if (dev.Properties == null ||
                            (!dev.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("SCANNED_PAGE_TOTAL")) &&
                             !dev.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("PRINTED_PAGE_TOTAL")) &&
                             !dev.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("COLOR_MONO")) &&
                             !dev.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("DEVICE_STATUS")) &&
                             !dev.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("DISPLAY_NAME")) &&
                             !dev.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS")) &&
                             !dev.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS_FOR_SORTING")) &&
                             !dev.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("HOST_NAME")) &&
                             !dev.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("MODEL_NAME")) &&
                             !dev.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("BASE_MODEL_NAME"))))
                        {
                            logger.InfoFormat("CounterSummary.OnCounterSummaryDataChagned(): Skipping updating device {0}.",
                                              dev.ID);
                            return;
                        }
                    }
                    
                    // Invoke runs the refresh on the workbench form's thread and blocks this
                    // caller until it finishes.
                    WorkbenchForm.Instance.Invoke(new GlobalEventHandler(UpdateDisplay), new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                logger.Debug("CounterSummary.OnCounterSummaryDataChagned()", ex);
            }
        }
        /// <summary>
        /// Adapter with the GlobalEventHandler signature so the parameterless refresh can be passed
        /// to Invoke.
        /// </summary>
        private void UpdateDisplay(object sender, GlobalEventArgs e)
        {
            UpdateDisplay();
        }

        #endregion

        /// <summary>
        /// Refresh pipeline: rebuild filter and settings, reload the source table, filter and
        /// project it, add helper columns and the total row, rebind, then reapply the sort.
        /// GenerateSearchCriteria runs outside the try, so an exception there, such as a
        /// non-boolean Ascending value, reaches the caller.
        /// </summary>
        private void UpdateDisplay()
        {
            this.GenerateSearchCriteria();
            try
            {
                // Clears the old sort so it is not applied to the new table while binding; Sort
                // sets it again at the end.
                counterSummaryBS.Sort = string.Empty;
                // Only the two view types load a table; for any other type CurrentTable keeps
                // whatever it held before.
                switch (this.AccountingType)
                {
                    case AccountInfo.AccountType.AccountsView:
                        this.CurrentTable = this.GenerateAccountsTable();
                        break;
                    case AccountInfo.AccountType.AccountingDevicesView:
                        this.CurrentTable = AccountInfoMemoryDB.GetAccountingDevices();
                        break;
                }

                // Only current rows matching searchCriteria pass; an empty criteria string keeps
                // all rows.
                var filter = new DataView(this.CurrentTable, searchCriteria.ToString(), null,
                                          DataViewRowState.CurrentRows);

                var temp = new List<string>();
                temp.AddRange(this.sDisplayColumns);
                // We need to remove the $ColumnId_ICON as this is not a data column.
                temp.Remove(this.StatusConst + "_ICON");
                // We need to add the column status if it is missing(DEVICE_STATUS or ACCOUNT_STATUS).
                var containsStatus = false;
                foreach (string column in temp)
                {
                    if (column.Equals(this.StatusConst))
                    {
                        containsStatus = true;
                        break;
                    }
                }
                // The icon column binds to the status column and total-row detection reads it, so
                // it is added when the view does not list it.
                if (!containsStatus && AccountInfo.AccountType.All != this.AccountingType)
                    temp.Insert(1, this.StatusConst);

                // For accounts the id column is appended when missing so selection, lookup and
                // ACCOUNT_ID_INT can use it; reading DBConstID just before fills dbConstId, which
                // this line adds.
                if (this.DBConstID == "ACCOUNT_ID" && !temp.Contains(this.DBConstID)) temp.Add(this.dbConstId);

                // distinct set to true drops rows that are identical across the chosen columns; a
                // column name missing from the source table throws, and the refresh ends in the
                // catch.
                var dt = filter.ToTable(this.CurrentTable.TableName, true, temp.ToArray());
                this.AddingSortingColumn(dt);
                // No total row for an empty result, so an empty filter result shows an empty grid.
                if (dt.Rows.Count > 0) this.AddingTotalRow(dt);

                counterSummaryBS.DataSource = dt;

                // RefreshDetailView comes before Sort: the first call binds the grid and builds
                // the columns whose header glyph Sort sets.
                RefreshDetailView();
                this.Sort();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                logger.Debug("CounterSummary.UpdateDisplay()", ex);
            }
        }

        /// <summary>
        /// Adds SORT_TOTAL_ROW with default 0; AddingTotalRow sets it to 1, so a descending sort on
        /// it keeps the total row first whatever the user sorts by. For accounts, ACCOUNT_ID_INT
        /// gives a numeric key so ids compare as numbers, 9 before 10, not as text.
        /// </summary>
        private void AddingSortingColumn(DataTable table)
        {
            if (table == null) return;

            var dc_sort = new DataColumn("SORT_TOTAL_ROW");
            dc_sort.DataType = typeof(Int32);
            dc_sort.AllowDBNull = true;
            dc_sort.ColumnName = "SORT_TOTAL_ROW";
            dc_sort.DefaultValue = 0;
            table.Columns.Add(dc_sort);

            if (ConstId == "Accounts")
            {
                var dc_acc_id = new DataColumn("ACCOUNT_ID_INT");
                dc_acc_id.DataType = typeof(Int64);
                dc_acc_id.AllowDBNull = true;
                dc_acc_id.ColumnName = "ACCOUNT_ID_INT";
                dc_acc_id.DefaultValue = 0;
                table.Columns.Add(dc_acc_id);
                Int64 acc_id = 0;
                foreach (DataRow row in table.Rows)
                {
                    Int64 temp;
                    try
                    {
                        temp = Convert.ToInt64(row["ACCOUNT_ID"]);
                        // acc_id keeps the running sum of every id parsed so far.
                        acc_id += temp;
                        row["ACCOUNT_ID_INT"] = temp;
                    }
                    catch (Exception)
                    {
                        // An id that does not parse as Int64, including DBNull, gets that running
                        // sum; with ids 5, 7 and abc in that order the keys are 5, 7 and 12.
                        row["ACCOUNT_ID_INT"] = acc_id;
                    }
                }
            }
        }

        /// <summary>
        /// Applies sortColumn and sortAscending to the binding source. The expression always begins
        /// with SORT_TOTAL_ROW DESC so the total row stays on top; for ACCOUNT_ID the numeric
        /// ACCOUNT_ID_INT sorts first and the text id breaks ties. With no sort column nothing
        /// changes.
        /// </summary>
        internal void Sort()
        {
            try
            {
                if (!string.IsNullOrEmpty(sortColumn))
                {
                    var pos = sortColumn.LastIndexOf(' ');
                    // Strips the word after the last space, e.g. "DISPLAY_NAME DESC" becomes
                    // "DISPLAY_NAME", and writes it back to the field.
                    if (pos > 0) sortColumn = sortColumn.Substring(0, pos);
                    // dgvc is null when the grid has no such column; the sort still applies but no
                    // header glyph is set.
                    var dgvc = dGVCounterSummary.Columns[SortColumn];
                    string sortColumnName = null;
                    if (SortColumn == "ACCOUNT_ID")
                        sortColumnName = "ACCOUNT_ID_INT";
                    else
                        sortColumnName = SortColumn;
                    if (sortAscending == true)
                    {
                        counterSummaryBS.Sort = "SORT_TOTAL_ROW DESC, " + sortColumnName + " ASC, " + SortColumn + " ASC";
                        if (dgvc != null) dgvc.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                    else
                    {
                        counterSummaryBS.Sort = "SORT_TOTAL_ROW DESC, " + sortColumnName + " DESC, " + SortColumn +
                                                " DESC";
                        if (dgvc != null) dgvc.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                }
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                    logger.Debug("AccountInfo.FlowController.Sort(" + sortColumn + "," + sortAscending + ")", ex);
            }
        }

        /// <summary>
        /// Loads the accounts table and adds a text ACCOUNT_STATUS column derived from the numeric
        /// ACCOUNT_STATUS_INT through AccountInfoDBConstant. If a step outside the per-row
        /// conversion throws, the error is logged and dt is returned as it stands, null if loading
        /// failed.
        /// </summary>
        private DataTable GenerateAccountsTable()
        {
            DataTable dt = null;
            try
            {
                dt = AccountInfoMemoryDB.GetAccounts();

                var dc = new DataColumn();
                dc.ColumnName = "ACCOUNT_STATUS";
                dc.DataType = typeof(string);
                dc.AutoIncrement = false;
                dc.AutoIncrementSeed = 0;
                dc.AutoIncrementStep = 1;
                dc.ReadOnly = false;
                dt.Columns.Add(dc);

                foreach (DataRow dr in dt.Rows)
                {
                    string status = null;
                    try
                    {
                        // A null status integer is looked up as -1; the (decimal) cast expects
                        // decimal storage, and any other type throws and leaves that row's status
                        // null.
                        var val = (Convert.IsDBNull(dr["ACCOUNT_STATUS_INT"]))
                                      ? new decimal(-1)
                                      : (decimal)dr["ACCOUNT_STATUS_INT"];
                        status = AccountInfoDBConstant.GetAccountStatusByInt((int)val);
                    }
                    catch (Exception ex)
                    {
                        if (logger.IsDebugEnabled)
                            logger.Debug("CounterSummary.GenerateAccountCountersTable() getting status", ex);
                    }
                    dr["ACCOUNT_STATUS"] = status;
                }
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled) logger.Debug("CounterSummary.GenerateAccountCountersTable()", ex);
            }
            return dt;
        }

        /// <summary>
        /// Merges settings from the matching views in tree order. Ids come from each view's ConstId
        /// property split on ';'; a view of ViewType 1, or one without that property, clears all
        /// ids gathered so far. Columns, Ascending and ColumnWidth come from the first view that
        /// has them, SortColumn from the last, so each refresh reloads the sort column from the
        /// views.
        /// </summary>
        private void GenerateSearchCriteria()
        {
            listQuickView.Clear();

            FindAccountingViews(WorkbenchForm.Instance.SelectedQVNode, type);

            List<string> displayItems = new List<string>();
            sDisplayColumns = new List<string>();
            string asort = null;
            string[] widths = null;
            List<string> items;
            foreach (QuickView view in listQuickView)
            {
                if (view.ViewType != 1 &&
                    view.Properties.Contains(ConstId))
                {
                    items = new List<string>(view.Properties[ConstId].Split(';'));
                    // Remove drops only the first "Total" entry in the list.
                    items.Remove("Total");
                    displayItems.AddRange(items);
                }
                else
                    displayItems.Clear();

                if (view.Properties.Contains("Columns") && sDisplayColumns.Count < 1)
                    sDisplayColumns.AddRange(view.Properties["Columns"].Split(';'));
                if (view.Properties.Contains("SortColumn"))
                    sortColumn = view.Properties["SortColumn"];
                if (null == asort && view.Properties.Contains("Ascending"))
                    asort = view.Properties["Ascending"];

                if (null == widths && view.Properties.Contains("ColumnWidth"))
                    widths = view.Properties["ColumnWidth"].Split(';');
            }
            // Called even when no widths were found, so widths from an earlier refresh are
            // cleared.
            SetColumnWidth(widths);

            searchCriteria = new StringBuilder();
            foreach (string itm in displayItems)
            {
                if (searchCriteria.Length > 0)
                    searchCriteria.Append(" OR ");
                // Quotes are doubled so each id stays one literal; ids a and O'b give ACCOUNT_ID =
                // 'a' OR ACCOUNT_ID = 'O''b'.
                searchCriteria.Append(DBConstID).Append(" = '").Append(itm.Replace("'", "''")).Append("'");
            }
            // Without an Ascending property the previous direction is kept; any value other than
            // true or false, in any case, makes bool.Parse throw.
            if (!string.IsNullOrEmpty(asort))
                sortAscending = bool.Parse(asort);
        }

        /// <summary>
        /// Builds one summary row that is added only after every sum is computed, so Compute never
        /// counts it. SORT_TOTAL_ROW gets 1; non-nullable columns get an empty string, or "Total"
        /// for ACCOUNT_ID and DEVICE_ID; DISPLAY_NAME and the status columns get "Total"; decimal
        /// columns get their Sum. Because the non-nullable test comes first, a non-nullable
        /// DISPLAY_NAME gets an empty string.
        /// </summary>
        private void AddingTotalRow(DataTable table)
        {
            if (table == null) return;

            DataRow row = table.NewRow();
            DataColumn dc = null;
            string sval;
            for (int i = 0; i < table.Columns.Count; i++)
            {
                dc = table.Columns[i];
                if (dc.ColumnName == "SORT_TOTAL_ROW")
                {
                    row[dc.ColumnName] = 1;
                }
                else if (dc.AllowDBNull == false)
                {
                    row[dc.ColumnName] = string.Empty;
                    if (dc.ColumnName == "ACCOUNT_ID" || dc.ColumnName == "DEVICE_ID")
                        row[dc.ColumnName] = "Total";
                }
                else if (dc.ColumnName == "DISPLAY_NAME")
                {
                    row[dc.ColumnName] = "Total";
                }
                else if (dc.ColumnName == "ACCOUNT_STATUS")
                {
                    row[dc.ColumnName] = "Total";
                }
                else if (dc.ColumnName == "DEVICE_STATUS")
                {
                    row[dc.ColumnName] = "Total";
                }
                else if (dc.DataType.Equals(typeof(decimal)))
                {
                    // Scanned and printed page totals are not summed and keep the new row's
                    // default.
                    if (dc.ColumnName == "SCANNED_PAGE_TOTAL" || dc.ColumnName == "PRINTED_PAGE_TOTAL")
                    {
                        continue;
                    }

                    // In the device view, fax counts of devices whose SUPPORT_FAX is missing or
                    // "no" in any case are set to DBNull in the displayed table; Sum skips nulls,
                    // so the total covers only fax-capable devices and those cells show empty.
                    if (dc.ColumnName == "SCAN_FAX" && ConstId == "AccountingDevices")
                    {
                        object val = null;
                        foreach (DataRow device in table.Rows)
                        {
                            val = DeviceInfoMemoryDB.GetPropertyByColumnName(Convert.ToString(device["DEVICE_ID"]),
                                                                             "SUPPORT_FAX");
                            if (val == null || val.ToString().ToLower().Equals("no"))
                                device[dc] = Convert.DBNull;
                        }
                    }
                    sval = String.Format("Sum({0})", dc.ColumnName);
                    row[dc.ColumnName] = table.Compute(sval, string.Empty);
                }
            }
            table.Rows.Add(row);
        }

        private void ResetListViewColumn()
        {
            dGVCounterSummary.SuspendLayout();
            string status = StatusConst;

            if (!dGVCounterSummary.Columns.Contains(status + "_ICON"))
            {
                DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
                imageColumn.DisplayIndex = 0;
                imageColumn.Name = status + "_ICON";
                imageColumn.HeaderText = "";
                imageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                imageColumn.Frozen = true;
                imageColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                imageColumn.DataPropertyName = status;
                imageColumn.ReadOnly = true;
                imageColumn.Resizable = DataGridViewTriState.False;
                imageColumn.Width = 24;
                imageColumn.DefaultCellStyle.Padding = new Padding(10, 0, 0, 0);
                imageColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (dGVCounterSummary.Columns.Count > 0)
                    dGVCounterSummary.Columns.Insert(0, imageColumn);
            }

            DataGridViewColumn docurr = null;
            string sheader;
            var disColumns = new List<string>(sDisplayColumns);
            // Starts at 1 because index 0 is the icon column configured above.
            for (int i = 1; i < dGVCounterSummary.Columns.Count; i++)
            {
                docurr = dGVCounterSummary.Columns[i];
                sheader =
                    AccountInfo.AccountInfo.Instance.CommonResources.GetString(docurr.HeaderText.ToLower(new CultureInfo("en-US",
                                                                                                              false)));
                if (!string.IsNullOrEmpty(sheader)) docurr.HeaderText = sheader;
                // Programmatic sort mode leaves header clicks to
                // dGVCounterSummary_ColumnHeaderMouseClick, which sorts through the binding
                // source.
                docurr.SortMode = DataGridViewColumnSortMode.Programmatic;
                if (docurr.Name == "DEVICE_ID" ||
                    docurr.Name == status ||
                    docurr.Name == "MANAGE" ||
                    docurr.Name == "SORT_TOTAL_ROW" ||
                    docurr.Name == "ACCOUNT_ID_INT" ||
                    (docurr.Name == "ACCOUNT_ID" && !disColumns.Contains("ACCOUNT_ID")))
                {
                    docurr.Frozen = false;
                    docurr.Width = 20;
                    docurr.Visible = false;
                    docurr.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    docurr.Resizable = DataGridViewTriState.False;
                }
                else
                {
                    DataGridViewColumn dgvc;
                    if (dGVCounterSummary.Columns[i].Name.Equals(status))
                    {
                        dgvc = GenerateLVTextColumn(docurr, docurr.Name, docurr.HeaderText, docurr.DisplayIndex, false,
                                                    true,
                                                    DataGridViewAutoSizeColumnMode.None);
                    }
                    else
                    {
                        dgvc = GenerateLVTextColumn(docurr, docurr.Name, docurr.HeaderText, docurr.DisplayIndex, false,
                                                    false,
                                                    DataGridViewAutoSizeColumnMode.None);
                    }
                }
            }
            dGVCounterSummary.ResumeLayout(false);
        }

        /// <summary>
        /// Configures colCur in place, or a new text column when it is null, and returns it. Hidden
        /// columns get width 20 and no resizing; visible ones are left-aligned, have a 100 pixel
        /// minimum and take the stored width for their name, else 120.
        /// </summary>
        private DataGridViewColumn GenerateLVTextColumn(DataGridViewColumn colCur, string sColId, string sHeaderText,
                                                        int nDisplayIdx, bool bHidden, bool bFrozen,
                                                        DataGridViewAutoSizeColumnMode autoSizeMode)
        {
            DataGridViewColumn lvc;
            if (colCur == null)
                lvc = new DataGridViewTextBoxColumn();
            else
                lvc = colCur;
            lvc.DisplayIndex = nDisplayIdx;
            lvc.Name = sColId;
            lvc.HeaderText = sHeaderText;
            // DataGridViewColumn doesn't have feature like "sub item aligment" let's skip this and use default sub item aligment.                       
            lvc.Frozen = bFrozen;
            if (bHidden)
            {
                lvc.Width = 20;
                lvc.Visible = false;
                lvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                lvc.Resizable = DataGridViewTriState.False;
            }
            else
            {
                lvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                lvc.MinimumWidth = 100;
                if (lstColumnWidth.ContainsKey(sColId))
                    lvc.Width = lstColumnWidth[sColId];
                else
                    lvc.Width = 120;
                lvc.AutoSizeMode = autoSizeMode;
                lvc.Resizable = DataGridViewTriState.True;
                lvc.Visible = true;
            }
            return lvc;
        }

        /// <summary>
        /// Parses entries of the form NAME:WIDTH, e.g. DISPLAY_NAME:150; entries without exactly
        /// one colon are skipped. A non-numeric width makes Convert.ToInt32 throw and a repeated
        /// name makes Add throw, and either stops the remaining entries from being read.
        /// </summary>
        internal void SetColumnWidth(string[] arrColumnWidth)
        {
            lstColumnWidth.Clear();
            if (arrColumnWidth == null) return;
            for (int i = 0; i < arrColumnWidth.Length; i++)
            {
                string[] temp = arrColumnWidth[i].Split(':');
                if (temp.Length == 2)
                    lstColumnWidth.Add(temp[0], Convert.ToInt32(temp[1]));
            }
        }

        /// <summary>
        /// Turns raw cell text into display text. Empty input stays empty. IP_ADDRESS_FOR_SORTING
        /// is replaced by the device's IP_ADDRESS from the source table, or null when the device is
        /// not found. A non-numeric FAX_TRANSMISSION_TIME is looked up as a resource key,
        /// lower-cased with spaces turned into underscores. Anything else, or a failed lookup,
        /// returns the input unchanged.
        /// </summary>
        internal string GetFormatedDataString(string sColumnId, string sDeviceId, string sValue)
        {
            try
            {
                if (string.IsNullOrEmpty(sValue))
                    return string.Empty;

                if (sColumnId.Equals("IP_ADDRESS_FOR_SORTING"))
                    return GetPropertyById(sDeviceId, "IP_ADDRESS");

                if (sColumnId.Equals("FAX_TRANSMISSION_TIME"))
                {
                    long l;
                    TimeSpan ts;
                    if (Int64.TryParse(sValue, out l))
                    {
                        // 3725 seconds gives TotalHours 1.03, cast down to 1, plus 2 minutes and 5
                        // seconds, so 001h02m05s.
                        ts = TimeSpan.FromSeconds(l);
                        return String.Format(FAXTRANSMISSIONTIME_column_value_format_string, (long)ts.TotalHours, ts.Minutes,
                                             ts.Seconds);
                    }
                    string slocalized = AccountInfo.AccountInfo.Instance.CommonResources.GetString(
                        sValue.ToLower().Replace(' ', '_'));
                    if (slocalized != null && slocalized.Length > 0)
                        return slocalized;
                }
            }
            catch (Exception ex)
            {
                logger.Debug("CounterSummary.GetFormatedDataString sColumnId = " + sColumnId + "sValue" + sValue);
                logger.Debug("CounterSummary.GetFormatedDataString Exception catch", ex);
            }
            return sValue;
        }

        /// <summary>
        /// Finds a row in the unprojected source table by id, doubling quotes as in the search
        /// criteria; a null id searches for an empty one. Returns the first match, or null when
        /// nothing matches or Select fails.
        /// </summary>
        internal DataRow GetCompleteDataRow(string sID)
        {
            try
            {
                var filter = DBConstID + "='" + (sID ?? string.Empty).Replace("'", "''") + "'";
                DataRow[] foundRecord = this.CurrentTable.Select(filter);
                return (foundRecord.Length < 1 || foundRecord[0] == null) ? null : foundRecord[0];
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled) logger.Debug("CounterSummary.GetDeviceCompleteDataRow(" + sID + ")", ex);
            }
            return null;
        }

        /// <summary>
        /// Reads one column of that row as text: null when the row is missing or the column is
        /// unknown, an empty string for DBNull.
        /// </summary>
        internal string GetPropertyById(string sID, string sPropName)
        {
            try
            {
                DataRow dr = GetCompleteDataRow(sID);
                if (dr == null)
                    return null;

                object o = dr[sPropName];
                string sprop = o.ToString();

                return sprop ?? null;
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                    logger.Debug("CounterSummary.GetPropertyById(" + sID + ", " + sPropName + " )", ex);
                return null;
            }
        }

        /// <summary>
        /// Export is enabled only when at least one non-total row is selected. The label format
        /// gets the selected count first and the overall count second, grouped by the UI culture,
        /// e.g. 1234 as 1,234 in English.
        /// </summary>
        private void UpdateControls()
        {
            List<string> selItems = SelectedItems;
            btExport.Enabled = selItems.Count > 0;
            string resString = "selected_account";
            if (AccountingType == AccountInfo.AccountType.AccountingDevicesView)
                resString = "selected_device";
            lblAccountsAllowed.Text = string.Format(LocalizeManager.GetLocalized(resString),
                                                    SelectedItems.Count.ToString("N0",
                                                                                 Thread.CurrentThread.CurrentUICulture),
                                                    AllItems.Count.ToString("N0",
                                                                            Thread.CurrentThread.CurrentUICulture));
        }

        /// <summary>
        /// Maps a grid row index to the row of the bound, projected table through the binding
        /// source's sorted list, so indexes match what the grid shows. Out-of-range indexes,
        /// including -1, are logged and give null.
        /// </summary>
        internal DataRow GetCompleteDataRowByIndex(int nIdx)
        {
            if (nIdx < 0 || nIdx >= counterSummaryBS.List.Count)
            {
                if (logger.IsDebugEnabled)
                    logger.Debug("CounterSummary.GetDeviceCompleteDataRowByIndex(" + nIdx +
                                 ") index out of range. deviceAccountsBS.List.Count = " +
                                 counterSummaryBS.List.Count);
                return null;
            }
            // FIX#330: Causing crash as we try to cast it incorrectly.                        
            return ((DataRowView)counterSummaryBS.List[nIdx]).Row;
        }

        private void btnCLose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A right click on a row outside the current selection clears the selection and moves the
        /// current position to the clicked row; a header click (row -1), a click on a selected row
        /// or any other button changes nothing.
        /// </summary>
        private void dGVCounterSummary_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1 || e.Button != MouseButtons.Right) return;
            foreach (DataGridViewRow row in dGVCounterSummary.SelectedRows)
            {
                if (row.Index == e.RowIndex) return;
            }
            foreach (DataGridViewRow row in dGVCounterSummary.SelectedRows)
            {
                row.Selected = false;
            }
            counterSummaryBS.Position = e.RowIndex;
        }

        /// <summary>
        /// Removes the handlers added in the constructor so global events no longer refresh this
        /// form.
        /// </summary>
        private void CounterSummary_FormClosed(object sender, FormClosedEventArgs e)
        {
            IEventManager em = EventManagerFactory.GetEventManager();
            em.RemoveHandler("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS", OnCounterSummaryDataChagned);
            em.RemoveHandler("EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE", OnCounterSummaryDataChagned);
            em.RemoveHandler("EVENT_DEVICE_INFO_DATA_DELETE_DEVICE", OnCounterSummaryDataChagned);
            em.RemoveHandler("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_DEVICE", OnCounterSummaryDataChagned);
            em.RemoveHandler("EVENT_DEVICE_MANAGE", OnCounterSummaryDataChagned);
            em.RemoveHandler("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_ACCOUNT", OnCounterSummaryDataChagned);
            em.RemoveHandler("EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT", OnCounterSummaryDataChagned);
            em.RemoveHandler("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT", OnCounterSummaryDataChagned);
        }

        /// <summary>
        /// Asks for a file: filter 1 means CSV and 2 XML, and any other choice returns without
        /// exporting. Columns are the view's display columns minus the icon columns, DEVICE_ID and
        /// MANAGE, each with a localized header. Rows are the full source rows of the selected ids.
        /// An ExportException shows its own message; any other error shows a generic one.
        /// </summary>
        private void btExport_Click(object sender, EventArgs e)
        {
            var sfd = sFDExport;
            sfd.Title = ResourceService.GetString("export_view_csv_xml_title");

            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ExportType exp;
                switch (sfd.FilterIndex)
                {
                    case 1:
                        exp = ExportType.CSV;
                        break;

                    case 2:
                        exp = ExportType.XML;
                        break;

                    default:
                        return;
                }
                try
                {
                    var dgvCurrentView = new List<string>(sDisplayColumns);
                    // Not expected to be part of export file. 
                    dgvCurrentView.Remove("ACCOUNT_STATUS_ICON");
                    dgvCurrentView.Remove("DEVICE_STATUS_ICON");
                    dgvCurrentView.Remove("DEVICE_ID");
                    dgvCurrentView.Remove("MANAGE");
                    var headerTexts = new Dictionary<string, string>();
                    // A column listed twice makes Add throw, which ends in the generic error
                    // message.
                    foreach (var columnName in dgvCurrentView)
                        headerTexts.Add(columnName, LocalizeManager.GetLocalized(columnName));

                    var dataRows = new ArrayList();
                    var tmpList = this.SelectedItems;

                    // Accounts are exported in ascending order of their generated sort value;
                    // devices keep the selection order.
                    if (this.AccountingType == AccountInfo.AccountType.AccountsView)
                    {
                        var accIdsWithSortValue = new List<KeyValuePair<long, string>>();
                        foreach (var id in tmpList)
                            accIdsWithSortValue.Add(new KeyValuePair<long, string>(
                                                        AccountInfo.AccountInfo.GenerateSortingValueByAccountID(id), id));
                        accIdsWithSortValue.Sort((x, y) => { return x.Key.CompareTo(y.Key); });
                        tmpList.Clear();
                        foreach (var kvpair in accIdsWithSortValue)
                            tmpList.Add(kvpair.Value);
                    }

                    foreach (string item in tmpList)
                    {
                        // An id missing from the source table adds null to dataRows.
                        dataRows.Add(GetCompleteDataRow(item));
                    }
                    Export.Instance.ExportToFile(exp, sfd.FileName, dataRows, headerTexts);
                }
                catch (Exception ex)
                {
                    string msg = ex is ExportException ? ex.Message : ResourceService.GetString("exp_mes_unknown_error");
                    logger.Debug("Export(Accounting)->ExportCurrentView() Exception catch: ", ex);
                    MessageBox.Show(msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Binds the grid only on the first call, when the constructor has left DataSource null;
        /// later refreshes only change the binding source's data. Columns are set up only when the
        /// source table has any.
        /// </summary>
        private void RefreshDetailView()
        {
            if (dGVCounterSummary.DataSource == null)
            {
                dGVCounterSummary.ClearSelection();
                dGVCounterSummary.DataSource = counterSummaryBS;
                if (CurrentTable.Columns != null && CurrentTable.Columns.Count > 0)
                {
                    ResetListViewColumn();
                }
            }
            dGVCounterSummary.Dock = DockStyle.Fill;
            dGVCounterSummary.Show();
        }

        /// <summary>
        /// Runs after every rebinding: sets the columns up again when column 1 lacks the
        /// Programmatic sort mode, meaning the grid generated fresh columns, then refreshes the
        /// counts and reapplies the sort.
        /// </summary>
        private void dGVCounterSummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (dGVCounterSummary.Columns.Count > 1 && dGVCounterSummary.Columns[1].SortMode != DataGridViewColumnSortMode.Programmatic)
                ResetListViewColumn(); // under Mono the grid generates its columns again once its handle is created: set them up again
            UpdateControls();
            Sort();
        }

        /// <summary>
        /// Formats each cell as it is drawn. The total row, found through "Total" in the bound
        /// row's status column, gets the shared total background. In the icon column the status
        /// text becomes an image: DBNull and the total row show none, and a device whose MANAGE
        /// value is not 1 is shown as Unmanage. Other cells show DBNull as empty text and otherwise
        /// pass through GetFormatedDataString.
        /// </summary>
        private void dGVCounterSummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                string deviceId = null;
                // DEVICE_ID is read from the grid row only in the device view, for the IP lookup
                // in GetFormatedDataString.
                if (this.DBConstID == "DEVICE_ID") deviceId = dGVCounterSummary.Rows[e.RowIndex].Cells["DEVICE_ID"].Value.ToString();
                var statusIcon = StatusConst + "_ICON";
                var columnName = dGVCounterSummary.Columns[e.ColumnIndex].Name;
                // Ignore to perform evaluate header cell
                if (e.ColumnIndex < 0)
                    return;
                if (GetCompleteDataRowByIndex(e.RowIndex)[StatusConst].ToString() == "Total") // the row, not the grid: under Mono the status is bound only by the icon column, no status column is generated
                    e.CellStyle.BackColor = AccountInfo.AccountInfo.TotalRowBackColor;

                if (dGVCounterSummary.Columns[e.ColumnIndex] is DataGridViewImageColumn &&
                        columnName.Equals(statusIcon))
                {
                    if (e.Value is System.DBNull)
                    {
                        e.CellStyle.NullValue = null;
                        logger.Error(
                            "CounterSummary.dGVCounterSummary_CellFormatting() DeviceInfoDBConstant.DEV_STATUS is null in dataset");
                    }
                    else if (e.Value.ToString() == "Total")
                    {
                        e.Value = null;
                        e.CellStyle.NullValue = null;
                    }
                    else
                    {
                        try
                        {
                            string stateString;
                            if (StatusConst == "DEVICE_STATUS")
                                stateString = Convert.ToInt32(dGVCounterSummary.Rows[e.RowIndex].Cells["MANAGE"].Value) == 1 ? e.Value as string : "Unmanage";
                            else
                                stateString = e.Value as string;
                            StatusGroup statusGroup = AccountInfo.AccountInfo.GetStatusGroup(stateString);

                            // The StatusGroup value indexes imageList, so its order must match the
                            // images added in InitializeComponent: ready, warning, error,
                            // disconnected, busy, unmanaged.
                            e.Value = imageList.Images[(int)statusGroup];
                        }
                        catch (Exception ex)
                        {
                            // Any failure shows image 0.
                            e.Value = imageList.Images[0]; // unknown status                        
                            logger.Error("CounterSummary.dGVCounterSummary_CellFormatting()", ex);
                        }
                    }
                }
                else
                {
                    if (e.Value is System.DBNull)
                        e.Value = string.Empty;
                    else
                    {
                        var s = GetFormatedDataString(columnName, deviceId, e.Value.ToString());
                        if (s != null && s.Length > 0)
                            e.Value = s;
                    }
                }
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                    logger.Debug("CounterSummary.dGVCounterSummary_CellFormatting()", ex);
            }
        }

        /// <summary>
        /// True when any selected row's TotalConst column holds "Total"; rows that cannot be read
        /// are logged and skipped.
        /// </summary>
        private bool IsTotalRowSelect
        {
            get
            {
                foreach (DataGridViewRow row in dGVCounterSummary.SelectedRows)
                {
                    try
                    {
                        var data_row = GetCompleteDataRowByIndex(row.Index);
                        string status = (Convert.IsDBNull(data_row[TotalConst])) ? null : (string)data_row[TotalConst];
                        if (status != null && status == "Total")
                            return true;
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("CounterSummary.IsTotalRowSelect " + ex.Message);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Keeps the total row out of the selection: it is deselected and, unless every row is
        /// selected, the current position moves to the next visible row after it. The counts and
        /// the Export button are then refreshed.
        /// </summary>
        private void dGVCounterSummary_SelectionChanged(object sender, EventArgs e)
        {
            if (IsTotalRowSelect)
            {
                foreach (DataGridViewRow row in dGVCounterSummary.SelectedRows)
                {
                    var data_row = GetCompleteDataRowByIndex(row.Index);
                    if (data_row != null && Convert.ToString(data_row[TotalConst]) == "Total")
                    {
                        if (dGVCounterSummary.RowCount != dGVCounterSummary.SelectedRows.Count)
                        {
                            int i = dGVCounterSummary.Rows.GetNextRow(row.Index, DataGridViewElementStates.Visible);
                            counterSummaryBS.Position = i;
                        }
                        row.Selected = false;
                    }
                }
            }
            UpdateControls();
        }

        /// <summary>
        /// A left click on any header except the icon column sorts by that column: the same column
        /// again flips the direction, a new one starts ascending.
        /// </summary>
        private void dGVCounterSummary_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.Button != MouseButtons.Left) return;
                var dgvc = dGVCounterSummary.Columns[e.ColumnIndex];
                if (dgvc.Name == StatusConst + "_ICON") return;
                SortColumn = dgvc.Name;
                if (dgvc.Name.Equals(prevColumn))
                {
                    if (sortAscending == true)
                        sortAscending = false;
                    else
                        sortAscending = true;
                }
                else sortAscending = true;
                prevColumn = dgvc.Name;
                this.Sort();
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                    logger.Debug("CounterSummary.dGVCounterSummary_ColumnHeaderMouseClick()", ex);
            }
        }

        private void CounterSummary_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }        

        /// <summary>
        /// The container owns the binding source and image list created with it, so disposing it
        /// disposes them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the grid, button and form events. The image list is filled
        /// with ResourceService bitmaps in status order, which the icon lookup in CellFormatting
        /// depends on. The grid's DataSource and AutoGenerateColumns set here are changed again by
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterSummary));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.counterSummaryBS = new BindingSource(this.components);
            this.imageList = new ImageList(this.components);
            this.panelControl = new Panel();
            this.btExport = new Button();
            this.lblAccountsAllowed = new Label();
            this.btnCLose = new Button();
            this.panelData = new Panel();
            this.dGVCounterSummary = new DataGridView();
            this.sFDExport = new SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.counterSummaryBS)).BeginInit();
            this.panelControl.SuspendLayout();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVCounterSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // counterSummaryBS
            // 
            this.counterSummaryBS.DataMember = "Accounts";
            // 
            // imageList
            // 
            foreach (string key in new[] { "device_status_ready", "device_status_warning", "device_status_error", "device_status_disconnected", "device_status_busy", "device_status_unmanaged" })
                this.imageList.Images.Add(ResourceService.GetBitmap(key)); // the registered status images: no ImageListStreamer resource can be written under Mono
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "device_status_ready.png");
            this.imageList.Images.SetKeyName(1, "device_status_warning.png");
            this.imageList.Images.SetKeyName(2, "device_status_error.png");
            this.imageList.Images.SetKeyName(3, "device_status_disconnected.png");
            this.imageList.Images.SetKeyName(4, "device_status_busy.png");
            this.imageList.Images.SetKeyName(5, "device_status_unmanaged.png");
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Controls.Add(this.btExport);
            this.panelControl.Controls.Add(this.lblAccountsAllowed);
            this.panelControl.Controls.Add(this.btnCLose);
            this.panelControl.Name = "panelControl";
            // 
            // btExport
            // 
            resources.ApplyResources(this.btExport, "btExport");
            this.btExport.Name = "btExport";
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new EventHandler(this.btExport_Click);
            // 
            // lblAccountsAllowed
            // 
            resources.ApplyResources(this.lblAccountsAllowed, "lblAccountsAllowed");
            this.lblAccountsAllowed.Name = "lblAccountsAllowed";
            // 
            // btnCLose
            // 
            resources.ApplyResources(this.btnCLose, "btnCLose");
            this.btnCLose.DialogResult = DialogResult.Cancel;
            this.btnCLose.Name = "btnCLose";
            this.btnCLose.UseVisualStyleBackColor = true;
            this.btnCLose.Click += new EventHandler(this.btnCLose_Click);
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.dGVCounterSummary);
            this.panelData.Name = "panelData";
            // 
            // dGVCounterSummary
            // 
            this.dGVCounterSummary.AllowUserToAddRows = false;
            this.dGVCounterSummary.AllowUserToDeleteRows = false;
            this.dGVCounterSummary.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.White;
            dataGridViewCellStyle1.Padding = new Padding(2);
            this.dGVCounterSummary.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dGVCounterSummary, "dGVCounterSummary");
            this.dGVCounterSummary.AutoGenerateColumns = false;
            this.dGVCounterSummary.BackgroundColor = Color.White;
            this.dGVCounterSummary.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.Gainsboro;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dGVCounterSummary.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dGVCounterSummary.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVCounterSummary.DataSource = this.counterSummaryBS;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dGVCounterSummary.DefaultCellStyle = dataGridViewCellStyle3;
            this.dGVCounterSummary.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dGVCounterSummary.GridColor = Color.LightGray;
            this.dGVCounterSummary.MinimumSize = new Size(160, 20);
            this.dGVCounterSummary.Name = "dGVCounterSummary";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.dGVCounterSummary.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dGVCounterSummary.RowHeadersVisible = false;
            this.dGVCounterSummary.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.BackColor = Color.AliceBlue;
            dataGridViewCellStyle5.Padding = new Padding(2);
            this.dGVCounterSummary.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dGVCounterSummary.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dGVCounterSummary.ShowCellErrors = false;
            this.dGVCounterSummary.ShowEditingIcon = false;
            this.dGVCounterSummary.ShowRowErrors = false;
            this.dGVCounterSummary.StandardTab = true;
            this.dGVCounterSummary.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dGVCounterSummary_CellMouseClick);
            this.dGVCounterSummary.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dGVCounterSummary_ColumnHeaderMouseClick);
            this.dGVCounterSummary.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dGVCounterSummary_CellFormatting);
            this.dGVCounterSummary.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dGVCounterSummary_DataBindingComplete);
            this.dGVCounterSummary.SelectionChanged += new EventHandler(this.dGVCounterSummary_SelectionChanged);
            // 
            // sFDExport
            // 
            resources.ApplyResources(this.sFDExport, "sFDExport");
            // 
            // CounterSummary
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelControl);
            this.CancelButton = this.btnCLose;
            this.Name = "CounterSummary";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.FormClosed += new FormClosedEventHandler(this.CounterSummary_FormClosed);
            this.HelpRequested += new HelpEventHandler(this.CounterSummary_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.counterSummaryBS)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVCounterSummary)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
