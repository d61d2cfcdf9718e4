/*
 * Shows accounting rows, either accounts or devices as the FlowController decides, in a data grid
 * bound to flowController.ViewingAccounts, with a toolbar, a quick-search box and context menus.
 * Global data events and flowController notifications are filtered, marshalled through
 * WorkbenchForm.Instance.Invoke and end in dgvDetail_UpdateDisplayList, which rebuilds the view
 * and then restores the selection by ID and the scroll position. Typing in the search box runs
 * QuickSearch, which ANDs the text's criteria with the module's display and search criteria and
 * asks AccountInfo.Instance to redisplay. Column order, the displayed column set and saved widths
 * feed flowController.DisplayColumns and lstColumnWidth, while mouse-down state kept in fields is
 * read later by the drag, sort and column handlers. A summary row whose status field holds "Total"
 * is shaded and kept out of the selection, AllIds and the account count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Account.Applications.AccountInfo.Resources;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Account.Applications.AccountInfo
{
	/// <summary>
	/// All row data comes from the FlowController passed to the constructor: grid row indexes are
	/// turned into data rows through flowController.GetCompleteDataRowByIndex, and the ID and
	/// status column names come from flowController.DBConstID and StatusConst.
	/// </summary>
	internal sealed class MainForm : Form
	{
		#region internal fields and properties
		/// <summary>
		/// The getter returns pnlAccountInfo whatever is assigned, because the setter discards its
		/// value.
		/// </summary>
		internal Control CurView 
        {
            get { return pnlAccountInfo; }
            set { }
        }

        /// <summary>
        /// UpdateDisplayByViewStyle treats 0 as "show the grid" and any other value as "hide all
        /// views". Setting this property does not refresh anything, so a caller must call
        /// UpdateDisplayByViewStyle afterwards.
        /// </summary>
        internal int ViewStyle
        {
            get { return nViewStyle; }
            set
            {
                if (nViewStyle != value)
                    nViewStyle = value;
            }
        }

        /// <summary>
        /// selected Account IDs
        /// </summary>
        internal List<string> SelectedIds
        {
            // Builds a new list on each call. Hidden rows are skipped, and each visible selected
            // grid row is mapped to its data row by index, so grid order must match the
            // flowController's row order. A DBNull ID is dropped, and an exception on one row is
            // written to the console and that row is skipped.
            get
            {
                List<string> lstIdRtn = new List<string>();

                foreach (DataGridViewRow gridRows in dgvDetail.SelectedRows)
                {
                    try
                    {
                        if (gridRows.Visible == false)
                        {                            
                            continue;
                        }
                        DataRow dr = flowController.GetCompleteDataRowByIndex(gridRows.Index);
                        string dbConstID = flowController.DBConstID;
                        // The ID column's name depends on the current view (DBConstID), so the
                        // same code serves account-keyed and device-keyed lists.
                        object id = dr[dbConstID] is DBNull ? null : dr[dbConstID];
                        if (id != null)
                            lstIdRtn.Add(id.ToString());
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine("AccountInfo.MainForm.SelectedIds() " + ex.Message);
                    }
                }
                return lstIdRtn;
            }
        }

        /// <summary>
        /// All Account IDs
        /// </summary>
        internal List<string> AllIds
        {
            // Unlike SelectedIds, this walks every grid row, hidden ones included, and leaves out
            // the summary row whose status field reads "Total". A row that fails to resolve is
            // logged to the console and skipped.
            get
            {
                List<string> lstIdRtn = new List<string>();
                DataRow dr;
                string dbConstID;
                object id;
                string statusConst;

                foreach (DataGridViewRow gridRows in dgvDetail.Rows)
                {
                    try
                    {
                        dr = flowController.GetCompleteDataRowByIndex(gridRows.Index);
                        dbConstID = flowController.DBConstID;
                        id = dr[dbConstID] is DBNull ? null : dr[dbConstID];

                        statusConst = flowController.StatusConst;
                        // Convert.ToString turns a DBNull status into an empty string, so a null
                        // status never matches "Total" and such a row is still listed.
                        if ((id != null) &&
                            Convert.ToString(dr[statusConst]) != "Total")
                            lstIdRtn.Add(dr[dbConstID].ToString());
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine("AccountInfo.MainForm.AllIds() " + ex.Message);
                    }
                }
                return lstIdRtn;
            }
        }

        /// <summary>
        /// Counts rows of the bound view (ViewingAccounts.List), not grid rows, so it is not
        /// affected by grid visibility. The Total row is excluded. When HideUnmanagedDevices is on,
        /// only rows whose MANAGE column equals 1 are counted, and a table without MANAGE yields 0.
        /// Example: five view rows including Total, one of them with MANAGE 0, gives 3 with hiding
        /// on and 4 with it off.
        /// </summary>
        internal int TotalAccountCount
        {
            get
            {
                int totalAccountCount = 0;
                if ((dgvDetail != null) && (flowController != null))
                {
                    DataRow dr;
                    foreach (DataRowView drv in flowController.ViewingAccounts.List)
                    {
                        dr = drv.Row;
                        if ((dr != null) && (Convert.ToString(dr[flowController.StatusConst]) != "Total"))
                        {
                            if (flowController.HideUnmanagedDevices)
                            {
                                if (dr.Table.Columns.Contains("MANAGE") && (Convert.ToInt32(dr["MANAGE"]) == 1))
                                    totalAccountCount++;
                            }
                            else
                                totalAccountCount++;
                        }                     
                    }
                }
                return totalAccountCount;
            }
        }

        /// <summary>
        /// Counts visible selected grid rows. GetStatusMessage pairs this with TotalAccountCount to
        /// show "selected of total" in the status bar.
        /// </summary>
        internal int SelectedIDCount
        {
            get
            {
                int nRtn = 0;
                if (dgvDetail != null)
                {
                    foreach (DataGridViewRow gridRows in dgvDetail.SelectedRows)
                    {
                        if (gridRows.Visible == true)
                            nRtn++;
                    }
                }
                return nRtn;
            }
        }

        /// <summary>
        /// Because it has the same name, this hides the inherited Control.Visible inside this
        /// class. Every Visible and this.Visible here reads bVisible, which
        /// UpdateDisplayByViewStyle and HideAllViews set, and not the form's real on-screen state.
        /// </summary>
        internal bool Visible
        {
            get
            {
                return bVisible;
            }
        }

        /// <summary>
        /// Starts at index 1 to skip the status icon column that ResetListViewColumn inserts at
        /// index 0. Names are joined with ';' in collection order, not display order, for example
        /// "DISPLAY_NAME;IP_ADDRESS".
        /// </summary>
        internal string ColumnsString
        {
            get
            {
                StringBuilder sbRtn = new StringBuilder();
                for (int i=1; i<dgvDetail.ColumnCount; i++)
                {
                    if (sbRtn.Length > 0)
                        sbRtn.Append(';');
                    sbRtn.Append(dgvDetail.Columns[i].Name);
                }
                return sbRtn.ToString();
            }
        }

        /// <summary>
        /// Produces "name:width" pairs joined with ';', for example
        /// "DISPLAY_NAME:150;IP_ADDRESS:95". This is the format SetColumnWidth parses once the
        /// caller splits it on ';'. Column 0 (the icon column) is skipped, as in ColumnsString.
        /// </summary>
        internal string ColumnsWidth
        {
            get
            {
                StringBuilder sbRtn = new StringBuilder();
                for (int i = 1; i < dgvDetail.ColumnCount; i++)
                {
                    if (sbRtn.Length > 0)
                        sbRtn.Append(';');
                    sbRtn.Append(dgvDetail.Columns[i].Name).Append(':').Append(dgvDetail.Columns[i].Width);
                }
                return sbRtn.ToString();
            }
        }
        /// <summary>
        /// Returns the live list that LoadAvailableColumns fills and ReloadAvailableColumns clears,
        /// not a copy.
        /// </summary>
        internal List<string> AvailableColumnIds
        {
            get { return arrAvailableColumnIds; }
        }

        /// <summary>
        /// QuickSearchText combined with other job options.
        /// </summary>
        internal string QuickSearchCriteria
        {
            // QuickSearch stores here the criteria generated from the search text alone, before it
            // is ANDed with the display and search criteria.
            get { return sQuickSearchCriteria; }
            set { sQuickSearchCriteria = value; }
        }

        /// <summary>
        /// QuickSearchText for job option
        /// </summary>
        internal string QuickSearchText
        {
            // Assigning a different text raises TextChanged, which reaches tbxSearch_TextChanged
            // and re-runs QuickSearch, so setting this property re-filters the grid.
            get { return toolStripTextBoxSearch.Text; }
            set { toolStripTextBoxSearch.Text = value; }
        }

        /// <summary>
        /// dgvDetail_CellFormatting picks an image with imglstStatusImages[(int)StatusGroup], so
        /// the order of these Add calls is the index mapping from status group to icon and must
        /// stay in step with that enum.
        /// </summary>
        static MainForm()
        {
            imglstStatusImages.Add(Resources.ImageResource.device_status_ready);
            imglstStatusImages.Add(Resources.ImageResource.device_status_warning);
            imglstStatusImages.Add(Resources.ImageResource.device_status_error);
            imglstStatusImages.Add(Resources.ImageResource.device_status_disconnected);
            imglstStatusImages.Add(Resources.ImageResource.device_status_busy);
            imglstStatusImages.Add(Resources.ImageResource.device_status_unmanaged);
            imglstStatusImages.Add(Resources.ImageResource.account_status_normal);
            imglstStatusImages.Add(Resources.ImageResource.account_status_warning);
            imglstStatusImages.Add(Resources.ImageResource.account_status_exceeded);
        }

        /// <summary>
        /// The order matters: InitializeComponent creates tbAccountInfo, dgvDetail and
        /// cmenuDVHeader, which LoadToolbar, LoadContextMenus and LoadAvailableColumns then fill.
        /// The flowController subscription is made first so
        /// flowController_AfterUpdateDisplayAccounts runs after every later display update.
        /// </summary>
        internal MainForm(FlowController flowController)
        {
            this.flowController = flowController;
            this.flowController.AfterUpdateDisplayAccounts += new EventHandler<EventArgs>(flowController_AfterUpdateDisplayAccounts);
            nViewStyle = 0;
            InitializeComponent();
            // Turns on double buffering with user painting so the frequent full repaints (see
            // dgvDetail_Scroll) draw off-screen first.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
            LoadToolbar();
            LoadContextMenus();
            LoadAvailableColumns();

            // Builds a "printers" folder under the workspace directory and creates it when
            // missing; the path is kept in sDevice3DImgDirectory.
            sDevice3DImgDirectory = Path.Combine(Fenvevo.Core.Services.Configuration.Configuration.WorkspaceDirectory, "printers");
            if (!Directory.Exists(sDevice3DImgDirectory))
                Directory.CreateDirectory(sDevice3DImgDirectory);

            // The data-change events all go to OnAccountInfoDataChagned. Both handlers send the
            // refresh through WorkbenchForm.Instance.Invoke, so the grid is touched on the
            // workbench's UI thread whichever thread raises the event.
            IEventManager eventManager = EventManagerFactory.GetEventManager();
            eventManager.AddHandler("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS", new GlobalEventHandler(OnAccountInfoDataChagned));
            eventManager.AddHandler("EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE", new GlobalEventHandler(OnAccountInfoDataChagned));
            eventManager.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_DEVICE", new GlobalEventHandler(OnAccountInfoDataChagned));
            eventManager.AddHandler("EVENT_DEVICE_MANAGE", new GlobalEventHandler(OnAccountInfoDataChagned));
            eventManager.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_ACCOUNT", new GlobalEventHandler(OnAccountInfoDataChagned));
            eventManager.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT", new GlobalEventHandler(OnAccountInfoDataChagned));
            eventManager.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT", new GlobalEventHandler(OnAccountInfoDataChagned));
            // The device-update event gets a second handler as well. Each handler applies its own
            // filter (accounting-related properties, or membership in accounting management) and
            // refreshes on its own.
            eventManager.AddHandler("EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE", new GlobalEventHandler(OnAccountInfoDataChagned_DeviceUpdated));

            // Matches the clear button to whatever text the box starts with; tbxSearch_TextChanged
            // keeps it in step after that.
            toolStripButtonClearSearch.Enabled = toolStripTextBoxSearch.Text.Length > 0;
            AccountInfo.Instance.SetDeviceBusy += new GlobalEventHandler(AccountInfo_SetDeviceBusy);
            Fenvevo.Core.Workbench.WorkbenchForm.Instance.F1Pressed += new EventHandler(F1Pressed);
            // Replaces the built-in default hour/minute/second format with the localized one from
            // the string resources before any cell is formatted.
            FAXTRANSMISSIONTIME_column_value_format_string = Resources.StringResource.faxtransmissiontime_format_string;
            CommonOperations.RegisterToolStripForHighlightingOnEnter(tbAccountInfo);
        }

        /// <summary>
        /// cmenuDV is created in LoadContextMenus without the components container, so
        /// components.Dispose does not release it and it is disposed here. The IsDisposed checks
        /// skip a menu that the container has already released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                if (cmenuDV != null && !cmenuDV.IsDisposed)
                    cmenuDV.Dispose();
                if (cmenuDVHeader != null && !cmenuDVHeader.IsDisposed)
                    cmenuDVHeader.Dispose();
                arrAvailableColumnIds.Clear();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region EventHandlers

        /// <summary>
        /// Hides unmanaged rows again after the displayed accounts have been updated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flowController_AfterUpdateDisplayAccounts(object sender, EventArgs e)
        {
            if (!flowController.HideUnmanagedDevices)
                return;
            flowController.ViewingAccounts.SuspendBinding();
            DataGridViewCell c;
            foreach (DataGridViewRow R in dgvDetail.Rows)
            {
                c = R.Cells["MANAGE"];
                if (!Convert.IsDBNull(c.Value))
                {
                    R.Visible = (R.Visible)
                                 ? Convert.ToInt32(c.Value) == 0 ? false : true
                                 : true;
                }
            }
            flowController.ViewingAccounts.ResumeBinding();
        }

        /// <summary>
        /// Handler for the event when data set is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAccountInfoDataChagned(object sender, GlobalEventArgs e)
        {
            try
            {
                if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("AccountInfo.MainForm.OnAccountInfoDataChagned() " + e.EventType);

                // Skips the refresh once the workbench is disposed, since Invoke on a disposed
                // control would throw.
                if (!Fenvevo.Core.Workbench.WorkbenchForm.Instance.IsDisposed)
                {
                    // Device updates that do not touch accounting related properties are skipped.
                    if (e.EventType == "EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE")
                    {                                           
                        Hashtable hashTable = (Hashtable)e.GetProperties();
                        ObjectEntry objDevice = hashTable.ContainsKey("DeviceInfoDataNewValue") ? hashTable["DeviceInfoDataNewValue"] as ObjectEntry : null;
                        // We assume the device is an account info
                        // device if a DataRow for the device is returned by flowController.GetCompleteDataRow().
                        if (objDevice == null ||
                            flowController.GetCompleteDataRow(objDevice.ID) == null)
                            return;

                        if (objDevice.Properties == null ||
                            (
                            !objDevice.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("SCANNED_PAGE_TOTAL")) &&
                            !objDevice.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("PRINTED_PAGE_TOTAL")) &&
                            !objDevice.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("COLOR_MONO")) &&
                            !objDevice.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("DEVICE_STATUS")) &&
                            !objDevice.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("DISPLAY_NAME")) &&
                            !objDevice.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS")) &&
                            !objDevice.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS_FOR_SORTING")) &&
                            !objDevice.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("HOST_NAME")) &&
                            !objDevice.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("MODEL_NAME")) &&
                            !objDevice.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("BASE_MODEL_NAME"))
                            ))
                        {
                            // Device update is not related to Accounting.
                            AccountInfo.logger.InfoFormat("AccountInfo.MainForm.OnAccountInfoDataChagned(): " +
                                                           "Skipping updating device {0}.", objDevice.ID);
                            return;
                        }
                    }

                    // Control.Invoke is synchronous, so the thread raising the event waits until
                    // dgvDetail_UpdateDisplayList has finished on the UI thread.
                    Fenvevo.Core.Workbench.WorkbenchForm.Instance.Invoke(new GlobalEventHandler(dgvDetail_UpdateDisplayList), new object[] { sender, e });
                }
            }
            catch (Exception exce)
            {
                AccountInfo.logger.Debug("AccountInfo.MainForm.OnAccountInfoDataChagned()", exce);
            }
        }

        /// <summary>
        /// Handler for the event when data set is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAccountInfoDataChagned_DeviceUpdated(object sender, GlobalEventArgs e)
        {
            try
            {                
                AccountInfo.logger.Debug("AccountInfo.MainForm.OnAccountInfoDataChagned_DeviceUpdated() " + e.EventType);

                // Update the display list only when a newly added or deleted device is in accounting management
                if (e.EventType == "EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE")
                {
                    ObjectEntry objDevice = (ObjectEntry)e["DeviceInfoDataNewValue"];
                    string strDeviceId = objDevice.ID;

                    AccountingDevice accountDevice = AccountInfoMemoryDB.GetDeviceAccountObject(strDeviceId, true, false);

                    if (accountDevice == null)
                    {
                        AccountInfo.logger.Debug("AccountInfo.MainForm.OnAccountInfoDataChagned_DeviceUpdated() device with id " + strDeviceId + " is not in accounting management, refreshing is skipped");
                        return;
                    }
                }

                if (!Fenvevo.Core.Workbench.WorkbenchForm.Instance.IsDisposed)
                {
                    Fenvevo.Core.Workbench.WorkbenchForm.Instance.Invoke(new GlobalEventHandler(dgvDetail_UpdateDisplayList), new object[] { sender, e });
                }
            }
            catch (Exception exce)
            {
                AccountInfo.logger.Debug("AccountInfo.MainForm.OnAccountInfoDataChagned_DeviceUpdated()", exce);
            }
        }

        /// <summary>
        /// Handler for the event when an account device is setting busy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AccountInfo_SetDeviceBusy(object sender, GlobalEventArgs e)
        {
            if (!this.Visible)
                return;

            string id = (string)e["DEVICE_ID"];
            string status = (string)e["DEVICE_STATUS"];

            try
            {
                for (int i = 0; i < dgvDetail.RowCount; i++)
                {
                    string hostName = (string)dgvDetail.Rows[i].Cells["DEVICE_ID"].Value;
                    if (hostName.Equals(id))
                    {
                        dgvDetail.InvalidateCell(1, i);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                AccountInfo.logger.Debug("AccountInfo.MainForm.AccountInfo_SetDeviceBusy()", ex);
            }
        }

        /// <summary>
        /// Update Toolbar when selected or sorted from ListView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void DeviceInfo_UpdateToolbar(object sender, GlobalEventArgs e)
        {
            UpdateToolbar();
        }

        /// <summary>
        /// Handler for the event data becomes visible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlAccountInfo_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlAccountInfo.Visible)
                pnlAccountInfo.Dock = DockStyle.Fill;
        }   
        #endregion

        #region EventHandlers ListView
        /// <summary>
        /// Header context menus are detached before the data is rebuilt and reattached afterwards.
        /// While the grid is shown, the scroll offsets and selected IDs are captured before
        /// UpdateDisplayAccounts, because rebinding loses them. The selection is then restored by
        /// ID rather than by index, since row order can change.
        /// </summary>
        private void dgvDetail_UpdateDisplayList(object sender, GlobalEventArgs e)
        {
            try
            {
                AccountInfo.logger.Debug("AccountInfo.MainForm.dgvDetail_UpdateDisplayList()");
                CleanColumnHeaderContextMenuRef();
                if (Visible)
                {
                    int hScroll = dgvDetail.HorizontalScrollingOffset;
                    // FirstDisplayedScrollingRowIndex is -1 when the grid has no rows, and the
                    // saved value can exceed the new row count; the inner try below absorbs both
                    // so the rest of the refresh still runs.
                    int vScroll = dgvDetail.FirstDisplayedScrollingRowIndex;
                    
                    List<string> lstIds = SelectedIds;
                    nRowIdxFromMouseDown = 0;
                    flowController.UpdateDisplayAccounts(AccountInfo.TypeListView);
                    SelectDetailview(lstIds);
                    dgvDetail.HorizontalScrollingOffset = hScroll;
                    
                    // index seems out of bounds from the fromLeftDown action
                    try
                    {
                        dgvDetail.FirstDisplayedScrollingRowIndex = vScroll;
                    }
                    catch(Exception ex)
                    {
                        AccountInfo.logger.Debug("AccountInfo.MainForm.dgvDetail_UpdateDisplayList() (1) Exception catch", ex);    
                    }

                    // The status-bar count is written only when this module's manager view is the
                    // active one, so another view's status text is not overwritten.
                    if (Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView is AccountInfoManagerView)
                        Fenvevo.Core.Workbench.WorkbenchForm.Instance.WriteStatusMessage(GetStatusMessage());
                }
                else
                {
                    // Hidden grid: the data is refreshed without saving or restoring the
                    // selection, scroll position or status text.
                    flowController.UpdateDisplayAccounts(AccountInfo.TypeListView);
                }
                AddColumnHeaderContextMenuRef();

                //update quick search textbox state
                UpdateQuickSearchTextBoxAbility();

                AccountInfo.logger.Debug("end AccountInfo.MainForm.dgvDetail_UpdateDisplayList()");
            } 
            catch (Exception ex)
            {
                AccountInfo.logger.Debug("AccountInfo.MainForm.dgvDetail_UpdateDisplayList() (2) Exception catch", ex);                
            }
        }

        /// <summary>
        /// Drops the Total row from the selection. If not every row is selected, the binding
        /// position and current cell move to the next visible row so the selection does not snap
        /// back to it. Hidden rows are then deselected, because SelectAll or a Shift-range can
        /// include them. Finally the toolbar and the status count are refreshed.
        /// </summary>
        private void dgvDetail_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (IsTotalRowSelected)
                {
                    DataRow dr;
                    foreach (DataGridViewRow gridRows in dgvDetail.SelectedRows)
                    {
                        dr = flowController.GetCompleteDataRowByIndex(gridRows.Index);
                        if ((dr != null) && (Convert.ToString(dr[flowController.StatusConst]) == "Total"))
                        {
                            // When every row is selected (for example after SelectAll), the
                            // current cell is left where it is and the Total row is only
                            // deselected.
                            if (!(dgvDetail.RowCount == dgvDetail.SelectedRows.Count))
                            {
                                int nNextIdx = dgvDetail.Rows.GetNextRow(gridRows.Index, DataGridViewElementStates.Visible);
                                flowController.ViewingAccounts.Position = nNextIdx;
                                dgvDetail.CurrentCell = dgvDetail.Rows[nNextIdx].Cells[0];
                            }
                            gridRows.Selected = false;
                        }
                    }
                }
                foreach (DataGridViewRow gridRows in dgvDetail.Rows)
                {
                    if (!gridRows.Visible)
                        gridRows.Selected = false;
                }
                UpdateToolbar();
                if (Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView is AccountInfoManagerView)
                    Fenvevo.Core.Workbench.WorkbenchForm.Instance.WriteStatusMessage(GetStatusMessage());
            }
            catch (Exception ex)
            {
                if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("AccountInfo.MainForm.dgvDetail_SelectionChanged()", ex);
            }
        }

        /// <summary>
        /// Chooses the "devices" count message when the active view's ID contains "devices" in any
        /// letter case, and the accounts message otherwise. {0} is the visible selected count and
        /// {1} is TotalAccountCount; for example 2 selected out of 15 gives arguments 2 and 15.
        /// Returns an empty string for other views or on error.
        /// </summary>
        private string GetStatusMessage()
        {
            string retMsg = "";

            try
            {
                if (Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView is AccountInfoManagerView)
                {
                    string formatStr = "sb_msg_accounts_count";

                    if (Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.ViewId.ToLower().Contains("devices"))
                        formatStr = "sb_msg_devices_count";

                    retMsg = string.Format(LocalizeManager.GetLocalized(formatStr), SelectedIDCount, TotalAccountCount);
                }
            }
            catch (Exception ex)
            {
                log.Debug("AccountInfo.MainForm.GetStatusMessage() Exception while getting status string: ", ex);
            }

            return retMsg;
        }

        /// <summary>
        /// Runs for each painted cell. deviceID is read only when rows are keyed by DEVICE_ID, for
        /// the IP address lookup in GetFormatedDataString. The image column named after the status
        /// field plus "_ICON" is bound to the status value, and here that text is swapped for an
        /// icon. Other columns go through GetFormatedDataString.
        /// </summary>
        private void dgvDetail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            /*
             * Device status icon, # and status on device list are changed into a single column. That icon column got columnName=DEVICESTATUS+"_ICON"
             * DEV_STATUS also exists for sorting.
             */
            try
            {
                string deviceID = null;
                if (flowController.DBConstID == "DEVICE_ID")
                    deviceID = dgvDetail.Rows[e.RowIndex].Cells["DEVICE_ID"].Value.ToString();

                // this is the value contained in that gets evalueted when the list is sorted.
                string sSortingColumnName = flowController.StatusConst;

                // Compare this string with the column name, to set the status Icon
                string sStatusIconColumnName = sSortingColumnName + "_ICON";
                 
                string sCurrentCellColumnName = dgvDetail.Columns[e.ColumnIndex].Name;

                if (e.ColumnIndex < 0) //if the e.columnindex is less than 0, it means we're dealing with a column header.
                    return;

                //totalrow needs to have a gray background
                if (dgvDetail.Rows[e.RowIndex].Cells[sSortingColumnName].Value.ToString() ==
                    "Total")
                    e.CellStyle.BackColor = AccountInfo.TotalRowBackColor;

                //Irrespecive of the name of the Column, if the Column type is image, set
                //the Image for the device status. The name of the column should match
                //with <SortingColumnName>+_ICON 
                //Take this as teh device state icon column
                if (dgvDetail.Columns[e.ColumnIndex] is DataGridViewImageColumn 
                    && sCurrentCellColumnName.Equals(sStatusIconColumnName))
                {
                    if (e.Value is DBNull)
                    {
                        e.CellStyle.NullValue = null;
                        AccountInfo.logger.Error("AccountInfo.MainForm.dgvDetail_CellFormatting() DeviceInfoDBConstant.DEV_STATUS is null in dataset");
                    }
                    //This is for the total row
                    else if (e.Value == (object)"Total")
                    {
                        e.Value = null;
                        e.CellStyle.NullValue = null;
                    }
                    else
                    {
                        string status;
                        try
                        {
                            if (flowController.StatusConst == "DEVICE_STATUS")
                            {
                                // In device views a device whose MANAGE is not 1 is shown with the
                                // "Unmanage" status group's icon, whatever its actual status. A
                                // failed lookup falls back to the READY icon in the catch below.
                                status = (Convert.ToInt32(dgvDetail.Rows[e.RowIndex].Cells["MANAGE"].Value) == 1) ?
                                         (e.Value as string) : "Unmanage";
                            }
                            else
                                status = (e.Value as string);
                            StatusGroup sg = AccountInfo.GetStatusGroup(status);
                            e.Value = imglstStatusImages[(int)sg];
                        }
                        catch(Exception ex)
                        {
                            e.Value = imglstStatusImages[(int)StatusGroup.READY];
                            AccountInfo.logger.Error("AccountInfo.MainForm.dgvDetail_CellFormatting()", ex);
                        }                       
                    }
                }
                else
                {
                    // FAX_TRANSMISSION_TIME : seond to hh:mm:ss
                    if (e.Value is DBNull)
                        e.Value = string.Empty;
                    else
                    {
                        // A null or empty result from the formatter leaves the raw value in place,
                        // so unknown localization keys display the stored text.
                        string sDataString = GetFormatedDataString(sCurrentCellColumnName, deviceID, e.Value.ToString());
                        if (sDataString != null && sDataString.Length > 0)
                            e.Value = sDataString;
                    }
                }
            }
            catch (Exception ex)
            {
                if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("AccountInfo.MainForm.dgvDetail_CellFormatting()", ex);
            }
        }

        /// <summary>
        /// Gives the first row whose status icon cell reads "Total" the summary background through
        /// the row style, and stops after that row.
        /// </summary>
        private void FormmatTotalRow()
        {
            string sDevStatusIconColumn_SN = flowController.StatusConst + "_ICON";
            foreach (DataGridViewRow gridRows in dgvDetail.Rows)
            {
                if (gridRows.Cells[sDevStatusIconColumn_SN].Value.ToString().Equals("Total"))
                {
                    gridRows.DefaultCellStyle.BackColor = AccountInfo.TotalRowBackColor;
                    break;
                }
            }
        }

        /// <summary>
        /// The ID column and the status icon column do not sort. A right click opens the column
        /// chooser instead of sorting. Left clicks toggle direction on the same column: first click
        /// on A is ascending, a second click on A is descending, and a click on B is ascending
        /// again. After sorting, unmanaged rows are hidden again and the quick view is flagged as
        /// changed.
        /// </summary>
        private void dgvDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The device ID and the device status icon columns are not sorted here.
            try
			{
                if (e.ColumnIndex < 0)
                    return;
                DataGridViewColumn dgvColSelected = dgvDetail.Columns[e.ColumnIndex];
                if (dgvColSelected.Name == "DEVICE_ID" ||
                    dgvColSelected.Name == (flowController.StatusConst + "_ICON"))
                    return;
                // To avoid sorting by right mouse click; the right button opens the column chooser at the pointer
                // (Mono raises no CellMouseClick on a header)
                if (e.Button != MouseButtons.Left)
                {
                    if (e.Button == MouseButtons.Right)
                        cmenuDVHeader.Show(Cursor.Position);
                    return;
                }

                flowController.SortColumn = dgvColSelected.Name;                
                if (dgvColSelected.Name.Equals(flowController.PrevColumn))
                {
                    if (flowController.SortAscending)
                        flowController.SortAscending = false;
                    else
                        flowController.SortAscending = true;
                }
                else
                    flowController.SortAscending = true;
                flowController.PrevColumn = dgvColSelected.Name;

                flowController.Sort();
                //Sorting by a column redisplay all columns by flowController.UpdateDisplayAccounts 
                //unmanaged columns appeared
                if (flowController.HideUnmanagedDevices)
                    HideUnmanagedDevices();

                //when refresh is called from sortion, quickview gets highlighted.
                Fenvevo.Core.Workbench.WorkbenchForm.Instance.SetQuickViewChanged(true);
                UpdateToolbar();
            }
			catch (Exception ex)
			{
				if (AccountInfo.logger.IsDebugEnabled)
					AccountInfo.logger.Debug("AccountInfo.MainForm.dgvDetail_ColumnHeaderMouseClick()", ex);
			}
        }

        /// <summary>
        /// Rebuilds DisplayColumns in on-screen order. Names with no grid column stay at the front,
        /// and grid columns follow by DisplayIndex. Example: DisplayColumns [A,B,C,X] with grid
        /// order icon, B, A, C gives [X,B,A,C]. The quick view is flagged only when the reorder
        /// began with a mouse press on a header, so programmatic reorders do not mark it.
        /// </summary>
        private void dgvDetail_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                if (!dgvDetail.Visible)
                    return;

                List<string> lstCols = new List<string>(flowController.DisplayColumns);
                string[] arrCols = new string[dgvDetail.Columns.Count];
                foreach (DataGridViewColumn col in dgvDetail.Columns)
                    if (lstCols.Contains(col.Name))
                    {
                        arrCols[col.DisplayIndex] = col.Name;
                        lstCols.Remove(col.Name);
                    }
                    else
                    {
                        arrCols[col.DisplayIndex] = null;
                    }
                foreach (string str in arrCols)
                    if (str != null)
                        lstCols.Add(str);

                flowController.DisplayColumns = lstCols.ToArray();

                if (isColumnHeaderMouseDown && !Fenvevo.Core.Workbench.WorkbenchForm.Instance.IsSelQuickViewChanged())
                {
                    Fenvevo.Core.Workbench.WorkbenchForm.Instance.SetQuickViewChanged(true);
                    UpdateToolbar();
                }

                // Takes Fill mode off the first Fill column that is no longer last in display
                // order, so only the right-most column stretches.
                foreach (DataGridViewColumn c in dgvDetail.Columns)
                {
                    if (c.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill)
                    {
                        if (c.DisplayIndex != dgvDetail.ColumnCount - 1)
                        {
                            c.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("AccountInfo.MainForm.dgvDetail_ColumnDisplayIndexChanged()", ex);
            }
        }

        /// <summary>
        /// Column widths are not copied into lstColumnWidth here; ColumnsWidth reads the live
        /// widths. The quick view is flagged only for a resize that began with a mouse press on a
        /// header.
        /// </summary>
        private void dgvDetail_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                if (!dgvDetail.Visible)
                    return;

                if (isColumnHeaderMouseDown && !Fenvevo.Core.Workbench.WorkbenchForm.Instance.IsSelQuickViewChanged())
                {
                    Fenvevo.Core.Workbench.WorkbenchForm.Instance.SetQuickViewChanged(true);
                    UpdateToolbar();
                }
            }
            catch (Exception ex)
            {
                if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("AccountInfo.MainForm.dgvDetail_ColumnWidthChanged()", ex);
            }
        }

        /// <summary>
        /// A header right click opens the column chooser. In the body, clicks on a row index past
        /// the end or on the Total row are ignored. Otherwise cmenuDV is rebuilt from the add-in
        /// tree with this form as owner, so item conditions see the current selection. The menu is
        /// placed 1 pixel right of the cursor and flipped left or up when it would cross the
        /// screen's working area; for example, with width 1920, cursor X 1800 and menu width 200,
        /// it is shown at X 1599.
        /// </summary>
        private void dgvDetail_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex < 0) // if the right click happened in the header
                {
                    cmenuDVHeader.Show();
                } 
                else if (e.RowIndex+1>dgvDetail.RowCount) // This case may happen when the device list is sorted while the right button is depressed.
                    return;
                else  // if the right click happened in the "body"
                {
                    DataGridViewRow dgvRow = dgvDetail.Rows[e.RowIndex];
                    if (dgvRow == null || Convert.ToString(dgvRow.Cells[flowController.StatusConst].Value) == "Total")
                        return;
                    cmenuDV.Items.Clear();
                    MenuService.AddItemsToMenu(cmenuDV.Items, this, "/Fenvevo/AccountInfo/List/ContextMenu");
                    cmenuDV.Refresh();
                    cmenuDV.PerformLayout();
                    cmenuDV.Update();
                    Point adjPoint = new Point(Cursor.Position.X + 1, Cursor.Position.Y);
                    Rectangle scr = Screen.GetWorkingArea(this);
                    if (scr.Width - Cursor.Position.X <= cmenuDV.Size.Width)
                        adjPoint = new Point(Cursor.Position.X - cmenuDV.Width - 1, adjPoint.Y);
                    if (scr.Height - Cursor.Position.Y <= cmenuDV.Size.Height)
                        adjPoint = new Point(adjPoint.X, Cursor.Position.Y - cmenuDV.Height - 1);
                    cmenuDV.Show(adjPoint);
                }               
            }
        }

        /// <summary>
        /// A right press on an unselected row makes it the only selected row, so the context menu
        /// acts on the row under the cursor. This happens unless Ctrl alone is held (exact
        /// equality, so Ctrl+Shift still clears). A right press on a row that is already selected
        /// keeps a multi-selection intact.
        /// </summary>
        private void dgvDetail_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if ((e.Button == MouseButtons.Right) && (e.RowIndex >= 0))
                {
                    if (!dgvDetail.Rows[e.RowIndex].Selected)
                    {
                        if (Control.ModifierKeys != Keys.Control)
                        {
                            dgvDetail.ClearSelection();
                            dgvDetail.Rows[e.RowIndex].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("AccountInfo.MainForm.dgvDetail_CellMouseDown()", ex);
            }
        }

        /// <summary>
        /// A left release on the header restores the IDs saved in dgvDetail_MouseDown, because
        /// sorting from the header click clears the selection. A null saved list makes
        /// SelectDetailview return at once.
        /// </summary>
        private void dgvDetail_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1 && e.Button == MouseButtons.Left)
            {
                SelectDetailview(lstSelDeviceIds4Sorting);
            }
        }

        /// <summary>
        /// Records the hit column, row and header flag for later handlers: the column index decides
        /// where cmenuDVHeaderColumnItem_Click inserts, and the header flag gates quick-view
        /// marking. A press on a row arms a drag box. Any other press saves the selection for the
        /// post-sort restore and disarms dragging.
        /// </summary>
        private void dgvDetail_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (dgvDetail.ContextMenuStrip != null)
                {
                    foreach (ToolStripItem coreCommand in (dgvDetail.ContextMenuStrip.Items))
                    {
                        coreCommand.Visible = true;
                    }
                }

                nColumnIdxFromMouseDown = dgvDetail.HitTest(e.X, e.Y).ColumnIndex;
                nRowIdxFromMouseDown = dgvDetail.HitTest(e.X, e.Y).RowIndex;
                isColumnHeaderMouseDown = dgvDetail.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.ColumnHeader;
                //If the mouse down is not on the header, enable dragging the current row.
                if (nRowIdxFromMouseDown != -1)
                {
                    /* Start the drag-and-drop by drawing a rectangle around the mouse position.
                     * If the mouse leaves this rectangle while the button is held, DoDragDrop() is executed.
                    */
                    Size dragSize = SystemInformation.DragSize;

                    // The drag box is one system drag size centred on the press point, shifted
                    // left by 1. With a 4×4 drag size and a press at (100,50), the box starts at
                    // (97,48), and a drag begins once the pointer leaves it.
                    rectDragBoxFromMouseDown = new Rectangle(
                        new Point(e.X - 1 - (dragSize.Width / 2),
                        e.Y - (dragSize.Height / 2)), dragSize);
                }
                else
                {
                    //This is a workaround dgvDetail.SelectedIds are cleared while sorting.
                    lstSelDeviceIds4Sorting = SelectedIds;
                    if (dgvDetail.ContextMenuStrip != null &&
                       e.Button == MouseButtons.Right)
                    {
                        foreach (ToolStripItem coreCommand in (dgvDetail.ContextMenuStrip.Items))
                        {
                            // For a right press outside the rows, items of the grid's own context
                            // menu are shown only when a row is selected.
                            coreCommand.Visible = SelectedIds.Count > 0;
                        }
                    }
                    rectDragBoxFromMouseDown = Rectangle.Empty;
                }

            }
            catch (Exception ex)
            {
                if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("AccountInfo.MainForm.dgvDetail_MouseDown()", ex);
            }
        }

        /// <summary>
        /// Resets the press state so a later programmatic column move or resize is not taken for a
        /// user header drag, and a move without a press does not start a drag.
        /// </summary>
        private void dgvDetail_MouseUp(object sender, MouseEventArgs e)
        {

            //For sorting, when the header is clicked, the nRowIdxFromMouseDown should be invalid.
            nRowIdxFromMouseDown = -1;
            isColumnHeaderMouseDown = false;

            // Reset the drag rectangle when the mouse button is raised.
            rectDragBoxFromMouseDown = Rectangle.Empty;
        }

        /// <summary>
        /// A drag starts only while the left button is held and the pointer has left the armed box.
        /// The box is Rectangle.Empty after header or empty-area presses and after the button is
        /// released. The payload is the List&lt;string&gt; of selected IDs, offered as a copy.
        /// DoDragDrop blocks until the drop ends.
        /// </summary>
        private void dgvDetail_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    // If the mouse moves outside the rectangle, start the drag.
                    if (rectDragBoxFromMouseDown != Rectangle.Empty && !rectDragBoxFromMouseDown.Contains(e.X, e.Y))
                    {
                        // Proceed with the drag and drop, passing in the list,SelectedIds.
                        DragDropEffects dropResult = dgvDetail.DoDragDrop(SelectedIds, DragDropEffects.Copy);
                    }
                }
            }
            catch (Exception ex)
            {
                if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("AccountInfo.MainForm.dgvDetail_MouseMove()", ex);
            }
        }

        /// <summary>
        /// Shows the copy effect for any data dragged over the grid, including rows dragged out of
        /// it.
        /// </summary>
        private void dgvDetail_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        #endregion EventHandlers ListView
        #region EventHandlers QuickSearch
        /// <summary>
        /// Each text change, keystrokes included, re-runs the full quick search.
        /// </summary>
        private void tbxSearch_TextChanged(object sender, EventArgs e)
        {
            toolStripButtonClearSearch.Enabled = toolStripTextBoxSearch.Text.Length > 0;            
            QuickSearch();
        }

        private void tbxSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Emptying the text raises TextChanged, which re-runs QuickSearch with no search text.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            toolStripTextBoxSearch.Text = string.Empty;
        }
        #endregion EventHandlers QuickSearch
        #region EventHandlers context menu ListView
        /// <summary>
        /// Passes the clicked item's Name to AccountInfo.Instance.ClickViewItem, then flags the
        /// quick view as changed and refreshes the toolbar.
        /// </summary>
        private void cmenuDVHeaderColumnSet_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem tsmiClicked = sender as ToolStripMenuItem;
                if (tsmiClicked != null)
                    AccountInfo.Instance.ClickViewItem(tsmiClicked.Name);

                //when refresh is called from sortion, quickview gets highlighted.                
                Fenvevo.Core.Workbench.WorkbenchForm.Instance.SetQuickViewChanged(true);
                UpdateToolbar();                
            }
            catch (Exception ex)
            {
                if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("AccountInfo.MainForm.cmenuDVHeaderColumnSet_Click()", ex);
            }
        }

        /// <summary>
        /// Items use CheckOnClick, so Checked already holds the new state when Click fires. Adding
        /// inserts the column at the right-clicked position in DisplayColumns, and removing drops
        /// it. The grid is then unbound and rebound, so columns are rebuilt from the new
        /// DisplayColumns. The horizontal offset is restored afterwards, and an offset the new
        /// layout cannot take is ignored.
        /// </summary>
        private void cmenuDVHeaderColumnItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("AccountInfo.MainForm.cmenuDVHeaderColumnItem_Click()");
                //It is possible to add more than one DataGridViewColumn at the same time. Not to delete...
                ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
                List<string> lstCols = new List<string>();
                lstCols.AddRange(flowController.DisplayColumns);
                int nTempScrollingOffset = dgvDetail.HorizontalScrollingOffset;

                CleanColumnHeaderContextMenuRef();
                if (tsmi.Checked)
                {
                    //Add one contextmenu checked column = tsmi.Name
                    int nIdx = nColumnIdxFromMouseDown - 1;
                    // Grid index 0 is the icon column, so the clicked grid index minus 1 is the
                    // matching DisplayColumns slot; it is then clamped to the list. Example: a
                    // right click on grid column 3 inserts as DisplayColumns entry 2, and with
                    // only 2 entries the insert goes to the end.
                    if (lstCols.Count < nIdx) nIdx = lstCols.Count;
                    if (nIdx < 0) nIdx = 0;
                    lstCols.Insert(nIdx, tsmi.Name);
                    flowController.DisplayColumns = lstCols.ToArray();
                    flowController.UpdateDisplayAccounts(AccountInfo.TypeListView);
                    string str = LocalizeManager.GetLocalized(tsmi.Name);
                    DataGridViewAutoSizeColumnMode autoSizeMode;
                    // The new column fills the remaining width only when it lands as the last grid
                    // column.
                    if (dgvDetail.Columns.Count == (nIdx + 1))
                        autoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    else
                        autoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    DataGridViewColumn col = GenerateLVTextColumn(dgvDetail.Columns[tsmi.Name], tsmi.Name, str, nIdx+1, false, false, autoSizeMode);
                    col.DataPropertyName = tsmi.Name;
                    
                    if (col.DataGridView == null)
                        dgvDetail.Columns.Insert(nIdx + 1, col);
                }
                else
                {
                    lstCols.Remove(tsmi.Name);
                    dgvDetail.Columns.Remove(tsmi.Name);
                    flowController.DisplayColumns = lstCols.ToArray();
                    flowController.UpdateDisplayAccounts(AccountInfo.TypeListView);
                }

                // Bound anew: Mono's grid would go on reading the columns of the table it was bound to by their places.
                ResetDetailViewDataSource();
                RefreshDetailView();
                AddColumnHeaderContextMenuRef();

                dgvDetail.AutoResizeColumnHeadersHeight();
                try
                {
                    dgvDetail.HorizontalScrollingOffset = nTempScrollingOffset;
                }
                catch (Exception) { }

                Fenvevo.Core.Workbench.WorkbenchForm.Instance.SetQuickViewChanged(true);
                UpdateToolbar();
            }
            catch (Exception ex)
            {
				if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("AccountInfo.MainForm.cmenuDVHeaderColumnItem_Click()", ex);
			}
        }

        /// <summary>
        /// Re-syncs the check marks with the grid each time the header menu opens.
        /// </summary>
        private void cmenuDVHeader_Opening(object sender, CancelEventArgs e)
        {
            CheckAvailableColumns((ContextMenuStrip)sender);
        }
        #endregion EventHandlers context menu ListView

        #region Function library

        /// <summary>
        /// Builds the control tree: pnlAccountInfo holds pnlHeader, which contains the toolbar with
        /// the search box and clear button, and pnlContent, which contains the grid. Every grid
        /// event handler used in this class is wired here, and layout and texts come from the
        /// resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlHeaderInner = new System.Windows.Forms.Panel();
            this.tbAccountInfo = new System.Windows.Forms.ToolStrip();
            this.toolDebug = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButtonClearSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxSearch = new ToolStripTextBoxCtrlA(); // keeps its size under Mono
            this.imglstBtn = new System.Windows.Forms.ImageList(this.components);
            this.pnlContent = new System.Windows.Forms.Panel();
            this.dgvDetail = new Fenvevo.Core.Common.Gui.ExtDataGridView();
            this.imglstStatus = new System.Windows.Forms.ImageList(this.components);
            this.pnlAccountInfo = new System.Windows.Forms.Panel();
            this.cmenuDVHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ttQuickSearch = new System.Windows.Forms.ToolTip(this.components);
            this.pnlHeader.SuspendLayout();
            this.pnlHeaderInner.SuspendLayout();
            this.tbAccountInfo.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.pnlAccountInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pnlHeader.Controls.Add(this.pnlHeaderInner);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // pnlHeaderInner
            // 
            this.pnlHeaderInner.BackColor = System.Drawing.Color.White;
            this.pnlHeaderInner.Controls.Add(this.tbAccountInfo);
            resources.ApplyResources(this.pnlHeaderInner, "pnlHeaderInner");
            this.pnlHeaderInner.Name = "pnlHeaderInner";
            // 
            // tbAccountInfo
            // 
            resources.ApplyResources(this.tbAccountInfo, "tbAccountInfo");
            this.tbAccountInfo.GripMargin = new System.Windows.Forms.Padding(0);
            this.tbAccountInfo.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tbAccountInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolDebug,
            this.toolStripButtonClearSearch,
            this.toolStripTextBoxSearch});
            this.tbAccountInfo.Name = "tbAccountInfo";
            this.tbAccountInfo.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tbAccountInfo.TabStop = true;
            // 
            // toolDebug
            // 
            this.toolDebug.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolDebug, "toolDebug");
            this.toolDebug.Name = "toolDebug";
            // 
            // toolStripButtonClearSearch
            // 
            this.toolStripButtonClearSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripButtonClearSearch, "toolStripButtonClearSearch");
            this.toolStripButtonClearSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClearSearch.Image = global::Fenvevo.Account.Applications.AccountInfo.Properties.Resources.quick_search_clear;
            this.toolStripButtonClearSearch.Name = "toolStripButtonClearSearch";
            this.toolStripButtonClearSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // toolStripTextBoxSearch
            // 
            this.toolStripTextBoxSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripTextBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxSearch.Name = "toolStripTextBoxSearch";
            resources.ApplyResources(this.toolStripTextBoxSearch, "toolStripTextBoxSearch");
            this.toolStripTextBoxSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxSearch_KeyPress);
            this.toolStripTextBoxSearch.TextChanged += new System.EventHandler(this.tbxSearch_TextChanged);
            // 
            // imglstBtn
            // 
            this.imglstBtn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstBtn.ImageStream")));
            this.imglstBtn.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.dgvDetail);
            this.pnlContent.ForeColor = System.Drawing.Color.Black;
            this.pnlContent.Name = "pnlContent";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowDrop = true;
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.AllowUserToOrderColumns = true;
            this.dgvDetail.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetail.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dgvDetail, "dgvDetail");
            this.dgvDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvDetail.ReadOnly = true; // Mono's grid edits a cell clicked again whatever the edit mode
            this.dgvDetail.GridColor = System.Drawing.Color.LightGray;
            this.dgvDetail.MinimumSize = new System.Drawing.Size(160, 20);
            this.dgvDetail.Name = "dgvDetail";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDetail.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2);
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.ShowCellErrors = false;
            this.dgvDetail.ShowEditingIcon = false;
            this.dgvDetail.ShowRowErrors = false;
            this.dgvDetail.StandardTab = true;
            this.dgvDetail.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDetail_CellMouseUp);
            this.dgvDetail.Scroll += new System.Windows.Forms.ScrollEventHandler(dgvDetail_Scroll);
            this.dgvDetail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvDetail_MouseDown);
            this.dgvDetail.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDetail_CellMouseClick);
            this.dgvDetail.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvDetail_MouseMove);
            this.dgvDetail.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDetail_ColumnHeaderMouseClick);
            this.dgvDetail.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDetail_CellMouseDown);
            this.dgvDetail.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvDetail_ColumnDisplayIndexChanged);
            this.dgvDetail.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvDetail_DragOver);
            this.dgvDetail.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvDetail_CellFormatting);
            this.dgvDetail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvDetail_MouseUp);
            this.dgvDetail.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDetail_CellMouseDoubleClick);
            this.dgvDetail.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.dgvDetail_RowContextMenuStripNeeded);
            this.dgvDetail.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvDetail_DataError);
            this.dgvDetail.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvDetail_ColumnWidthChanged);
            this.dgvDetail.SelectionChanged += new System.EventHandler(this.dgvDetail_SelectionChanged);
            // 
            // imglstStatus
            // 
            this.imglstStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstStatus.ImageStream")));
            this.imglstStatus.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlAccountInfo
            // 
            this.pnlAccountInfo.BackColor = System.Drawing.Color.White;
            this.pnlAccountInfo.Controls.Add(this.pnlContent);
            this.pnlAccountInfo.Controls.Add(this.pnlHeader);
            resources.ApplyResources(this.pnlAccountInfo, "pnlAccountInfo");
            this.pnlAccountInfo.Name = "pnlAccountInfo";
            this.pnlAccountInfo.VisibleChanged += new System.EventHandler(this.pnlAccountInfo_VisibleChanged);
            // 
            // cmenuDVHeader
            // 
            this.cmenuDVHeader.Name = "cmenuDVHeader";
            resources.ApplyResources(this.cmenuDVHeader, "cmenuDVHeader");
            this.cmenuDVHeader.Opening += new System.ComponentModel.CancelEventHandler(this.cmenuDVHeader_Opening);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlAccountInfo);
            this.Name = "MainForm";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeaderInner.ResumeLayout(false);
            this.pnlHeaderInner.PerformLayout();
            this.tbAccountInfo.ResumeLayout(false);
            this.tbAccountInfo.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.pnlAccountInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        // Refreshes/Paints list while being scrolled
        private void dgvDetail_Scroll(object sender, ScrollEventArgs e)
        {
            // Forces a full repaint on each scroll step so the formatted icons and the Total row
            // shading are redrawn.
            dgvDetail.Refresh();
        }

        internal void UpdateDisplayByViewStyle()
        {
            // View style 0 binds the grid the first time it is shown (DataSource still null),
            // marks the view visible and fills the form with it. Any other style hides it.
            if (nViewStyle == 0)
            {
                if (dgvDetail.DataSource == null)
                {
                    RefreshDetailView();
                }
                bVisible = true;
                dgvDetail.Dock = DockStyle.Fill;
                dgvDetail.Show();
            }
            else
                HideAllViews();
        }

        /// <summary>
        /// Hides all core table ListView.
        /// </summary>
        internal void HideAllViews()
        {
            // Clears bVisible before hiding, so event-driven refreshes skip selection and scroll
            // restoring while hidden.
            bVisible = false;
            this.dgvDetail.Hide();
            UpdateToolbar();
        }

        /// <summary>
        /// DataSource for dgvDetail = null; 
        /// </summary>
        internal void ResetDetailViewDataSource()
        {
            // Unbinding alone leaves the previous columns in place, so they are cleared too; the
            // next RefreshDetailView regenerates them from the new binding.
            dgvDetail.DataSource = null;
            // The status icon column of the view left goes too: bound to that view's status field, under Mono it
            // keeps the next view from getting a column for the field.
            dgvDetail.Columns.Clear();
        }

        /// <summary>
        /// Replaces the saved widths with entries parsed from "name:width" strings. Entries that do
        /// not split into exactly two parts are skipped. A non-numeric width or a repeated name
        /// throws from Convert.ToInt32 or Dictionary.Add. Example: ["DISPLAY_NAME:150","BAD"]
        /// stores DISPLAY_NAME→150, and null only clears. GenerateLVTextColumn reads these widths.
        /// </summary>
        internal void SetColumnWidth(string[] arrColumnWidth)
        {
            lstColumnWidth.Clear();
            if (arrColumnWidth == null)
                return;
            for (int i = 0; i < arrColumnWidth.Length; i++)
            {
                string[] arr = arrColumnWidth[i].Split(':');
                if (arr.Length == 2)
                    lstColumnWidth.Add(arr[0], Convert.ToInt32(arr[1]));
            }
        }

        internal void SelectAll()
        {
            // Select-all goes to the search box when it has focus, and otherwise to the grid,
            // where dgvDetail_SelectionChanged then drops the Total row and hidden rows.
            if (toolStripTextBoxSearch.Focused)
                toolStripTextBoxSearch.SelectAll();
            else
                dgvDetail.SelectAll();
        }

        internal void Cut()
        {
            // After cutting the selected part, the whole box is emptied, which re-runs QuickSearch
            // with no text.
            if (toolStripTextBoxSearch.SelectedText != string.Empty)
            {
                toolStripTextBoxSearch.Cut();
                this.toolStripTextBoxSearch.Text = "";
            }
        }

        internal void Paste()
        {
            
            // EnablePaste already requires focus; the paste happens only when the clipboard offers
            // string data.
            if ((toolStripTextBoxSearch.Focused) && (EnablePaste == true))
            {
                toolStripTextBoxSearch.Paste();
            }
        }

        internal void Copy()
        {
            if (this.toolStripTextBoxSearch.SelectedText != string.Empty)
            {
                toolStripTextBoxSearch.Copy();
            }
        }

        internal bool EnablePaste
        {
            get
            {
                // Reads the clipboard on each call, so it reflects the current clipboard contents.
                return (Clipboard.GetDataObject().GetDataPresent(typeof(String)) && toolStripTextBoxSearch.Focused);
            }
        }

        internal void FocusQuickSearch()
        {
            this.toolStripTextBoxSearch.Focus();
            this.toolStripTextBoxSearch.SelectAll();
        }

        internal void UpdateToolbar()
        {
            // ToolbarService re-evaluates the add-in toolbar items against the current state, then
            // the search box is enabled or disabled.
            ToolbarService.UpdateToolbar(tbAccountInfo);
            UpdateQuickSearchTextBoxAbility();
        }

        internal void UpdateQuickSearchTextBoxAbility()
        {
            // The box stays enabled while it holds text, even with 0 matches, so the user can
            // change the search. It is disabled only when it is empty and nothing is counted. If
            // it is disabled while focused, focus moves to the toolbar first so it is not left on
            // a disabled control.
            bool enableQuickSearchTextBox = !string.IsNullOrEmpty(toolStripTextBoxSearch.Text) || TotalAccountCount > 0;
            bool hasFocus = toolStripTextBoxSearch.Focused;

            if (!enableQuickSearchTextBox && toolStripTextBoxSearch.Enabled && hasFocus)
                tbAccountInfo.Focus();
            
            toolStripTextBoxSearch.Enabled = enableQuickSearchTextBox;
        }

        /// <summary>
        /// Selects the rows whose IDs are in the given list.
        /// </summary>
        /// <param name="lstSelIds">IDs of the rows to select</param>
        internal void SelectDetailview(List<string> lstSelIds)
        {
            // Sets Selected to true or false on every row by ID membership, so rows not in the
            // list are deselected. A row whose data lookup fails keeps its previous state. The
            // final Invalidate and Update repaint at once instead of waiting for the next paint
            // cycle.
            if (lstSelIds == null) return;
            int i = 0;
            while (i < dgvDetail.RowCount)
            {
                try
                {
                    DataRow dr = flowController.GetCompleteDataRowByIndex(i);
                    string id = dr[flowController.DBConstID].ToString();
                    dgvDetail.Rows[i].Selected = lstSelIds.Contains(id);
                }
                catch (Exception ex)
                {
                    if (AccountInfo.logger.IsDebugEnabled)
                        AccountInfo.logger.Debug("AccountInfo.MainForm.SelectAndExpandDetailview()", ex);
                }
                i++;
            }
            dgvDetail.Invalidate();
            dgvDetail.Update();
        }

        internal void ClearQuickSearchCriteria()
        {
            // The stored criteria are cleared first. Emptying non-empty text then raises
            // TextChanged, and QuickSearch regenerates the criteria from the empty text.
            sQuickSearchCriteria = string.Empty;
            toolStripTextBoxSearch.Text = string.Empty;
        }

        internal void ReloadAvailableColumns()
        {
            // Clears both the ID list and the menu items before rebuilding, so
            // LoadAvailableColumns does not add duplicates, and picks up the grid's current text
            // direction.
            arrAvailableColumnIds.Clear();
            cmenuDVHeader.Items.Clear();
            cmenuDVHeader.RightToLeft = dgvDetail.RightToLeft;
            LoadAvailableColumns();
        }

        /// <summary>
        /// Retrun formated DataGridView Cell value string.
        /// if no match in format, returns sValue unchaged.
        /// </summary>
        /// <param name="sColumnId">Column ID string</param>
        /// <param name="sDeviceId">Device ID of the row</param>
        /// <param name="sValue">DataGridViewCell value string</param>
        /// <returns></returns>
        internal string GetFormatedDataString(string sColumnId, string sDeviceId, string sValue)
        {
            try
            {
                // empty doesnt' need format.                
                if (string.IsNullOrEmpty(sValue))
                    return string.Empty;
                if (sColumnId.Equals("IP_ADDRESS_FOR_SORTING"))
                {
                    return flowController.GetPropertyById(sDeviceId, "IP_ADDRESS") ;
                }
                else if (sColumnId.Equals("FAX_TRANSMISSION_TIME"))
                {
                    long seconds;
                    if (Int64.TryParse(sValue, out seconds))
                    {
                        TimeSpan time = TimeSpan.FromSeconds(seconds);
                        return string.Format(FAXTRANSMISSIONTIME_column_value_format_string, seconds, time.Minutes, time.Seconds);
                    }
                    else
                    {
                        string localizedValue = AccountInfo.Instance.CommonResources.GetString(sValue.ToLower().Replace(' ', '_'));
                        if (localizedValue != null && localizedValue.Length > 0)
                            return localizedValue;
                    }
                }
                else if (sColumnId.Equals("ACCOUNT_ID"))
                {
                    if (sValue == "Total")
                        return LocalizeManager.GetLocalized(sValue);
                }
                else if (sColumnId.Equals("DISPLAY_NAME"))
                {
                    if (sValue == "Total")
                        return LocalizeManager.GetLocalized(sValue);
                }               
                else if (sColumnId.Equals("COLOR_MONO"))
                {
                    return Fenvevo.Core.Common.Localization.CommonStringResourceManager.StringResourceManager.GetString(sValue.ToLower().Replace(' ', '_').Replace('&', '_'));
                }
            }
            catch (Exception ex)
            {
                log.Debug("Fenvevo.Account.Applications.AccountInfo.MainForm.GetFormatedDataString sColumnId = " + sColumnId + "sValue" + sValue);
                log.Debug("Fenvevo.Account.Applications.AccountInfo.MainForm.GetFormatedDataString Exception catch", ex);
            }
            return sValue;
        }

        /// <summary>
        /// Detaches the shared header menu from each column header. dgvDetail_UpdateDisplayList and
        /// cmenuDVHeaderColumnItem_Click call it before changing the data or columns, and call
        /// AddColumnHeaderContextMenuRef afterwards.
        /// </summary>
        internal void CleanColumnHeaderContextMenuRef()
        {
            if (dgvDetail == null || dgvDetail.Columns == null)
                return;
            for (int nCol = 0; nCol < dgvDetail.Columns.Count; nCol++)
            {
                if (dgvDetail.Columns[nCol].HeaderCell != null &&
                    dgvDetail.Columns[nCol].HeaderCell.ContextMenuStrip != null)
                    dgvDetail.Columns[nCol].HeaderCell.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// Attaches the single shared header menu to each current column header and matches its
        /// text direction to the grid.
        /// </summary>
        internal void AddColumnHeaderContextMenuRef()
        {
            if (dgvDetail == null || dgvDetail.Columns == null)
                return;
            cmenuDVHeader.RightToLeft = dgvDetail.RightToLeft;
            for (int nCol = 0; nCol < dgvDetail.Columns.Count; nCol++)
            {
                if (dgvDetail.Columns[nCol].HeaderCell != null)
                    dgvDetail.Columns[nCol].HeaderCell.ContextMenuStrip = cmenuDVHeader;
            }
        }

        private void F1Pressed(object sender, EventArgs e)
        {
        }

        private void RefreshDetailView()
        {          
            // The selection is cleared before rebinding. Binding generates a column for each data
            // field, and ResetListViewColumn then adds the icon column and hides or styles the
            // rest; with no DisplayColumns that step is skipped.
            dgvDetail.ClearSelection();
            dgvDetail.DataSource = flowController.ViewingAccounts;
                        
            if (Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView is AccountInfoManagerView)
                Fenvevo.Core.Workbench.WorkbenchForm.Instance.WriteStatusMessage(GetStatusMessage());

            if (flowController.DisplayColumns != null && flowController.DisplayColumns.Length > 0)
            {
                ResetListViewColumn();         
            }
        }

        /// <summary>
        /// Configure columns according to DisplayColumns and DBConstDictionary
        /// </summary>
        private void ResetListViewColumn()
        {
            dgvDetail.SuspendLayout();
            string statusConst = flowController.StatusConst;

            if (!dgvDetail.Columns.Contains(statusConst + "_ICON"))
            {
                DataGridViewImageColumn iconColumn = new DataGridViewImageColumn();
                iconColumn.DisplayIndex = 0;
                iconColumn.Name = statusConst + "_ICON";
                iconColumn.HeaderText = "";
                iconColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                iconColumn.Frozen = true;
                iconColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                iconColumn.DataPropertyName = statusConst;

                iconColumn.ReadOnly = true;
                iconColumn.Resizable = DataGridViewTriState.False;
                iconColumn.Width = 24;
                iconColumn.DefaultCellStyle.Padding = new Padding(10,0,0,0);
                iconColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (dgvDetail.Columns.Count > 0)
                    dgvDetail.Columns.Insert(0, iconColumn);
            }

            // This column stays and holds values to sort.
            DataGridViewColumn colLV = null;
            string localizedColumnHeader;
                       
            List<string> lstCols = new List<string>(flowController.DisplayColumns);

            for (int i = 0; i < dgvDetail.Columns.Count; i++)
            {
                colLV = dgvDetail.Columns[i];

                // Localizing the columnheader text.
                localizedColumnHeader = AccountInfo.Instance.CommonResources.GetString(colLV.HeaderText.ToLower(new System.Globalization.CultureInfo("en-US", false)));
                if (!string.IsNullOrEmpty(localizedColumnHeader))
                        colLV.HeaderText = localizedColumnHeader;

                // Device Status icons and texts are now being held by two columns. column=STATUS_CONST_ICON & column=STATUS_CONST.
                if (colLV.Name.Equals(statusConst + "_ICON"))
                { 
                }
                else if (colLV.Name.Equals("DEVICE_ID") || colLV.Name == flowController.StatusConst ||
                    colLV.Name.Equals("MANAGE") ||
                    colLV.Name.Equals("SORT_TOTAL_ROW") ||
                    colLV.Name.Equals("ACCOUNT_ID_INT") ||
                    (colLV.Name == "ACCOUNT_ID" && !lstCols.Contains("ACCOUNT_ID")))
                {
                    colLV.Frozen = false;
                    colLV.Width = 20;
                    colLV.Visible = false;
                    colLV.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    colLV.Resizable = DataGridViewTriState.False;
                }
                else
                {
                    // Also colLV.HeaderText has been localized. Its of significance when value is DBNull.
                    if (colLV.Name.Equals(statusConst))
                    {
                        colLV = GenerateLVTextColumn(colLV, colLV.Name, colLV.HeaderText, colLV.DisplayIndex, false, true, DataGridViewAutoSizeColumnMode.None);                        
                    }
                    else
                    {
                        colLV = GenerateLVTextColumn(colLV, colLV.Name, colLV.HeaderText, colLV.DisplayIndex, false, false, DataGridViewAutoSizeColumnMode.None);
                    }
                }

            }
            dgvDetail.ResumeLayout(false);
        }

        /// <summary>
        /// Configures a text column, creating one when none is given.
        /// </summary>
        /// <param name="colCur">if null new DataGridViewColumn will be created</param>
        /// <param name="sColId"></param>
        /// <param name="sHeaderText"></param>
        /// <param name="nDisplayIdx"></param>
        /// <param name="bHidden"></param>
        /// <param name="bFrozen"></param>
        /// <param name="autoSizeMode"></param>
        /// <returns></returns>
        private DataGridViewColumn GenerateLVTextColumn(DataGridViewColumn colCur, string sColId, string sHeaderText, int nDisplayIdx, bool bHidden, bool bFrozen, DataGridViewAutoSizeColumnMode autoSizeMode)
        {
            DataGridViewColumn colLv;
            if (colCur == null)
                colLv = new DataGridViewTextBoxColumn();
            else
                colLv = colCur;
            colLv.DisplayIndex = nDisplayIdx;
            colLv.Name = sColId;
            colLv.HeaderText = sHeaderText;
            colLv.Frozen = bFrozen;
            colLv.SortMode = DataGridViewColumnSortMode.Programmatic; // sorted by the header click's handler (Mono's grid sorts on any button)
            if (bHidden)
            {
                colLv.Width = 20;
                colLv.Visible = false;
                colLv.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                colLv.Resizable = DataGridViewTriState.False;
            }
            else
            {
                colLv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                colLv.MinimumWidth = 100;
                if (lstColumnWidth.ContainsKey(sColId))
                    colLv.Width = lstColumnWidth[sColId];
                else
                    colLv.Width = 120;

                colLv.AutoSizeMode = autoSizeMode;
                colLv.Resizable = DataGridViewTriState.True;
                colLv.Visible = true;
            }
            return colLv;
        }

        private void LoadToolbar()
        {
            // Items from the add-in tree are appended after the designer's debug button, clear
            // button and search box.
            AddInTreeNode treeNode = AddInTree.GetTreeNode("/Fenvevo/AccountInfo/Toolbar");
            ToolStripItem[] items = ToolbarService.CreateToolStripItems(this, treeNode);
            tbAccountInfo.Items.AddRange(items);
            toolStripTextBoxSearch.TextBox.PreviewKeyDown += new PreviewKeyDownEventHandler(TextBox_PreviewKeyDown); 
        }

        private void TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            // Marking this key value as an input key lets the inner text box handle it itself
            // instead of the key being processed as a command key before it arrives.
            if (e.KeyValue == 46)
                e.IsInputKey = true;

        }

        private void LoadContextMenus()
        {
            try
            {
                // The row context menu starts empty; dgvDetail_CellMouseClick fills it from the
                // add-in tree on each right click.
                cmenuDV = new ContextMenuStrip();
                cmenuDV.BackColor = Color.White;
                cmenuDV.RightToLeft = dgvDetail.RightToLeft;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Adds one checkable menu item per add-in column whose ID is present in the active manager
        /// view's data, and records that ID in arrAvailableColumnIds. Without a workbench or an
        /// active view, nothing is added. Items marked "required" are disabled and get no click
        /// handler, so they cannot be removed. '&amp;' is doubled so it shows literally instead of
        /// marking a mnemonic.
        /// </summary>
        private void LoadAvailableColumns()
        {
            AddInTreeNode treeNode = AddInTree.GetTreeNode("/Fenvevo/AccountInfo/List/ColumnHeader/ContextMenu");

            if (Fenvevo.Core.Workbench.WorkbenchForm.Instance == null)
                return;
            Fenvevo.Core.Workbench.IManagerView iMgrView = Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView;
            if (iMgrView == null)
                return;

            cmenuDVHeader.SuspendLayout();
            for (int i = 0; i < treeNode.Codons.Count; i++)
            {
                string sColID = treeNode.Codons[i].Properties["id"];

                if (!iMgrView.Data.Contains(sColID))
                    continue;

                arrAvailableColumnIds.Add(sColID);

                ToolStripMenuItem itemCMenuColumn = new ToolStripMenuItem();
                itemCMenuColumn.Name = sColID;
                itemCMenuColumn.Text = LocalizeManager.GetLocalized(sColID).Replace("&", "&&");
                itemCMenuColumn.CheckOnClick = true;
                if (treeNode.Codons[i].Properties.Contains("required") && treeNode.Codons[i].Properties["required"].Equals("true"))
                    itemCMenuColumn.Enabled = false;
                else
                    itemCMenuColumn.Click += new System.EventHandler(cmenuDVHeaderColumnItem_Click);
                cmenuDVHeader.Items.Add(itemCMenuColumn);
            }
            cmenuDVHeader.ResumeLayout(true);
        }

        private void CheckAvailableColumns(ContextMenuStrip cMenu)
        {
            // An item is checked only when a visible grid column has its name, so hidden helper
            // columns read as unchecked. Each item is made visible again.
            for (int i = 0; i < cMenu.Items.Count; i++)
            {
                bool bContainString = false;
                for (int j = 0; j < dgvDetail.ColumnCount; j++)
                {
                    if (dgvDetail.Columns[j].Visible && dgvDetail.Columns[j].Name.Equals(cMenu.Items[i].Name))
                    {
                        bContainString = true;
                        break;
                    }
                }
                (cMenu.Items[i] as ToolStripMenuItem).Checked = bContainString;
                cMenu.Items[i].Visible = true;
            }
        }

        /// <summary>
        /// Combines the criteria built from the search text (Q) with the display (D) and search (S)
        /// criteria. Q, D and S give "((Q) AND (D)) AND (S)"; D and S alone give "(D) AND (S)"; S
        /// alone gives "S"; none gives an empty string. The selected IDs are read before
        /// UpdateDisplay and reapplied afterwards, because the redisplay replaces the rows.
        /// </summary>
        private void QuickSearch()
        {
            string sValue = toolStripTextBoxSearch.Text;

            String criteria = AccountInfo.Instance.GenerateQuickSearchCriteria(sValue);
            sQuickSearchCriteria = criteria;

            List<string> lstDevIds = SelectedIds;
            String combimeCriteria = criteria;
            if (combimeCriteria.Length > 0)
            {
                if (AccountInfo.Instance.DisplayAccountingCriteria.Length > 0)
                    combimeCriteria = "(" + combimeCriteria + ") AND (" + AccountInfo.Instance.DisplayAccountingCriteria + ")";
                if (AccountInfo.Instance.SearchCriteria.Length > 0)
                    combimeCriteria = "(" + combimeCriteria + ") AND (" + AccountInfo.Instance.SearchCriteria + ")";
            }
            else
            {
                if (AccountInfo.Instance.DisplayAccountingCriteria.Length > 0)
                {
                    combimeCriteria = AccountInfo.Instance.DisplayAccountingCriteria;
                    if (AccountInfo.Instance.SearchCriteria.Length > 0)
                        combimeCriteria = "(" + combimeCriteria + ") AND (" + AccountInfo.Instance.SearchCriteria + ")";
                }
                else
                {
                    if (AccountInfo.Instance.SearchCriteria.Length > 0)
                        combimeCriteria = AccountInfo.Instance.SearchCriteria;
                }
            }

            AccountInfo.Instance.UpdateDisplay(combimeCriteria, AccountInfo.Instance.Columns, null, null, null, 0);

            // IMPORTANT: This code must be here. If the code is in UpdateDisplay()
            // the wrong selection will be applied after a top toolbar button is pressed.
            SelectDetailview(lstDevIds);
            UpdateQuickSearchTextBoxAbility();
        }

        /// <summary>
        /// Function called when the "Hide disconnected devices" option button got checked or unchecked.
        /// </summary>
        internal void HideUnmanagedDevices()
        {
            if (!dgvDetail.Columns.Contains("MANAGE"))
                return;
            // The Total row, never hidden, takes the position (Mono hides no row at it), unselected as ever.
            dgvDetail.SelectionChanged -= dgvDetail_SelectionChanged;
            flowController.ViewingAccounts.Position = 0;
            dgvDetail.SelectionChanged += dgvDetail_SelectionChanged;
            dgvDetail.ClearSelection();
            // Suspending the binding is needed so WinForms lets rows, including any at the current
            // position, be hidden.
            flowController.ViewingAccounts.SuspendBinding();
            bool bRowContainUnmanagedAccount = false;
            DataGridViewCell c;
            foreach (DataGridViewRow R in dgvDetail.Rows)
            {
                c = R.Cells["MANAGE"];
                if (!Convert.IsDBNull(c.Value))
                {
                    R.Visible = (R.Visible)
                                 ? Convert.ToInt32(c.Value) == 0 ? false : true
                                 : true;
                    bRowContainUnmanagedAccount = (!R.Visible) ? true : bRowContainUnmanagedAccount;
                }
            }

            flowController.HideUnmanagedDevices = bRowContainUnmanagedAccount;
            flowController.ViewingAccounts.ResumeBinding();

            if (Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView is AccountInfoManagerView)
                Fenvevo.Core.Workbench.WorkbenchForm.Instance.WriteStatusMessage(GetStatusMessage());           
        }
        #endregion

        #region sharpdevelop interfacing

        /// <summary>
        /// Stops the grid from throwing or showing its own error dialog for cell data errors; they
        /// are only logged at debug level.
        /// </summary>
        private void dgvDetail_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            log.Debug("Fenvevo.Account.Applications.AccountInfo.MainForm.dgvDetail_DataError() " + e.Exception);
            e.ThrowException = false;
        }


        /// <summary>
        /// Supplies an empty context menu while the Total row is selected, so no row menu appears
        /// for it.
        /// </summary>
        private void dgvDetail_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            /**
             * If the mouse is hold down while the list is being sorted or data is being updated, context menu penetrates.
             * Stopping the row contetx menu from displayed appropriate here.
             */
            if(IsTotalRowSelected )
                e.ContextMenuStrip = new ContextMenuStrip();
        }

        
        /// <summary>
        /// Returns true as soon as a selected row's status field equals "Total". A row that fails
        /// to resolve, or a non-string status, throws inside the loop and is logged, and the scan
        /// goes on.
        /// </summary>
        protected bool IsTotalRowSelected
        {
            get
            {
                DataRow dr;
                string status;
                foreach (DataGridViewRow gridRows in dgvDetail.SelectedRows)
                {
                    try
                    {
                        dr = flowController.GetCompleteDataRowByIndex(gridRows.Index);
                        status = (Convert.IsDBNull(dr[flowController.StatusConst])) ? null : (string)dr[flowController.StatusConst];
                        if(status!=null && status=="Total")
                            return true;                        
                    }
                    catch (Exception ex)
                    {
                        log.Debug("Fenvevo.Account.Applications.AccountInfo.MainForm.IsTotalRowSelect Exception catch", ex);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Hit-tests the current cursor position, so it reflects where the pointer is when it is
        /// read, not where an earlier event happened. A null data row counts as Total, so double
        /// clicks there are ignored. An exception is logged and reads as false.
        /// </summary>
        private bool IsTotalRowClicked
        {
            get
            {
                try
                {
                    Point clientPoint = dgvDetail.PointToClient(Cursor.Position);
                    DataGridView.HitTestInfo htInfo = dgvDetail.HitTest(clientPoint.X, clientPoint.Y);
                    if (htInfo != null)
                    {
                        DataRow droppedRow = flowController.GetCompleteDataRowByIndex(htInfo.RowIndex);
                        return (droppedRow == null || Convert.ToString(droppedRow[flowController.StatusConst]) == "Total");
                    }
                }
                catch (Exception ex)
                {
                    log.Debug("Fenvevo.Account.Applications.AccountInfo.MainForm.IsTotalRowClicked Exception catch", ex);
                }
                return false;
                
            }
        }

        /// <summary>
        /// Making DoubleClickCommand works if one row is selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDetail_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (IsTotalRowClicked)
                return;
            
            if (e.Button == MouseButtons.Left)
            {
                ICSharpCode.Core.IConditionEvaluator condition=null;
                Fenvevo.Core.Workbench.AbstractKMToolCommand command = null;

                if (dgvDetail.SelectedRows.Count == 1)
                {
                    try
                    {
                        string assemblyName=null;
                        string typeName=null;
                        if (flowController.ConstId == "AccountingDevices")
                        {
                            condition = new SelectedManagedDeviceConditionEvaluator();
                            assemblyName = "Fenvevo.Account.Applications.DeviceAccounts";
                            typeName = "Fenvevo.Account.Applications.DeviceAccounts.DeviceAccountsCommand";
                        }
                        else if (flowController.ConstId == "Accounts")
                        {
                            condition = new SelectedSingleAccountConditionEvaluator();
                            assemblyName = "Account.AccountDevices";
                            typeName = "Fenvevo.Account.Applications.AccountDevices.AccountDevicesCommand";
                        }
                        else
                            return;

                        Assembly commandAssembly = null;
                        foreach (Assembly loadedAssembly in AppDomain.CurrentDomain.GetAssemblies())
                        {
                            if (loadedAssembly != null && loadedAssembly.FullName != null && loadedAssembly.FullName.StartsWith(assemblyName))
                            {
                                commandAssembly = loadedAssembly;
                                break;
                            }
                        }
                        if (commandAssembly == null)
                            throw new Exception("Can't find" + assemblyName + "assembly");

                        Type commandType = commandAssembly.GetType(typeName);
                        if (commandType != null)
                            command = System.Activator.CreateInstance(commandType) as Fenvevo.Core.Workbench.AbstractKMToolCommand;
                        if (command != null && condition.IsValid(null, new ICSharpCode.Core.Condition("DoubleClick_Condition", new ICSharpCode.Core.Properties())))
                            command.Run();
                    }
                    catch (Exception ex)
                    {
                        log.Debug("Fenvevo.Account.Applications.AccountInfo.MainForm.dgvDetail_CellMouseDoubleClick() " + ex);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the sorting glyph on the given column and clears it on all others.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="sortDirectionAscending"></param>
        internal void SetSortingGlyphForColumn(string columnName, bool sortDirectionAscending)
        {
            // Sets the ascending or descending glyph on the named column and clears it on every
            // other column, so one glyph shows at a time.
            foreach (DataGridViewColumn col in dgvDetail.Columns)
            {
                if (col.Name == columnName)
                {
                    if (sortDirectionAscending)
                        col.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    else
                        col.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                    col.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
        }

        #endregion       
        #region fields

        private const int TONER_TEXT_COLOR = 119;

        /// <summary>
        /// Source of the bound view, the ID and status column names, the sort state, DisplayColumns
        /// and the hide-unmanaged flag that this form reads and writes.
        /// </summary>
        private FlowController flowController;
        /// <summary>
        /// View style read by UpdateDisplayByViewStyle; 0 means the grid is shown.
        /// </summary>
        private int nViewStyle;
        /// <summary>
        /// Backs the class's own Visible property; it starts true and is changed by
        /// UpdateDisplayByViewStyle and HideAllViews.
        /// </summary>
        private bool bVisible = true;
        /// <summary>
        /// Shared static logger used by the formatting, status and double-click code, separate from
        /// AccountInfo.logger.
        /// </summary>
        private static log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
        #region fields unchecked

        //ImageList that holds status_icons.        
        private static List<Image> imglstStatusImages = new List<Image>();

        /// <summary>
        /// Row context menu, refilled on each body right click and disposed explicitly in Dispose.
        /// </summary>
        private ContextMenuStrip cmenuDV;
        /// <summary>
        /// Saved widths by column name, filled by SetColumnWidth and read by GenerateLVTextColumn.
        /// </summary>
        private Dictionary<string, int> lstColumnWidth = new Dictionary<string, int>();

        // Selected IDs remembered before a column header click, since sorting clears the selection.
        private List<string> lstSelDeviceIds4Sorting;

        // Whether the mouse button was pressed on a column header.
        private bool isColumnHeaderMouseDown;
        
        /// <summary>
        /// Column IDs offered in the header menu for the active view, kept in step with
        /// cmenuDVHeader's items.
        /// </summary>
        private List<string> arrAvailableColumnIds = new List<string>();

        /// <summary>
        /// Combination of SearchArea and SearchQuery
        /// </summary>
        private string sQuickSearchCriteria;
        // Mouse position on the DataGridView before it starts dragging.
        private Rectangle rectDragBoxFromMouseDown;
        // Row index where the mouse was pressed on the DataGridView
        internal int nRowIdxFromMouseDown;
        // Column Index on the DataGridView where you right clicked on before sorting
        private int nColumnIdxFromMouseDown = 0;
        
        #endregion fields unchecked
        /// <summary>
        /// Built-in default that the constructor replaces with the localized format. Its arguments
        /// are total seconds, the minutes component and the seconds component, in that order.
        /// </summary>
        private static string FAXTRANSMISSIONTIME_column_value_format_string = "{0:D3}h{1:D2}m{2:D2}s";
        #region Components
        
        private System.Windows.Forms.ToolStrip tbAccountInfo;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.ImageList imglstStatus;
        private Panel pnlHeader;

        private string sDevice3DImgDirectory;

        private System.Windows.Forms.Panel pnlAccountInfo;
        private System.Windows.Forms.Panel pnlHeaderInner;
        private System.Windows.Forms.ImageList imglstBtn;
        private System.Windows.Forms.ContextMenuStrip cmenuDVHeader;
        private ToolStripDropDownButton toolDebug;
        private ToolTip ttQuickSearch;
        private ToolStripTextBox toolStripTextBoxSearch;
        private ToolStripButton toolStripButtonClearSearch;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Grid bound to flowController.ViewingAccounts; its column 0 is the status icon column
        /// once ResetListViewColumn has run.
        /// </summary>
        private Fenvevo.Core.Common.Gui.ExtDataGridView dgvDetail;

        #endregion
        #endregion fields
    }
}
