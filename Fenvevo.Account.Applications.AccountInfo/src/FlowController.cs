/*
 * Keeps the account-information grid's data and runs device operations behind it.
 * UpdateDisplayAccounts picks a source table by view type (accounts, accounting devices, or a
 * single row of sums over all devices), filters it with the search criteria and trims it to the
 * display columns. It then appends a SORT_TOTAL_ROW marker and a summed Total row, binds the
 * result to bsViewingAccount and applies Sort so the Total row stays first. The column-name
 * properties map AccountInfo.TypeListView to the key, status and label columns that those steps
 * and the row lookups use. DoManageUmmanage and RefreshIDs report to a progress sender: a
 * connectivity poll, an admin login per device, then a full poll whose ACCOUNT_POLLING_RESULT
 * events give per-device results, with handlers added just before and removed just after each
 * AccountPolling.RefreshDevices call. ResetCounters and DoOperationForAllAccountsForAllDevices
 * turn ID lists into device content and hand it to UIController.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;

using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Account.Applications.AccountInfo
{
	/// <summary>
	/// Summary description for FlowController.
	/// </summary>
	internal sealed class FlowController : UserControl
	{
		private delegate DialogResult cancelMessageDelegate(string message, string caption);

		/// <summary>
		/// Logger used by the static and device-operation methods; the display methods log through
		/// AccountInfo.logger instead.
		/// </summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
		/// <summary>
		/// Backing fields for the column-name properties below; statusConst alone keeps its value
		/// between reads, and the others are overwritten on every get.
		/// </summary>
		private string statusConst;
		private string dbConstId;
		private string constId;
		private string totalConst;

		/// <summary>
		/// Sort direction used by Sort: true orders the chosen column ASC, false orders it DESC.
		/// </summary>
		private bool bAscending;
		/// <summary>
		/// Full, unfiltered source table from the last UpdateDisplayAccounts; ID lookups search
		/// this table rather than the trimmed display copy.
		/// </summary>
		private DataTable currentTable;
		/// <summary>
		/// Held for the whole of a manage/unmanage run, so a second run on this instance waits
		/// until the first finishes before adding its own polling handlers.
		/// </summary>
		private readonly object lockManage = new object();

		/// <summary>
		/// Ordered display column names; UpdateDisplayAccounts copies them and IsSameColumns
		/// compares against them position by position. A null array makes the column copy throw,
		/// and the update is then logged and skipped.
		/// </summary>
		private string[] arrColumns;
		private bool hideUnmanagedDevices = false;

		/// <summary>
		/// Starts as a single space rather than null.
		/// </summary>
		private string sPrevColumn = " ";
		private string sSearchCriteria = null;
		private string sSortColumn = null;
		/// <summary>
		/// Empty means no device is busy, and IsDeviceBusy then answers false for every ID.
		/// </summary>
		private string sBusyDeviceId = string.Empty;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds the display table; its Sort, Position, Count and List back the grid-facing
		/// properties and the index lookups.
		/// </summary>
		private BindingSource bsViewingAccount;

		/// <summary>
		/// Raised at the end of a successful UpdateDisplayAccounts, after the global
		/// AccountListUpdatedEvent, with null event args.
		/// </summary>
		public event EventHandler<EventArgs> AfterUpdateDisplayAccounts;

		internal BindingSource ViewingAccounts
		{
			get { return bsViewingAccount; }
		}

		/// <summary>
		/// Whole account table
		/// </summary>
		internal DataTable CurrentTable
		{
			get { return currentTable; }
		}

		/// <summary>
		/// Total account count
		/// </summary>
		internal int DevicesCount
		{
			// Counts the rows visible through the binding source, so it includes the appended
			// Total row when the table has data; four devices give 5.
			get { return bsViewingAccount.Count; }
		}
		/// <summary>
		/// The index of the current position of the current account property
		/// </summary>
		internal int DevicesCurrentPosition
		{
			// Index into the sorted list; after Sort, position 0 is the Total row.
			get { return bsViewingAccount.Position; }
		}

		/// <summary>
		/// The DataRowView property that is the current account.
		/// </summary>
		internal DataRowView CurrentDeviceDataRowView
		{
			// Null when nothing is current or the current item is not a DataRowView.
			get { return bsViewingAccount.Current as DataRowView; }
		}

		internal string[] DisplayColumns
		{
			get { return arrColumns; }
			set { arrColumns = value; }
		}

		internal string SearchCriteria
		{
			get { return sSearchCriteria; }
			set { sSearchCriteria = value; }
		}

		internal string SortColumn
		{
			get { return sSortColumn; }
			set { sSortColumn = value; }
		}

		internal string PrevColumn
		{
			get { return sPrevColumn; }
			set { sPrevColumn = value; }
		}

		internal bool SortAscending
		{
			get { return bAscending; }
			set { bAscending = value; }
		}

		public bool HideUnmanagedDevices
		{
			get { return hideUnmanagedDevices; }
			set { hideUnmanagedDevices = value; }
		}

        public string DBConstID
        {
            get
            {
                // Recomputed from AccountInfo.TypeListView on every read, so a value given to the
                // setter lasts only until the next get; All yields an empty name and Unknown
                // throws.
                switch (AccountInfo.TypeListView)
                {
                    case AccountType.AccountingDevicesView:
                        dbConstId = "DEVICE_ID";
                        break;
                    case AccountType.AccountsView:
                        dbConstId = "ACCOUNT_ID";
                        break;
                    case AccountType.All:
                        dbConstId = string.Empty;
                        break;
                    case AccountType.Unknown:
                        throw new NotSupportedException("Unsupported account type " + AccountType.Unknown);
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                return dbConstId;
            }
            set { dbConstId = value; }
        }
        public string ConstId
        {
            get
            {
                // "Accounts" and "AccountingDevices" are the values AddingSortingColumn and
                // AddingTotalRow test to switch between account and device behaviour.
                switch (AccountInfo.TypeListView)
                {
                    case AccountType.AccountingDevicesView:
                        constId = "AccountingDevices";
                        break;
                    case AccountType.AccountsView:
                        constId = "Accounts";
                        break;
                    case AccountType.All:
                        constId = string.Empty;
                        break;
                    case AccountType.Unknown:
                        throw new NotSupportedException("Unsupported account type " + AccountType.Unknown);
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                return constId;
            }
            set { constId = value; }
        }
        public string StatusConst
        {
            get
            {
                // Unlike the sibling properties, the computed name is cached and recalculated only
                // while empty, so a value set by UpdateDisplayAccounts survives a later view
                // change.
                if (string.IsNullOrEmpty(statusConst))
                {
                    switch (AccountInfo.TypeListView)
                    {
                        case AccountType.AccountingDevicesView:
                            statusConst = "DEVICE_STATUS";
                            break;
                        case AccountType.AccountsView:
                            statusConst = "ACCOUNT_STATUS";
                            break;
                        case AccountType.All:
                            statusConst = string.Empty;
                            break;
                        case AccountType.Unknown:
                            throw new NotSupportedException("Unsupported account type " + AccountType.Unknown);
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                return statusConst;
            }
            set { statusConst = value; }
        }

        public string TotalConst
        {
            get
            {
                // The device view labels totals through DISPLAY_NAME and the accounts view through
                // ACCOUNT_ID.
                switch (AccountInfo.TypeListView)
                {
                    case AccountType.AccountingDevicesView:
                        totalConst = "DISPLAY_NAME";
                        break;
                    case AccountType.AccountsView:
                        totalConst = "ACCOUNT_ID";
                        break;
                    case AccountType.All:
                        totalConst = string.Empty;
                        break;
                    case AccountType.Unknown:
                        throw new NotSupportedException("Unsupported account type " + AccountType.Unknown);
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                return totalConst;
            }
            set { totalConst = value; }
        }
        internal FlowController()
		{
			// Creates bsViewingAccount; every member that touches the binding source depends on
			// this having run.
			InitializeComponent();
		}

		/// <summary>
		/// Quotes a value for use inside a DataTable filter expression
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			// Doubles single quotes so an ID can sit inside a '...' literal of a DataTable filter:
			// 12'A becomes 12''A, giving ACCOUNT_ID='12''A'. Null stays null, which string
			// concatenation then treats as empty.
			return (value == null) ? null : value.Replace("'", "''");
		}

		internal void DoManageUmmanage(IProgressSender sender, object[] objects)
		{
			// objects[0] is the requested manage state (true to manage, false to unmanage) and
			// objects[1] is the device ID list; any other shape closes the progress window and
			// does nothing.
			if ((objects == null) || (objects.Length < 2) || (!(objects[0] is bool)) || (!(objects[1] is List<string>)))
			{
				sender.CloseProgress();
				return;
			}
			var listID = (List<string>) objects[1];

			// Set by any failed poll, login or change, and read at the end to decide whether the
			// progress window closes or stays open with an error header.
			bool wasErrors = false;
			var listForPolling = new List<string>();

			lock (lockManage)
			{
				GlobalEventHandler handler1 = null, handler2 = null;
				// The success text also serves as the operation label in every per-device message,
				// for example "Managed" when managing.
				string succesResult = ((bool)objects[0]) ? LocalizeManager.GetLocalized("Managed") : LocalizeManager.GetLocalized("Unmanaged");
				string notSucesResult = ((bool)objects[0]) ? LocalizeManager.GetLocalized("Was not manage") : LocalizeManager.GetLocalized("Was not unmanage");
				// Managing starts with a device-polling pass that drops devices that cannot be
				// reached; unmanaging goes straight to the per-device loop.
				if( (bool)objects[0] && (listID.Count != 0) )
				{
					List<string> passConnectedCheck = new List<string>();
					IEventManager	manager1 = EventManagerFactory.GetEventManager();
					handler1 = delegate (object senderE, GlobalEventArgs e)
					{
						AccountPollingResult ac = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;
						if (ac != null)
						{
							// Successful results below 100 percent are intermediate and are
							// ignored. A failure is recorded as soon as it arrives, and only
							// devices that reach 100 percent with success join passConnectedCheck.
							if ((ac.Progress != 100) && (ac.Result))
								return;
							if(ac.Result)
							{
								passConnectedCheck.Add(ac.DeviceID);
							}
							else
							{
								CoperUtilites.AddExtendedDeviceMessage( sender
																							, ac.DeviceID
																							, succesResult
																							, LocalizeManager.GetLocalized("Failed")
																							, ac.Reason
																							, ProgressSenderIconList.Error );
								wasErrors = true;
							}
						}
					};
					manager1.AddHandler("ACCOUNT_POLLING_RESULT", handler1);
					// Forwards a loading-window cancel to polling as ACCOUNT_POLLING_CANCLE_EVENT,
					// but only when the sender itself reports cancellation.
					handler2 = delegate (object senderE, GlobalEventArgs e)
					{
						if (sender.IsCanceled)
						{
							GlobalEventArgs newGlEv = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
							EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, newGlEv);
						}
					};
					manager1.AddHandler("LOADING_WINDOW_CANCELED", handler2);

					// Account_polling start for network informtaion for managed request
					AccountPolling.RefreshDevices(listID, AccountPolling.AccountPollingProperties.DevicePolling);
					// Handlers come off as soon as RefreshDevices returns, so polling results
					// raised after that point no longer reach this run.
					manager1.RemoveHandler("ACCOUNT_POLLING_RESULT",handler1);
					manager1.RemoveHandler("LOADING_WINDOW_CANCELED",handler2);
					// From here on only devices that passed the connectivity check are processed;
					// IDs A, B and C with B failing leave A and C.
					listID = passConnectedCheck;
				}

				foreach (string deviceId in listID)
				{
					// Cancelling returns from inside the lock and skips ThreadFinished and the
					// final close/header step below.
					if (sender.IsCanceled)
						return;
					try
					{
						if ((bool)objects[0])
						{
							// Managing needs an admin login per device. A failure message prefers
							// the sender's Result (an exception message or a string) over the
							// generic localized text.
							if (!GuiCheckLogin.Login(sender, deviceId, GuiCheckLogin.LoginLevel.Admin))
							{
								string autentificationError = LocalizeManager.GetLocalized("authenticationError");
								if (sender.Result is Exception)
									autentificationError = ((Exception)sender.Result).Message;
								else 
									if (sender.Result is string)
										autentificationError = (string) sender.Result;
															
								CoperUtilites.AddExtendedDeviceMessage( sender
																							, deviceId
																							, succesResult
																							, LocalizeManager.GetLocalized("Failed")
																							, autentificationError
																							, ProgressSenderIconList.Error );
								wasErrors = true;
								continue;
							}
							// A successful login does not mark the device managed yet; the flag is
							// written only after the full poll below succeeds for that device.
							listForPolling.Add(deviceId);
						}
						else
						{
							// Unmanaging needs no login or poll: the flag is written at once and
							// progress advances by one per device.
							AccountInfoMemoryDB.ChangeManage(deviceId, (bool)objects[0]);
							CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, succesResult, LocalizeManager.GetLocalized("Success"), "", ProgressSenderIconList.Success);
							sender.IncrementProgress();
						}
					}
					catch
					{
						// Any exception for one device is reported as an unexpected response, and
						// the loop moves on to the next device.
						CoperUtilites.AddExtendedDeviceMessage( sender
																					, deviceId
																					, succesResult
																					, LocalizeManager.GetLocalized("Failed")
																					, LocalizeManager.GetLocalized("UNEXPECTED_RESPONSE")
																					, ProgressSenderIconList.Error );
						wasErrors = true;
					}
				}
				
				// Full polling of the logged-in devices; progress switches to a 0-100 scale driven
				// by the poll's TotalProgress.
				if( ((bool)objects[0]) && (listForPolling.Count != 0) )
				{
					sender.SetProgressMaximum(100);
					IEventManager manager1 = EventManagerFactory.GetEventManager();
					handler1 = delegate (object senderE, GlobalEventArgs e)
					{
						AccountPollingResult ac = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;
						if (ac != null)
						{
							// Results for device IDs outside listForPolling are ignored.
							if (listForPolling.Contains(ac.DeviceID))
							{
								if(ac.Result)
								{
									// Only the final 100 percent success marks the device managed
									// and reports success; intermediate successes only move the
									// progress bar.
									if( ac.Progress == 100 )
									{
										AccountInfoMemoryDB.ChangeManage(ac.DeviceID, (bool)objects[0]);
										CoperUtilites.AddExtendedDeviceMessage(sender, ac.DeviceID, succesResult, LocalizeManager.GetLocalized("Success"), "", ProgressSenderIconList.Success);
									}
								}
								else
								{
									CoperUtilites.AddExtendedDeviceMessage( sender
																								, ac.DeviceID
																								, succesResult
																								, LocalizeManager.GetLocalized("Failed")
																								, ac.Reason
																								, ProgressSenderIconList.Error );
									wasErrors = true;
								}
								sender.SendProgress(ac.TotalProgress);
							}
						}
					};
					manager1.AddHandler("ACCOUNT_POLLING_RESULT", handler1);
					handler2 = delegate (object senderE, GlobalEventArgs e)
					{
						if (sender.IsCanceled)
						{
							GlobalEventArgs newGlEv = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
							EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, newGlEv);
						}
					};
					manager1.AddHandler("LOADING_WINDOW_CANCELED", handler2);

					AccountPolling.RefreshDevices(listForPolling, AccountPolling.AccountPollingProperties.All);
					manager1.RemoveHandler("ACCOUNT_POLLING_RESULT",handler1);
					manager1.RemoveHandler("LOADING_WINDOW_CANCELED",handler2);
				}

				// Ends the progress thread. The window closes only when no device failed;
				// otherwise it stays open with an error header so the per-device messages can be
				// read.
				sender.ThreadFinished(false);
				if (!wasErrors)
					sender.CloseProgress();
				else
					sender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));
			}
		}


		/// <summary>
		/// Statistics reset
		/// </summary>
		/// <param name="objiDs">List of device IDs</param>
		public void ResetCounters(object objiDs)
		{
			// Accepts any object, and anything that is not an IList<string> is silently ignored.
			try
			{
				if (!(objiDs is IList<string>))
					return;

				var iDs = (IList<string>) objiDs;

				List<AddRemove.DeviceContent> theDevices
					= new List<AddRemove.DeviceContent>();

				// Each matched ID is removed from the caller's list, so a device that appears
				// twice in the table is added once. After the loop the list holds only IDs that
				// have no accounting-device row.
				DataTable accountingDevices = AccountInfoMemoryDB.GetAccountingDevices();
				foreach (DataRow row in accountingDevices.Rows)
				{
					string deviceID = row["DEVICE_ID"].ToString().Trim();
					if (iDs.Contains(deviceID))
					{
						string name = row["DISPLAY_NAME"].ToString().Trim();
						string ip = row["IP_ADDRESS"].ToString().Trim();
						theDevices.Add(new DeviceContent(true, deviceID, name, ip, null));
						iDs.Remove(deviceID);
					}
				}

				// If X and Y are left over, the debug log reads "...not found : X, Y, ".
				string notFoundLog = "Following devices info was not found : ";
				foreach (string iD in iDs)
				{
					string deviceID = iD;
					notFoundLog += deviceID + ", ";
				}

				log.Debug("AccountInfo.FlowController.ResetCounters() 0 " + notFoundLog);

				// No accounts are passed, so the reset runs against the collected devices only.
				var host = new UIController(new List<AccountContent>(), theDevices);
				host.DoOperation(UIController.AccountOperations.ResetDeviceCountersForAllAccounts);
			}
			catch (Exception ex)
			{
				// Any failure, including one inside UIController, is logged at debug level and
				// swallowed.
				log.Debug("AccountInfo.FlowController.ResetCounters() 1 Exception catch ", ex);
			}
		}

		/// <summary>
		/// Global accounting
		/// </summary>
		/// <param name="iDs"></param>
		/// <param name="operation"></param>
		public static void DoOperationForAllAccountsForAllDevices(IList<string> iDs, 
																UIController.AccountOperations operation)
		{
			// Groups accounts by device. For each account ID, the counter rows name the devices
			// the account appears on, each device gets a DeviceContent listing those accounts, and
			// then one UIController runs the operation over all devices.
			try
			{
				DataTable dt;
				var dictDevice = new Dictionary<string, DeviceContent>();
				string filterExpression ;
				DataRow[] rows;
				AccountContent account;
				string theDeviceID;
				DeviceContent device;

				foreach (string iD in iDs)
				{
					try
					{
						// The filter checks the account ID again on the table returned for that
						// ID, using the escaped literal.
						filterExpression = "ACCOUNT_ID='" + EscapeFilterValue(iD) + "'";
						dt = AccountInfoMemoryDB.GetCountersByAccountID(iD);
						rows = dt.Select(filterExpression);
						// One AccountContent per account ID is shared by every device it is added
						// to, so a change made through one device is seen through all of them.
						account = new AccountContent(true, iD, null, null);

						// Remove operations pass the account unchecked; all other operations pass
						// it checked.
						if (operation == UIController.AccountOperations.RemoveAccount ||
							operation == UIController.AccountOperations.RemoveDevice)
							account.IsChecked = false;							

						foreach (DataRow dataRow in rows)
						{
							theDeviceID = dataRow["DEVICE_ID"].ToString().Trim();

							device = null;
							// Account 7 on devices D1 and D2 plus account 8 on D1 yield D1 with
							// [7, 8] and D2 with [7].
							if (!dictDevice.TryGetValue(theDeviceID, out device))
							{
								device = new DeviceContent(theDeviceID);
								device.Accounts = new List<AccountContent>();
								dictDevice.Add(theDeviceID, device);
							}
							device.Accounts.Add(account);
						}
					}
					catch (Exception ex)
					{
						// A failing account ID is logged and skipped, and the remaining IDs still
						// go to the operation.
						log.Debug("AccountInfo.FlowController.DoOperationForAllAccountsForAllDevices() 1 Exception catch ", ex);
					}
				}

				// Only devices are handed over; accounts reach UIController through each device's
				// Accounts list.
				var host = new UIController(null, dictDevice.Values);
				host.DoOperation(operation);
			}
			catch (Exception ex)
			{
				log.Debug("AccountInfo.FlowController.DoOperationForAllAccountsForAllDevices()2 Exception catch", ex);
			}
		}

		internal void UpdateDisplayAccounts(AccountType type)
		{
            AccountInfo.logger.Debug("start AccountInfo.FlowController.UpdateDisplayDevices()");
			try
			{
				// clear current sorting, because column orders might be different
				bsViewingAccount.Sort = string.Empty;

				// Each view sets CurrentTable. The accounts and device views also assign the
				// matching status and key names, while the All view leaves them as they were.
				switch (type)
				{
					case AccountType.AccountsView:
						currentTable = GenerateAccountsTable();
						StatusConst = "ACCOUNT_STATUS";
						DBConstID = "ACCOUNT_ID";
						break;
					case AccountType.AccountingDevicesView:
						currentTable = AccountInfoMemoryDB.GetAccountingDevices();
						StatusConst = "DEVICE_STATUS";
						DBConstID = "DEVICE_ID";
						break;
					case AccountType.All:
						currentTable = GenerateAllTable();
						break;
					case AccountType.Unknown:
						throw new NotSupportedException("Unsupported account type" + type);
				}

				var viewData = new DataView(CurrentTable);
				// Null or empty criteria leave the view unfiltered.
				viewData.RowFilter = sSearchCriteria;

				var columnList = new List<string>();
				columnList.AddRange(arrColumns);

				// The status icon column is not copied; with status ACCOUNT_STATUS,
				// ACCOUNT_STATUS_ICON is dropped.
				columnList.Remove(StatusConst + "_ICON");
                AccountInfo.logger.Debug(string.Format("AccountInfo.FlowController.UpdateDisplayDevices() : ColumnsCount = {0}", columnList.Count.ToString()));

				bool existKeyColums = false;
				foreach (string columnName in columnList)
				{
					if (columnName.Equals(StatusConst))
					{
						existKeyColums = true;
						break;
					}
				}

				// The accounts view keeps ACCOUNT_ID even when it is not displayed, because
				// AddingSortingColumn reads it and AddingTotalRow labels it "Total".
				if ((DBConstID == "ACCOUNT_ID") && (!columnList.Contains(DBConstID)))
					columnList.Add(dbConstId);

				// A missing status column is inserted at index 1, right after the first display
				// column; the All view is exempt.
				if (!existKeyColums && type != AccountType.All)
					columnList.Insert(1, StatusConst);

				// The distinct flag collapses rows that are identical across the chosen columns.
				DataTable tableForDsiplay = viewData.ToTable(CurrentTable.TableName,
					true, columnList.ToArray());

				// The marker column must exist before the Total row is added, so that only that
				// row gets SORT_TOTAL_ROW = 1.
				AddingSortingColumn(tableForDsiplay);

				// Empty results get no Total row, so an empty view shows no rows at all.
				if (tableForDsiplay.Rows.Count > 0)
					AddingTotalRow(tableForDsiplay);			// FirstRow = Total

				bsViewingAccount.DataSource = tableForDsiplay;

				// Reapplies the remembered sort column, because the rebind started from a cleared
				// sort.
				Sort();

				// Listeners receive the binding source's list, which is already sorted with the
				// Total row first at this point.
				var globalEventArgs = new GlobalEventArgs("AccountListUpdatedEvent");
				globalEventArgs["Accounts"] = bsViewingAccount.List;
				AccountInfo.Instance.FireAccountListUpdatedEvent(globalEventArgs);

				if (AfterUpdateDisplayAccounts != null)
					AfterUpdateDisplayAccounts(this, null);

                AccountInfo.logger.Debug("end AccountInfo.FlowController.UpdateDisplayDevices()");
			}
			catch (Exception ex)
			{
				// A failure before the rebind leaves the previous data bound, and any failure
				// skips the events that come after it.
				AccountInfo.logger.Debug("AccountInfo.FlowController.UpdateDisplayDevices()", ex);
			}
		}

		internal DataView GenerateTableWithAllColumnes()
		{
			// Same pipeline as UpdateDisplayAccounts, but it keeps every column and skips the
			// distinct pass, then copies the grid's current sort.
			var viewData = new DataView(CurrentTable);
			viewData.RowFilter = sSearchCriteria;

			var table = viewData.ToTable(CurrentTable.TableName);

			AddingSortingColumn(table);

			if (table.Rows.Count > 0)
				AddingTotalRow(table);

			var results = new DataView(table);

			try
			{
				// If the grid's sort names a column this table lacks, the error is logged and the
				// view is returned unsorted.
				results.Sort = bsViewingAccount.Sort;
			}
            catch (Exception ex)
            {
                AccountInfo.logger.Debug("AccountInfo.FlowController.GenerateTableWithAllColumnes()", ex);
            }

			return results;
		}

		private void AddingSortingColumn(DataTable table)
		{
			if (table == null)
				return;

			// SORT_TOTAL_ROW is 0 for data rows by default; AddingTotalRow sets 1 on its own row,
			// and Sort orders this column DESC so totals come first.
			var newColumn = new DataColumn("SORT_TOTAL_ROW");
			newColumn.DataType = typeof(System.Int32);
			newColumn.AllowDBNull = true;
			newColumn.ColumnName = "SORT_TOTAL_ROW";
			newColumn.DefaultValue = 0;

			table.Columns.Add(newColumn);

			// In the accounts view a long companion column, filled from
			// AccountInfo.GenerateSortingValueByAccountID, is what Sort uses in place of
			// ACCOUNT_ID.
			if (ConstId == "Accounts")
			{
				var newColumn1 = new DataColumn("ACCOUNT_ID_INT");
				newColumn1.DataType = typeof (System.Int64);
				newColumn1.AllowDBNull = true;
				newColumn1.ColumnName = "ACCOUNT_ID_INT";
				newColumn1.DefaultValue = 0;

				table.Columns.Add(newColumn1);

                long value = 0;
                foreach( DataRow row in table.Rows )
				{
                    try
                    {
						row["ACCOUNT_ID_INT"] = AccountInfo.GenerateSortingValueByAccountID((string)row["ACCOUNT_ID"]);
                    }
                    catch (Exception)
                    {
                        // IDs the generator rejects get long.MaxValue, so they sort after all
                        // converted IDs when ascending and before them when descending. The Total
                        // row added later keeps the default 0.
                        row["ACCOUNT_ID_INT"] = long.MaxValue;
                    }
				}
			}
		}

		private DataTable GenerateAllTable()
		{
			DataTable tableResults = null;

			try
			{
				DataTable sourceTable = AccountInfoMemoryDB.GetAccountingDevices();

				// Create our results table from the sample
				tableResults = sourceTable.Clone();
				// Clone copies only the schema, so the result holds at most the single totals row.
				tableResults.Clear();

				if (sourceTable.Rows.Count > 0)
				{
					// filling our results with total data of our source
					DataRow datarow = tableResults.NewRow();
					string compute = null;
					foreach (DataColumn dataColumn in sourceTable.Columns)
					{
						// Only decimal columns are summed, and every other column of the totals
						// row stays empty. Two devices with 10 and 5 in a decimal column give one
						// row with 15.
						if (dataColumn.DataType == typeof (System.Decimal))
						{
							compute = string.Format("Sum({0})", dataColumn.ColumnName);
							datarow[dataColumn.ColumnName] = sourceTable.Compute(compute, string.Empty);
						}
					}
					tableResults.Rows.Add(datarow);
				}
			}
			catch (Exception exception)
			{
                AccountInfo.logger.Debug("AccountInfo.FlowController.GenerateAllTable()", exception);
			}
			// Returns null if the source could not be read, and an empty table when the source has
			// no rows.
			return tableResults;
		}

		private DataTable GenerateAccountsTable()
		{
			DataTable tableResults = null;

			try
			{
				// A string ACCOUNT_STATUS column is added to the table returned by
				// AccountInfoMemoryDB and filled from ACCOUNT_STATUS_INT.
				tableResults = AccountInfoMemoryDB.GetAccounts();

				DataColumn dataColumn = new DataColumn();
				dataColumn.ColumnName = "ACCOUNT_STATUS";
				dataColumn.DataType = typeof(System.String);
				dataColumn.AutoIncrement = false;
				dataColumn.AutoIncrementSeed = 0;
				dataColumn.AutoIncrementStep = 1;
				dataColumn.ReadOnly = false;

				tableResults.Columns.Add(dataColumn);

				string statusName;
				decimal Status;
				foreach (DataRow row in tableResults.Rows)
				{
					statusName = null;
					try
					{
                        // DBNull maps to -1 before the name lookup. The unboxing cast needs the
                        // column to hold decimals; otherwise the row gets a null status and the
                        // error is logged.
                        Status = Convert.IsDBNull(row["ACCOUNT_STATUS_INT"]) ? -1 : (decimal)row["ACCOUNT_STATUS_INT"];
						statusName = AccountInfoDBConstant.GetAccountStatusByInt((int) Status);
					}
                    catch (Exception exception)
                    {
                        if (AccountInfo.logger.IsDebugEnabled)
                            AccountInfo.logger.Debug("AccountInfo.FlowController.GenerateAccountCountersTable() getting status", exception);
                    }
					row["ACCOUNT_STATUS"] = statusName;
				}
			}
			catch (Exception exception)
			{
				if (AccountInfo.logger.IsDebugEnabled)
					AccountInfo.logger.Debug("AccountInfo.FlowController.GenerateAccountCountersTable()", exception);
			}
			// A failure after loading returns the table with whatever statuses were filled so far;
			// a failure in GetAccounts returns null.
			return tableResults;
		}

		/// <summary>
		/// The program itself adds a summing 
		/// </summary>
		/// <param name="table"></param>
		internal void AddingTotalRow(DataTable table)
		{
			// Computes the Total row from the table's own rows before adding it, so the sums never
			// include the Total row itself; a null table is ignored.
			if (table == null)
				return;

			var row = table.NewRow();
			string compute = null;

			DataColumn column = null;
			// Branch order matters: the marker column first, then non-nullable columns (blank, or
			// "Total" for ACCOUNT_ID), then the nullable label columns, and only then the decimal
			// sums.
			for (int i = 0; i < table.Columns.Count; i++)
			{
				column = table.Columns[i];

				if (column.ColumnName == "SORT_TOTAL_ROW")
					row[column.ColumnName] = 1;
				else
				if (!column.AllowDBNull)
				{
					row[column.ColumnName] = string.Empty;

					if (column.ColumnName == "ACCOUNT_ID")
						row[column.ColumnName] = "Total";
				}
				else
				if (column.ColumnName == "DISPLAY_NAME")
					row[column.ColumnName] = "Total";
				else
				if (column.ColumnName == "ACCOUNT_STATUS")
					row[column.ColumnName] = "Total";
				else
				if (column.ColumnName == "DEVICE_STATUS")
					row[column.ColumnName] = "Total";
				else
				if (column.DataType.Equals(typeof(System.Decimal)))
				{
                    // Page total columns are skipped and stay empty in the Total row.
                    if (column.ColumnName == "SCANNED_PAGE_TOTAL" || column.ColumnName == "PRINTED_PAGE_TOTAL")
                    {
                        //we don't add up total for these total pages because we don't compute the sum from the same column
                        continue;
                    }
					else 					
					if (column.ColumnName == "SCAN_FAX" && ConstId == "AccountingDevices")
					{
						object objSupportFax = null;
						foreach (DataRow rowI in table.Rows)
						{
							objSupportFax = DeviceInfoMemoryDB.GetPropertyByColumnName(Convert.ToString(rowI["DEVICE_ID"]),
								"SUPPORT_FAX");
							if (objSupportFax == null || (objSupportFax.ToString().ToLower().Equals("no")))
								rowI[column] = DBNull.Value;
						}
					}

					// SCAN_FAX values 3 and 4, plus a cleared device's 9, sum to 7.
					compute = string.Format("Sum({0})", column.ColumnName);
					row[column.ColumnName] = table.Compute(compute, string.Empty);
				}
			}
			// Nullable columns that are neither labels nor decimals stay DBNull in the Total row.
			table.Rows.Add(row);
		}

		internal void Sort()
		{
			try
			{
				if (!string.IsNullOrEmpty(sSortColumn) )
				{
					// Strips the trailing word after the last space, so "DISPLAY_NAME DESC"
					// becomes "DISPLAY_NAME"; a space at index 0 leaves the name unchanged.
					int nIdx = sSortColumn.LastIndexOf(' ');
					if( nIdx > 0 )
						sSortColumn = sSortColumn.Substring(0, nIdx);

					string sortColumnName = null;

					// ACCOUNT_ID sorts by its numeric companion, with the string as tiebreaker;
					// ascending gives "SORT_TOTAL_ROW DESC, ACCOUNT_ID_INT ASC, ACCOUNT_ID ASC".
					if (SortColumn == "ACCOUNT_ID")
						sortColumnName = "ACCOUNT_ID_INT";
					else
						sortColumnName = sSortColumn;

					// SORT_TOTAL_ROW DESC comes first in both directions, so the Total row (1)
					// stays above the data rows (0).
					if (bAscending)
						bsViewingAccount.Sort = "SORT_TOTAL_ROW DESC, " + sortColumnName + " ASC, " + sSortColumn + " ASC";
					else
						bsViewingAccount.Sort = "SORT_TOTAL_ROW DESC, " + sortColumnName + " DESC, " + sSortColumn + " DESC";
				}
				// The header glyph is updated even when no sort column is set.
				AccountInfo.frmMain.SetSortingGlyphForColumn(sSortColumn, bAscending);
			}
			catch (Exception ex)
			{
                if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("AccountInfo.FlowController.Sort("
                + sSortColumn + "," + bAscending + ")", ex);
			}
		}

		internal DataRow GetCompleteDataRowByIndex(int nIdx)
		{
			// The index is into the binding source's current order, so after Sort index 0 is the
			// Total row; out-of-range indexes return null.
			if (nIdx < 0 || nIdx >= bsViewingAccount.List.Count)
			{
                if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("AccountInfo.FlowController.GetDeviceCompleteDataRowByIndex(" 
					+ nIdx + ") index out of range. bsViewingDevices.List.Count = " + bsViewingAccount.List.Count);

				return null;
			}

			// Returns a row of the display table, which holds only the displayed columns plus the
			// sort helpers.
			return ((DataRowView)bsViewingAccount.List[nIdx]).Row;
		}

		internal DataRow GetCompleteDataRow(string sID)
		{
            // Lookups return null while the workbench has no active manager view.
            if (Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView == null)
				return null;

			try
			{
				// Searches the unfiltered CurrentTable by the view's key column and returns the
				// first match. In the All view the key name is empty, so the filter is invalid and
				// the catch returns null.
				string filterExpression = DBConstID + "='" + EscapeFilterValue(sID) + "'";
				DataRow[] rows = CurrentTable.Select(filterExpression);
				if (rows.Length < 1 || rows[0] == null) 
				{
					return null;
				}

				return rows[0];
			}
			catch (Exception exception)
			{
                if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("AccountInfo.FlowController.GetDeviceCompleteDataRow(" + sID + ")", exception);
			}
			return null;
		}

		internal string GetPropertyById(string sID, string sPropName)
		{
			try
			{
				DataRow theDevice = GetCompleteDataRow(sID);

                if (theDevice == null)
					return null;

				// Starts as DBNull, so a property found in neither place comes back as null.
				object property = DBNull.Value;

				//первоначальный способ получения значения
				if (theDevice.Table.Columns.Contains(sPropName))
					property = theDevice[sPropName];
				else
				//если значение в текущем представлении не содержится
				//то пытаемся его получить по первичному ключу
				if (DBConstID == "ACCOUNT_ID")
				{
					string filterExpression = "ACCOUNT_ID='" + EscapeFilterValue(sID) + "'";
					// The counter table is searched only in the accounts view; in other views a
					// property missing from the row stays DBNull.
					DataRow[] rows = AccountInfoMemoryDB.GetCountersByAccountID(sID).Select(filterExpression);
					if (rows != null && rows.Length > 0)
					{
						property = rows[0][sPropName];
					}
				}

				// DBNull becomes null, and everything else its ToString form.
				return (Convert.IsDBNull(property)) ? null : property.ToString();
			}
			catch (Exception exception)
			{
                if (AccountInfo.logger.IsDebugEnabled)
                    AccountInfo.logger.Debug("FlowController.GetPropertyById("
				+ sID + ", " + sPropName + " )", exception);
			}

			return null;
		}

		internal void RefreshIDs(IProgressSender sender, object[] arrIds)
		{
			List<string> listIDs = null, listManagedIDs = null;

			// arrIds[0] holds the IDs to refresh and arrIds[1] the managed IDs; any other shape
			// closes the progress window and returns.
			if (arrIds != null && 
				arrIds[0] is List<string> && 
				arrIds[1] is List<string>)
			{
				listIDs = (List<string>) arrIds[0];
				listManagedIDs = (List<string>) arrIds[1];
			}
			else
			{
				sender.CloseProgress();
				return;
			}

			bool wasErrors = false;

			IEventManager manager1 = EventManagerFactory.GetEventManager();

			// Same connectivity pre-check as DoManageUmmanage: a device counts only when a success
			// arrives at 100 percent, and failures at any stage are reported.
			if (listIDs.Count != 0)
			{
				List<string> passConnectedCheck = new List<string>();
				GlobalEventHandler handler1 = delegate(object senderE, GlobalEventArgs e)
				{
					AccountPollingResult ac = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;
					if (ac != null)
					{
						if (ac.Result)
						{
							if( ac.Progress == 100 )
								passConnectedCheck.Add(ac.DeviceID);
						}
						else
						{
							CoperUtilites.AddExtendedDeviceMessage( sender
																						, ac.DeviceID
																						, LocalizeManager.GetLocalized("Refresh device")
																						, LocalizeManager.GetLocalized("Failed")
																						, ac.Reason
																						, ProgressSenderIconList.Error );
							wasErrors = true;
						}
					}
				};
				manager1.AddHandler("ACCOUNT_POLLING_RESULT", handler1);

                GlobalEventHandler handler2 = delegate(object senderE, GlobalEventArgs e)
				{
					if (sender.IsCanceled)
					{
						GlobalEventArgs newGlEv = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
						EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, newGlEv);
					}
				};
				manager1.AddHandler("LOADING_WINDOW_CANCELED", handler2);

				// Account_polling start for network informtaion for managed request
				AccountPolling.RefreshDevices(listIDs, AccountPolling.AccountPollingProperties.DevicePolling);
				manager1.RemoveHandler("ACCOUNT_POLLING_RESULT", handler1);
				manager1.RemoveHandler("LOADING_WINDOW_CANCELED", handler2);
				listIDs = passConnectedCheck;
			}

			// Cancelling returns without ThreadFinished or closing the progress window.
			if (sender.IsCanceled)
				return;

			List<string> listAll = new List<string>();
            foreach ( string id in listIDs )
			{
				// Admin login per reachable device. Failures are reported with the sender's Result
				// text when there is one, and only logged-in devices go on to the refresh.
				if( !GuiCheckLogin.Login(sender, id, GuiCheckLogin.LoginLevel.Admin) )
				{
					string autentificationError = LocalizeManager.GetLocalized("authenticationError");
					if (sender.Result is Exception)
						autentificationError = ((Exception)sender.Result).Message;
                    else if (sender.Result is string)
                        autentificationError = (string)sender.Result;

					CoperUtilites.AddExtendedDeviceMessage( sender
																				, id
																				, LocalizeManager.GetLocalized("Refresh device")
																				, LocalizeManager.GetLocalized("Failed")
																				, autentificationError
																				, ProgressSenderIconList.Error );
					wasErrors = true;
				}
				else
					listAll.Add(id);
			}

			listIDs = listAll;

			if (sender.IsCanceled)
				return;

			// Progress scale is 1000 when there are devices to refresh, plus 100 when the managed
			// list is non-empty. Three devices and two managed give 1100; three devices and none
			// managed give 1000.
			int maximum = (listIDs.Count == 0) ? 0 : 1000;
			int value2 = (listManagedIDs.Count == 0) ? 0 : 100;
			sender.SetProgressMaximum(maximum + value2);

			int progresForManagedDevices = 0;

			GlobalEventHandler handler = delegate(object senderE, GlobalEventArgs e)
			{
				AccountPollingResult ac = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;
				// The handler reads listIDs when an event arrives, so it sees the logged-in list
				// and ignores every other device.
				if (ac != null && listIDs.Contains(ac.DeviceID))
				{
					if (ac.Result)
					{
						if (ac.Progress == 100)
						{
							CoperUtilites.AddExtendedDeviceMessage(sender, ac.DeviceID, LocalizeManager.GetLocalized("Refresh device"), LocalizeManager.GetLocalized("Success"), "", ProgressSenderIconList.Success);
						}
					}
					else
					{
						CoperUtilites.AddExtendedDeviceMessage(sender, ac.DeviceID, LocalizeManager.GetLocalized("Refresh device"), LocalizeManager.GetLocalized("Failed"), ac.Reason, ProgressSenderIconList.Error);
						wasErrors = true;
					}
					// TotalProgress runs from 0 to 100 and is multiplied by 10 to fit the 1000
					// range, so 45 reports 450.
					progresForManagedDevices = ac.TotalProgress * 10;
					sender.SendProgress(progresForManagedDevices);
				}
			};
			manager1.AddHandler("ACCOUNT_POLLING_RESULT", handler);

			GlobalEventHandler handlerCancel = delegate(object senderE, GlobalEventArgs e)
			{
				if (sender.IsCanceled)
				{
					GlobalEventArgs newGlEv = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
					EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, newGlEv);
				}
			};
			manager1.AddHandler("LOADING_WINDOW_CANCELED", handlerCancel);

			// Runs the full poll; both handlers are detached as soon as it returns.
			AccountPolling.RefreshDevices(listIDs, AccountPolling.AccountPollingProperties.All);
			manager1.RemoveHandler("ACCOUNT_POLLING_RESULT", handler);
			manager1.RemoveHandler("LOADING_WINDOW_CANCELED", handlerCancel);

			// As in DoManageUmmanage, the window closes only when no step failed and otherwise
			// stays open with an error header.
			sender.ThreadFinished(false);
			if (!wasErrors)
				sender.CloseProgress();
			else
				sender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));

		}

		internal bool IsDeviceBusy(string sDeviceId)
		{
			if (string.IsNullOrEmpty(sBusyDeviceId))
				return false;

			// Compares ordinally and case-sensitively against the single busy ID.
			return sDeviceId.Equals(sBusyDeviceId);
		}

		private bool IsSameColumns(params string[] arrColumnIDs)
		{
			// True only for the same names in the same order, so {"A","B"} against {"A","B"} is
			// true and against {"B","A"} is false.
			if (arrColumnIDs.Length != arrColumns.Length)
				return false;

			for (var i = 0; i < arrColumnIDs.Length; ++i)
			{
				if (!arrColumnIDs[i].Equals(arrColumns[i]))
					return false;
			}
			return true;
		}

		internal Dictionary<string, bool> GetDevicesManageList(bool managed)
		{
			var result = new Dictionary<string, bool>();
			DataTable tableDevices = AccountInfoMemoryDB.GetAccountingDevices();

			foreach (DataRow row in tableDevices.Rows)
			{
				string deviceID = row["DEVICE_ID"].ToString();
				// The unboxing cast needs MANAGE to be stored as an int.
				var manageStatus = (int) row["MANAGE"];

				// Keeps rows whose MANAGE matches the request (1 for managed, 0 for unmanaged),
				// and rows with an empty DEVICE_ID are kept regardless. With managed = true,
				// devices with MANAGE 1 are kept, each mapped to true.
				if( (deviceID != string.Empty) && (manageStatus != ((managed) ? 1 : 0)) )
					continue;

				// Add throws on a duplicate device ID, which ends the whole call.
				result.Add(deviceID, ((manageStatus == 1) ? true : false));
			}
			return result;
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing the container also disposes bsViewingAccount, which InitializeComponent
			// created inside it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowController));
			this.bsViewingAccount = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bsViewingAccount)).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "FlowController";
			((System.ComponentModel.ISupportInitialize)(this.bsViewingAccount)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
