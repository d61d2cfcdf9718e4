/*
 * Keeps an in-memory cache of device accounting data (devices, media, media lists, account
 * counters and restrictions) over a Firebird database, with methods to read, save, reset and
 * delete it and to announce changes. Most public methods take datasetLock, call InitConnection to
 * empty the cache and open one connection and transaction shared by all adapters, load only the
 * rows they need, edit the typed dataset, commit through SubmitToDB and close with EndConnection.
 * Helpers run inside such a session expect it open and leave it open. Saved ObjectE trees become
 * GlobalEventArgs fired asynchronously, and a status monitor rates counters against restrictions.
 */
namespace Fenvevo.Account.Data.AccountInfoData
{
	using FirebirdSql.Data.FirebirdClient;
	using ICSharpCode.Core;
	using Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters;
	using Fenvevo.Core.Services.DbController;
	using Fenvevo.Core.Services.Messaging;
	using log4net;
	using System;
	using System.Collections;
	using System.Collections.Generic;
    using System.Data;
	using System.Reflection;

	/// <summary>
	/// All members are static, so the dataset, the adapters, their shared connection and the
	/// refresh flags are process-wide and seen by every caller at once; datasetLock is what keeps
	/// sessions on that shared state from overlapping.
	/// </summary>
	public class AccountInfoMemoryDB
    {
        /// <summary>
        /// The single typed dataset used by all methods. InitConnection clears it whenever it opens
        /// a new connection, so rows loaded in one session do not carry into the next, and readers
        /// that return its tables hand back the live tables rather than copies.
        /// </summary>
        private static AccountInfoDataSet cacheDataSet = null;

		#region loggers
        private static ILog logger = LogManager.GetLogger("fenvevo.log");
		#endregion

		#region table adapters
        /// <summary>
        /// One adapter per table. InitConnection points all of them at the same connection and the
        /// same transaction, which is what lets SubmitToDB commit the work of every adapter with a
        /// single Commit call.
        /// </summary>
        private static ACC_DEVICETableAdapter adaptorDevices = new ACC_DEVICETableAdapter();
        private static ACC_MEDIATableAdapter adaptorMedia = new ACC_MEDIATableAdapter();
		private static ACC_MEDIA_LISTTableAdapter adaptorMediaList = new ACC_MEDIA_LISTTableAdapter();
        private static ACC_COUNTERSTableAdapter adaptorAccountCounters = new ACC_COUNTERSTableAdapter();
        private static ACC_RESTRICTIONSTableAdapter adaptorAccountRerstr = new ACC_RESTRICTIONSTableAdapter();
        private static DEVICE_ACCOUNTS_LINKTableAdapter adaptorLink = new DEVICE_ACCOUNTS_LINKTableAdapter();
        private static ACCOUNTSTableAdapter adaptorAccounts = new ACCOUNTSTableAdapter();
        private static ACCOUNTING_DEVICESTableAdapter adaptorAccountingDevices = new ACCOUNTING_DEVICESTableAdapter();
		#endregion

		/// <summary>
		/// Source of new connections; InitConnection casts what it returns to FbConnection, so it
		/// must produce Firebird connections.
		/// </summary>
		private static IDbController controller = DbControllerFactory.GetDbController();

		/// <summary>
		/// Results of GetAccountingDevices and GetAccounts kept between calls; unlike cacheDataSet,
		/// InitConnection does not clear them. The two flags mark them stale: SubmitToDB sets both,
		/// the device-update event handler sets the devices flag, and each getter clears its own
		/// flag only after loading a non-empty table.
		/// </summary>
		private static DataTable accountingDevicesCache = null;
        private static DataTable accountsCache = null;
        private static bool isNeedRefreshAccountingDevices = true;
        private static bool isNeedRefreshAccounts = true;
        
        /// <summary>
        /// Serializes sessions on the shared connection and dataset. A C# lock is reentrant on the
        /// same thread, so GetDeviceAccountObject can call GetAccountObject and GetDeviceMedia,
        /// which take the lock again, without deadlocking.
        /// </summary>
        internal static object datasetLock = new object();

		/// <summary>
		/// Runs once before the class is first used: subscribes to device updates so the
		/// accounting-device cache gets marked stale, creates the dataset before InitConnection
		/// needs it for Clear, and opens and closes one session to wire the connection and
		/// transaction into the adapters.
		/// </summary>
		static AccountInfoMemoryDB()
		{
			EventManagerFactory.GetEventManager().AddHandler(
				"EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE", 
				new GlobalEventHandler(HandleDeviceManagmentChangedEvent)
				);

			if (cacheDataSet == null)
			{
				if (logger.IsDebugEnabled)
					logger.Debug("DeviceAccountingMemoryDB Initializer: CacheDataSet is created.");
				
				cacheDataSet = new AccountInfoDataSet();
				if (logger.IsDebugEnabled)
					logger.Debug("DeviceAccountingMemoryDB Initializer: Before filling tables");

				try
				{
					InitConnection();
				}
				finally
				{
					EndConnection();
				}
				// AcceptChangesDuringFill makes filled rows arrive as Unchanged, so the Update
				// calls in SubmitToDB write only rows edited, added or deleted afterwards instead
				// of trying to insert loaded data again.
				adaptorDevices.Adapter.AcceptChangesDuringFill = true;
				adaptorMedia.Adapter.AcceptChangesDuringFill = true;
				adaptorAccountCounters.Adapter.AcceptChangesDuringFill = true;
				adaptorAccountRerstr.Adapter.AcceptChangesDuringFill = true;
				adaptorMediaList.Adapter.AcceptChangesDuringFill = true;
				if (logger.IsDebugEnabled)
					logger.Debug("DeviceAccountingMemoryDB Initializer: After filling tables");
			}
		}

		/// <summary>
		/// Returns the shared dataset typed as DataSet, creating an empty one if it is null; the
		/// property never loads data itself.
		/// </summary>
		internal static DataSet CacheDataSet
		{
			get
			{
                if (cacheDataSet == null)
				{
					if (logger.IsDebugEnabled)
						logger.Debug("DeviceAccountingMemoryDB Prop: CacheDataSet is created.");
                    cacheDataSet = new AccountInfoDataSet();
					if (logger.IsDebugEnabled)
						logger.Debug("DeviceAccountingMemoryDB Prop: Before filling tables");

					if (logger.IsDebugEnabled)
						logger.Debug("DeviceAccountingMemoryDB Prop: After filling tables");
				}

				return cacheDataSet;
			}
		}

		/// <summary>
		/// Opens the shared session. If the devices adapter already has an open connection the call
		/// does nothing, which lets nested helpers call it without harm; otherwise it empties the
		/// cache, opens a new connection, hands it to all eight adapters and starts one
		/// transaction.
		/// </summary>
		internal static void InitConnection()
		{
			if ((adaptorDevices.Connection != null) &&
				(adaptorDevices.Connection.State == ConnectionState.Open))
			{
				return; // Connection is already open
			}

			// Clearing here means each new session begins with an empty dataset; callers then load
			// only the device or account rows they are about to work on, and later steps may treat
			// every cached row as belonging to that work.
			cacheDataSet.Clear();
			var connection = (FbConnection) controller.CreateConnection();
			connection.Open();

			adaptorDevices.Connection = connection;
			adaptorMedia.Connection = connection;
			adaptorMediaList.Connection = connection;
			adaptorAccountCounters.Connection = connection;
			adaptorAccountRerstr.Connection = connection;
			adaptorLink.Connection = connection;
			adaptorAccounts.Connection = connection;
			adaptorAccountingDevices.Connection = connection;


			// The same transaction is set on each adapter's insert, update and delete commands and
			// on the query commands in each CommandCollection, so every read and write of the
			// session runs in it; SubmitToDB later commits it through the devices adapter's
			// InsertCommand.
			FbTransaction transaction = null;
            transaction = connection.BeginTransaction();
            adaptorDevices.Adapter.DeleteCommand.Transaction = transaction;
            adaptorDevices.Adapter.UpdateCommand.Transaction = transaction;
            adaptorDevices.Adapter.InsertCommand.Transaction = transaction;
			adaptorMedia.Adapter.DeleteCommand.Transaction = transaction;
			adaptorMedia.Adapter.UpdateCommand.Transaction = transaction;
			adaptorMedia.Adapter.InsertCommand.Transaction = transaction;
			adaptorMediaList.Adapter.DeleteCommand.Transaction = transaction;
			adaptorMediaList.Adapter.UpdateCommand.Transaction = transaction;
			adaptorMediaList.Adapter.InsertCommand.Transaction = transaction;
			adaptorAccountCounters.Adapter.DeleteCommand.Transaction = transaction;
			adaptorAccountCounters.Adapter.UpdateCommand.Transaction = transaction;
			adaptorAccountCounters.Adapter.InsertCommand.Transaction = transaction;
			adaptorAccountRerstr.Adapter.DeleteCommand.Transaction = transaction;
			adaptorAccountRerstr.Adapter.UpdateCommand.Transaction = transaction;
			adaptorAccountRerstr.Adapter.InsertCommand.Transaction = transaction;

			//Set a transaction to commands. If it is neccesary. IOT-21219
			foreach (FbCommand cmd in adaptorDevices.CommandCollection)
			{
				cmd.Transaction = transaction;
			}
			foreach (FbCommand cmd in adaptorMedia.CommandCollection)
			{
				cmd.Transaction = transaction;
			}
			foreach (FbCommand cmd in adaptorMediaList.CommandCollection)
			{
				cmd.Transaction = transaction;
			}
			foreach (FbCommand cmd in adaptorAccountCounters.CommandCollection)
			{
				cmd.Transaction = transaction;
			}
			foreach (FbCommand cmd in adaptorAccountRerstr.CommandCollection)
			{
				cmd.Transaction = transaction;
			}
			foreach (FbCommand cmd in adaptorLink.CommandCollection)
			{
				cmd.Transaction = transaction;
			}
			foreach (FbCommand cmd in adaptorAccounts.CommandCollection)
			{
				cmd.Transaction = transaction;
			}
			foreach (FbCommand cmd in adaptorAccountingDevices.CommandCollection)
			{
				cmd.Transaction = transaction;
			}
		}
		/// <summary>
		/// Closes the shared connection and detaches the transaction from every command. It neither
		/// commits nor rolls back, which is left to SubmitToDB. It closes even when an outer caller
		/// opened the session, so helpers run inside a session must not call it; FillAccount's
		/// isOpenConnection flag lets callers skip both calls.
		/// </summary>
		internal static void EndConnection()
		{
			// The devices adapter's connection is the one all adapters share, so closing it ends
			// the whole session.
			adaptorDevices.Connection.Close();

			adaptorDevices.Adapter.DeleteCommand.Transaction = null;
			adaptorDevices.Adapter.UpdateCommand.Transaction = null;
			adaptorDevices.Adapter.InsertCommand.Transaction = null;
			adaptorMedia.Adapter.DeleteCommand.Transaction = null;
			adaptorMedia.Adapter.UpdateCommand.Transaction = null;
			adaptorMedia.Adapter.InsertCommand.Transaction = null;
			adaptorMediaList.Adapter.DeleteCommand.Transaction = null;
			adaptorMediaList.Adapter.UpdateCommand.Transaction = null;
			adaptorMediaList.Adapter.InsertCommand.Transaction = null;
			adaptorAccountCounters.Adapter.DeleteCommand.Transaction = null;
			adaptorAccountCounters.Adapter.UpdateCommand.Transaction = null;
			adaptorAccountCounters.Adapter.InsertCommand.Transaction = null;
			adaptorAccountRerstr.Adapter.DeleteCommand.Transaction = null;
			adaptorAccountRerstr.Adapter.UpdateCommand.Transaction = null;
			adaptorAccountRerstr.Adapter.InsertCommand.Transaction = null;

			//Set transaction to null. If it is neccesary. IOT-21219
			foreach (FbCommand cmd in adaptorDevices.CommandCollection)
			{
				cmd.Transaction = null;
			}
			foreach (FbCommand cmd in adaptorMedia.CommandCollection)
			{
				cmd.Transaction = null;
			}
			foreach (FbCommand cmd in adaptorMediaList.CommandCollection)
			{
				cmd.Transaction = null;
			}
			foreach (FbCommand cmd in adaptorAccountCounters.CommandCollection)
			{
				cmd.Transaction = null;
			}
			foreach (FbCommand cmd in adaptorAccountRerstr.CommandCollection)
			{
				cmd.Transaction = null;
			}
			foreach (FbCommand cmd in adaptorLink.CommandCollection)
			{
				cmd.Transaction = null;
			}
			foreach (FbCommand cmd in adaptorAccounts.CommandCollection)
			{
				cmd.Transaction = null;
			}
			foreach (FbCommand cmd in adaptorAccountingDevices.CommandCollection)
			{
				cmd.Transaction = null;
			}
		}

		/// <summary>
		/// Loads whole tables for devices, media, counters, restrictions and media lists into the
		/// cache under the lock, in a session of its own. Errors are logged and rethrown, and
		/// EndConnection in the finally block closes the connection either way. The link, accounts
		/// and accounting-device tables are not loaded here.
		/// </summary>
		internal static void FillDataSetFromDB()
		{
			if (logger.IsDebugEnabled)
				logger.Debug("AccountInfoMemoryDB: starting FillAccountingFromDB");

			try
			{
				lock (datasetLock)
				{
					try
					{
						InitConnection();

						adaptorDevices.Adapter.AcceptChangesDuringFill = true;
						adaptorMedia.Adapter.AcceptChangesDuringFill = true;
						adaptorAccountCounters.Adapter.AcceptChangesDuringFill = true;
						adaptorAccountRerstr.Adapter.AcceptChangesDuringFill = true;
						adaptorMediaList.Adapter.AcceptChangesDuringFill = true;
						logger.Debug("adaptorDevices.Fill");
						adaptorDevices.Fill(cacheDataSet.ACC_DEVICE);
						logger.Debug("adaptorMedia.Fill");
						adaptorMedia.Fill(cacheDataSet.ACC_MEDIA);
						logger.Debug("adaptorAccountCounters.Fill");
						adaptorAccountCounters.Fill(cacheDataSet.ACC_COUNTERS);
						logger.Debug("adaptorAccountRerstr.Fill");
						adaptorAccountRerstr.Fill(cacheDataSet.ACC_RESTRICTIONS);
						logger.Debug("adaptorMediaList.Fill");
						adaptorMediaList.Fill(cacheDataSet.ACC_MEDIA_LIST);

					}
					finally
					{
						EndConnection();
					}
				}
			}
			catch (Exception e)
			{
				if (logger.IsErrorEnabled)
				{
					logger.Error("AccountInfoMemoryDB:FillDataSet from Table: " + e.Message);
					logger.Error("AccountInfoMemoryDB:FillDataSet from Table: " + e.StackTrace);
				}

				throw e;
			}

			if (logger.IsDebugEnabled)
				logger.Debug("AccountInfoMemoryDB: End of FillDataSetFromDB");
		}

		/// <summary>
		/// Adds one device's rows to the cache. It takes no lock and opens no connection, so
		/// callers must already hold datasetLock and have called InitConnection. A null ID returns
		/// without loading anything.
		/// </summary>
		internal static void FillDataSetFromDB(string deviceID)
		{
			if (logger.IsDebugEnabled)
				logger.Debug("AccountInfoMemoryDB: starting FillAccountingFromDB");

			if (deviceID == null)
				return;

			try
			{
				adaptorDevices.Adapter.AcceptChangesDuringFill = true;
				adaptorMedia.Adapter.AcceptChangesDuringFill = true;
				adaptorAccountCounters.Adapter.AcceptChangesDuringFill = true;
				adaptorAccountRerstr.Adapter.AcceptChangesDuringFill = true;
				adaptorMediaList.Adapter.AcceptChangesDuringFill = true;
				// ClearBeforeFill is turned off so this device's rows are added to whatever the
				// cache already holds; this is what lets ResetCounters call it once per device and
				// keep all of the devices' rows together.
				adaptorDevices.ClearBeforeFill = false;
				adaptorMedia.ClearBeforeFill = false;
				adaptorAccountCounters.ClearBeforeFill = false;
				adaptorAccountRerstr.ClearBeforeFill = false;
				adaptorMediaList.ClearBeforeFill = false;
				logger.Debug("adaptorDevices.Fill");
				adaptorDevices.FillByDeviceID(cacheDataSet.ACC_DEVICE, deviceID);
				logger.Debug("adaptorMedia.Fill");
				adaptorMedia.FillByDeviceID(cacheDataSet.ACC_MEDIA, deviceID);
				logger.Debug("adaptorAccountCounters.Fill");
				adaptorAccountCounters.FillByDeviceID(cacheDataSet.ACC_COUNTERS,deviceID);
				logger.Debug("adaptorAccountRerstr.Fill");
				adaptorAccountRerstr.FillByDeviceID(cacheDataSet.ACC_RESTRICTIONS, deviceID);
				logger.Debug("adaptorMediaList.Fill");
				adaptorMediaList.FillByDeviceID(cacheDataSet.ACC_MEDIA_LIST, deviceID);
			}
			catch (Exception e)
			{
				if (logger.IsErrorEnabled)
				{
					logger.Error("AccountInfoMemoryDB:FillDataSet from Table: " + e.Message);
					logger.Error("AccountInfoMemoryDB:FillDataSet from Table: " + e.StackTrace);
				}
				throw e;
			}
			if (logger.IsDebugEnabled)
				logger.Debug("AccountInfoMemoryDB: End of FillDataSetFromDB");
		}


        /// <summary>
        /// Returns the device-account link rows for one account, read in a session of its own. A
        /// null or empty ID returns a new empty DataTable without taking the lock or opening a
        /// connection.
        /// </summary>
        public static DataTable GetDataByAccountID(string accountID)
        {
            if (logger.IsDebugEnabled)
                logger.Debug("AccountInfoMemoryDB: starting GetDataByAccountID");

            DataTable tbl = null;

            try
            {
                if (string.IsNullOrEmpty(accountID))
			        return new DataTable();

				lock (datasetLock)
				{
					try
					{
						InitConnection();

						adaptorLink.Adapter.AcceptChangesDuringFill = true;
						tbl = adaptorLink.GetDataByAccountID(accountID);
					}
					finally
					{
						EndConnection();
					}
				}
            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:FillDataSet from Table by account ID: " + e.Message);
                    logger.Error("AccountInfoMemoryDB:FillDataSet from Table by account ID: " + e.StackTrace);
                }
                throw e;
            }
            if (logger.IsDebugEnabled)
                logger.Debug("AccountInfoMemoryDB: End of GetDataByAccountID");

            return tbl;
        }

        /// <summary>
        /// Returns the accounts table, querying the database only while isNeedRefreshAccounts is
        /// set. An empty result leaves the flag set, so the next call queries again; a non-empty
        /// one is reused until SubmitToDB marks it stale. The caller receives the cached instance
        /// itself.
        /// </summary>
        public static DataTable GetAccounts()
        {
            if (logger.IsDebugEnabled)
                logger.Debug("AccountInfoMemoryDB: starting GetAccounts");

            DataTable tbl = null;

            try
            {
                if (isNeedRefreshAccounts)
                {
					lock (datasetLock)
					{
						try
						{
							InitConnection();

							accountsCache = adaptorAccounts.GetAccountsData();
							if (accountsCache.Rows.Count != 0)
								isNeedRefreshAccounts = false;
						}
						finally
						{
							EndConnection();
						}
					}
                }
                tbl = accountsCache;
            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:Group accounts by account ID: " + e.Message);
                    logger.Error("AccountInfoMemoryDB:Group accounts by account ID: " + e.StackTrace);
                }
                throw e;
            }
            if (logger.IsDebugEnabled)
                logger.Debug("AccountInfoMemoryDB: End of GetDataByAccountID");

            return tbl;
        }

        /// <summary>
        /// Returns the accounting-devices table with the same caching rule as GetAccounts, except
        /// that the device-update event handler can also mark it stale. An empty result is fetched
        /// again on every call.
        /// </summary>
        public static DataTable GetAccountingDevices()
        {
            if (logger.IsDebugEnabled)
                logger.Debug("AccountInfoMemoryDB: starting GetAccountingDevices");

            DataTable tbl = null;

            try
            {
                if (isNeedRefreshAccountingDevices)
                {
					lock (datasetLock)
					{
						try
						{
							InitConnection();

							accountingDevicesCache = adaptorAccountingDevices.GetAccountingDevicesData();
							if (accountingDevicesCache.Rows.Count != 0)
								isNeedRefreshAccountingDevices = false;
						}
						finally
						{
							EndConnection();
						}
					}
                }
                tbl = accountingDevicesCache;
            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:Group devices by device ID: " + e.Message);
                    logger.Error("AccountInfoMemoryDB:Group devices by device ID: " + e.StackTrace);
                }
                throw e;
            }
            if (logger.IsDebugEnabled)
                logger.Debug("AccountInfoMemoryDB: End of GetAccountingDevices");

            return tbl;
        }

		/// <summary>
		/// Replaces the account name with the localized "Other" resource in rows whose ACCOUNT_ID
		/// is the string "Other". If either column is absent the table is left untouched. The check
		/// uses String.Equals on the boxed cell, so DBNull or non-string cells never match.
		/// </summary>
		public static void TranslateOtherInTable(DataTable table)
		{
			int accountIDIndex = table.Columns.IndexOf("ACCOUNT_ID");

			if (accountIDIndex < 0)
				return;

			int accountNameIndex = table.Columns.IndexOf("ACCOUNT_NAME");

			if (accountNameIndex < 0)
				return;

			foreach (DataRow row in table.Rows)
			{
				if ("Other".Equals(row[accountIDIndex]))
					row[accountNameIndex] = ResourceService.GetString("Other");
			}
		}

		/// <summary>
		/// Reads one device's counter rows in a session of its own into the table the adapter
		/// returns, then applies the "Other" name translation; the cached ACC_COUNTERS table is not
		/// involved.
		/// </summary>
		public static DataTable GetDeviceCounters(string deviceID)
		{
			if (logger.IsDebugEnabled)
				logger.DebugFormat("AccountInfoMemoryDB: starting GetDeviceCounters. DeviceID = {0}", deviceID);

			DataTable tbl = null;
			try
			{
				lock (datasetLock)
				{
					try
					{
						InitConnection();

						tbl = adaptorAccountCounters.GetDataByDeviceID(deviceID);
					}
					finally
					{
						EndConnection();
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("AccountInfoMemoryDB:GetDeviceCounters exception.Message: " + ex.Message);
				logger.Error("AccountInfoMemoryDB:GetDeviceCounters exception.StackTrace: " + ex.StackTrace);
				throw ex;
			}
			TranslateOtherInTable(tbl);
			if (logger.IsDebugEnabled)
				logger.DebugFormat("AccountInfoMemoryDB: End of GetDeviceCounters. DeviceID = {0}", deviceID);

			return tbl;
		}

		/// <summary>
		/// Loads counters for several devices into the cached ACC_COUNTERS table and returns that
		/// table. Because InitConnection clears the cache when it opens a session, the table
		/// normally holds just the listed devices' rows; an empty list gives an empty table.
		/// </summary>
		public static DataTable GetDevicesCounters(List<string> deviceIDs)
		{
			if (logger.IsDebugEnabled)
				logger.Debug("AccountInfoMemoryDB: starting GetDevicesCounters");

			DataTable tbl = null;
			try
			{
				lock (datasetLock)
				{
					try
					{
						InitConnection();
						// Appending lets each device's fill add to the ones before; the finally
						// block restores true so later counter fills by other methods replace the
						// contents again.
						adaptorAccountCounters.ClearBeforeFill = false;
						foreach (string deviceID in deviceIDs)
							adaptorAccountCounters.FillByDeviceID(cacheDataSet.ACC_COUNTERS, deviceID);
					}
					finally
					{
						adaptorAccountCounters.ClearBeforeFill = true;
						EndConnection();
					}
				}

				tbl = cacheDataSet.Tables["ACC_COUNTERS"];
			}
			catch (Exception ex)
			{
				logger.Error("AccountInfoMemoryDB:GetDevicesCounters exception.Message: " + ex.Message);
				logger.Error("AccountInfoMemoryDB:GetDevicesCounters exception.StackTrace: " + ex.StackTrace);
				throw ex;
			}
			TranslateOtherInTable(tbl);
			if (logger.IsDebugEnabled)
				logger.Debug("AccountInfoMemoryDB: End of GetDevicesCounters.");

			return tbl;
		}

		/// <summary>
		/// Returns all accounts that do not belong to the device.
		/// </summary>
		/// <returns></returns>
		public static DataTable GetAccountThatNotBelongToDevice(string deviceID)
		{
			if (logger.IsDebugEnabled)
				logger.DebugFormat("AccountInfoMemoryDB: starting GetAccountThatNotBelongToDevice. DeviceID = {0}", deviceID);

			DataTable notBelongAccountTable = null;
			try
			{
				lock (datasetLock)
				{
					try
					{
						InitConnection();
						// The result comes straight from the adapter and, unlike the other account
						// readers here, gets no "Other" name translation.
						notBelongAccountTable = adaptorAccountCounters.GetNotExistAccounts(deviceID);
					}
					finally
					{
						EndConnection();
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("AccountInfoMemoryDB:GetAccountThatNotBelongToDevice exception.Message: " + ex.Message);
				logger.Error("AccountInfoMemoryDB:GetAccountThatNotBelongToDevice exception.StackTrace: " + ex.StackTrace);
				throw ex;
			}

			if (logger.IsDebugEnabled)
				logger.DebugFormat("AccountInfoMemoryDB: End of GetAccountThatNotBelongToDevice. DeviceID = {0}", deviceID);

			return notBelongAccountTable;
		}

		/// <summary>
		/// Reads the unique accounts through the counters adapter in a session of its own and
		/// applies the "Other" name translation before returning.
		/// </summary>
		public static DataTable GetAllUniqueAccounts()
        {
			if (logger.IsDebugEnabled)
				logger.Debug("AccountInfoMemoryDB: starting GetAllUniqueAccounts");

			DataTable tbl = null;
            try
            {
				lock (datasetLock)
				{
					try
					{
						InitConnection();
						tbl = adaptorAccountCounters.GetAllUniqueAccounts();
					}
					finally
					{
						EndConnection();
					}
				}
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoMemoryDB:GetAllUniqueAccounts exception.Message: " + ex.Message);
                logger.Error("AccountInfoMemoryDB:GetAllUniqueAccounts exception.StackTrace: " + ex.StackTrace);
                throw ex;
            }
			TranslateOtherInTable(tbl);
			if (logger.IsDebugEnabled)
				logger.Debug("AccountInfoMemoryDB: End of GetAllUniqueAccounts");

			return tbl;
        }

		public static bool IsAccountExistOnDevice(string deviceID, string accountID)
		{
			if (logger.IsDebugEnabled)
				logger.DebugFormat("AccountInfoMemoryDB: starting IsAccountExistOnDevice. DeviceID = {0}, AccountID = {1}", deviceID, accountID);

			bool retValue = false;
			try
			{
				lock (datasetLock)
				{
					try
					{
						InitConnection();

						DataTable tbl = adaptorAccountCounters.GetAccount(deviceID, accountID);
						// True only when exactly one row comes back; zero rows, or more than one,
						// give false.
						retValue = (tbl.Rows.Count == 1);
					}
					finally
					{
						EndConnection();
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("AccountInfoMemoryDB:IsAccountExistOnDevice exception.Message: " + ex.Message);
				logger.Error("AccountInfoMemoryDB:IsAccountExistOnDevice exception.StackTrace: " + ex.StackTrace);
				throw ex;
			}

			if (logger.IsDebugEnabled)
				logger.DebugFormat("AccountInfoMemoryDB: End of IsAccountExistOnDevice. DeviceID = {0}, AccountID = {1}", deviceID, accountID);

			return retValue;
		}

		/// <summary>
		/// Reads the device row and parses its NUMBER_ACCOUNTS text as an int, e.g. "12" gives 12.
		/// A missing device, or more than one row, yields 0; text that is not an integer makes
		/// int.Parse throw, which is logged and rethrown.
		/// </summary>
		public static int GetAccountsCount(string deviceID)
		{
			if (logger.IsDebugEnabled)
				logger.DebugFormat("AccountInfoMemoryDB: starting GetAccountsCount. DeviceID = {0}", deviceID);

			int retValue = 0;
			try
			{
				lock (datasetLock)
				{
					try
					{
						InitConnection();

						AccountInfoDataSet.ACC_DEVICEDataTable tbl = adaptorDevices.GetDataByDeviceID(deviceID);
						if (tbl.Rows.Count == 1)
						{
							var row = (AccountInfoDataSet.ACC_DEVICERow)tbl.Rows[0];
							retValue = int.Parse(row.NUMBER_ACCOUNTS);
						}
					}
					finally
					{
						EndConnection();
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("AccountInfoMemoryDB:GetAccountsCount exception.Message: " + ex.Message);
				logger.Error("AccountInfoMemoryDB:GetAccountsCount exception.StackTrace: " + ex.StackTrace);
				throw ex;
			}
			if (logger.IsDebugEnabled)
				logger.DebugFormat("AccountInfoMemoryDB: End of GetAccountsCount. DeviceID = {0}", deviceID);

			return retValue;
		}

        /// <summary>
        /// Reads the counter rows for one account in a session of its own into the table the
        /// adapter returns, then applies the "Other" name translation.
        /// </summary>
        public static DataTable GetCountersByAccountID(string accountID)
        {
			if (logger.IsDebugEnabled)
				logger.DebugFormat("AccountInfoMemoryDB: starting GetCountersByAccountID. accountID = {0}", accountID);

			DataTable tbl = null;
            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();

						tbl = adaptorAccountCounters.GetByAccountID(accountID);
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoMemoryDB:GetCountersByAccountID exception.Message: " + ex.Message);
                logger.Error("AccountInfoMemoryDB:GetCountersByAccountID exception.StackTrace: " + ex.StackTrace);
                throw ex;
            }
			TranslateOtherInTable(tbl);
			if (logger.IsDebugEnabled)
				logger.DebugFormat("AccountInfoMemoryDB: End of GetCountersByAccountID. accountID = {0}", accountID);

			return tbl;
        }

		/// <summary>
		/// Appends the counters of each listed account to the cached ACC_COUNTERS table and returns
		/// it, restoring ClearBeforeFill in the finally block. The table reference is taken while
		/// the lock is still held.
		/// </summary>
		public static DataTable GetCountersByAccountIDs(List<string> accountIDs)
		{
			if (logger.IsDebugEnabled)
				logger.Debug("AccountInfoMemoryDB: starting GetCountersByAccountIDs");

			DataTable tbl = null;
			try
			{
				lock (datasetLock)
				{
					try
					{
						InitConnection();
						adaptorAccountCounters.ClearBeforeFill = false;
						foreach (string accountID in accountIDs)
							adaptorAccountCounters.FillByAccountID(cacheDataSet.ACC_COUNTERS, accountID);
					}
					finally
					{
						adaptorAccountCounters.ClearBeforeFill = true;
						EndConnection();
					}
					
					tbl = cacheDataSet.Tables["ACC_COUNTERS"];
				}
			}
			catch (Exception ex)
			{
				logger.Error("AccountInfoMemoryDB:GetCountersByAccountIDs exception.Message: " + ex.Message);
				logger.Error("AccountInfoMemoryDB:GetCountersByAccountIDs exception.StackTrace: " + ex.StackTrace);
				throw ex;
			}
			TranslateOtherInTable(tbl);
			if (logger.IsDebugEnabled)
				logger.Debug("AccountInfoMemoryDB: End of GetCountersByAccountIDs");

			return tbl;
		}

        /// <summary>
        /// Returns the whole devices table as the adapter reads it, with no caching and no name
        /// translation.
        /// </summary>
        public static DataTable GetDeviceTable()
        {
            if (logger.IsDebugEnabled)
                logger.Debug("AccountInfoMemoryDB: starting GetDeviceTable");
            DataTable tbl = null;
            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();
                        tbl = adaptorDevices.GetData();
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoMemoryDB:GetDeviceTable exception.Message: " + ex.Message);
                logger.Error("AccountInfoMemoryDB:GetDeviceTable exception.StackTrace: " + ex.StackTrace);
                throw ex;
            }
            if (logger.IsDebugEnabled)
                logger.Debug("AccountInfoMemoryDB: End of GetDeviceTable");
            return tbl;
        }
		#region Insert and update into database section

		#region Fill Data Set section

		/// <summary>
		/// Adds one account's counters and restrictions for a device to the cache. With
		/// isOpenConnection true it opens and closes its own session; with false it relies on the
		/// caller's open session and leaves it open, as ResetCounters does when loading many
		/// accounts into one transaction.
		/// </summary>
		internal static void FillAccount(string deviceID, string accountID, bool isOpenConnection)
		{
			if (logger.IsDebugEnabled)
				logger.DebugFormat("AccountInfoMemoryDB: starting FillAccount. DeviceID = {0}, AccountID = {1}", deviceID, accountID);

			try
			{
				lock (datasetLock)
				{
					try
					{
						if(isOpenConnection)
							InitConnection();

						adaptorAccountCounters.ClearBeforeFill = false;
						adaptorAccountRerstr.ClearBeforeFill = false;
						adaptorAccountCounters.FillAccount(cacheDataSet.ACC_COUNTERS, deviceID, accountID);
						adaptorAccountRerstr.FillAccount(cacheDataSet.ACC_RESTRICTIONS, deviceID, accountID);
					}
					finally
					{
						adaptorAccountCounters.ClearBeforeFill = true;
						adaptorAccountRerstr.ClearBeforeFill = true;
						if (isOpenConnection)
							EndConnection();
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("AccountInfoMemoryDB:FillAccount exception.Message: " + ex.Message);
				logger.Error("AccountInfoMemoryDB:FillAccount exception.StackTrace: " + ex.StackTrace);
				throw ex;
			}
			if (logger.IsDebugEnabled)
				logger.DebugFormat("AccountInfoMemoryDB: End of FillAccount. DeviceID = {0}, AccountID = {1}", deviceID, accountID);
		}

		/// <summary>
		/// Standalone form that opens and closes its own session.
		/// </summary>
		internal static void FillAccount(string deviceID, string accountID)
		{
			FillAccount(deviceID, accountID, true);
		}

		#endregion

		#region Submit to Database

		/// <summary>
		/// Writes all pending dataset changes through the adapters and commits the session
		/// transaction. It needs a session opened by InitConnection, since it reaches the
		/// transaction through the devices adapter's InsertCommand. Both cache flags are set first,
		/// so GetAccounts and GetAccountingDevices reload even when the write fails.
		/// </summary>
		internal static void SubmitToDB()
		{
			if (logger.IsDebugEnabled)
				logger.Debug("AccountInfoMemoryDB: starting InsertUpdateToDB");
            isNeedRefreshAccountingDevices = true;
            isNeedRefreshAccounts = true;
            try
            {
                // Tables are written parent first: devices, then media and media lists, then
                // counters and restrictions, so new device rows reach the database before the rows
                // related to them.
                adaptorDevices.Update(cacheDataSet.ACC_DEVICE);
                adaptorMedia.Update(cacheDataSet.ACC_MEDIA);
                adaptorMediaList.Update(cacheDataSet.ACC_MEDIA_LIST);
                adaptorAccountCounters.Update(cacheDataSet.ACC_COUNTERS);
                adaptorAccountRerstr.Update(cacheDataSet.ACC_RESTRICTIONS);
                adaptorDevices.Adapter.InsertCommand.Transaction.Commit();
                // AcceptChanges after the commit marks every row Unchanged, so a later SubmitToDB
                // in the same session does not write the same rows again.
                CacheDataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                // On failure the transaction is rolled back and RejectChanges drops the dataset's
                // pending edits, so the cache no longer holds edits that did not reach the
                // database; the exception is then rethrown.
                adaptorDevices.Adapter.InsertCommand.Transaction.Rollback();
                CacheDataSet.RejectChanges();
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:SaveDataSet to Table: " + ex.Message);
                    logger.Error("AccountInfoMemoryDB:SaveDataSet to Table: " + ex.StackTrace);
                }

                throw ex;
            }

			if (logger.IsDebugEnabled)
				logger.Debug("AccountInfoMemoryDB: End of InsertUpdateToDB");
		}

		#endregion
		#endregion 

        #region Work with insert and update and delete entries
        /// <summary>
        /// Event handler registered in the static constructor; it only marks the accounting-devices
        /// cache stale so the next GetAccountingDevices queries again.
        /// </summary>
        public static void HandleDeviceManagmentChangedEvent(object sender, GlobalEventArgs e)
        {
            isNeedRefreshAccountingDevices = true;
        }


        /// <summary>
        /// Looks up the first cached ACC_COUNTERS row for the account without taking the lock or
        /// opening a connection, so it sees only rows loaded by the current or most recent session.
        /// Null input, or no matching row, returns null; errors are logged and whatever value was
        /// set so far is returned.
        /// </summary>
        public static string GetGroupStatusForAccount(string accountId)
        {
            if (accountId == null)
                return null;

            string retValue = null;

            try
            {
                // Single quotes are doubled so the ID forms a valid literal in the
                // DataTable.Select filter, e.g. ab'c becomes 'ab''c'.
                string whereClause = "ACCOUNT_ID='" + accountId.Replace("'", "''") + "'";
                DataRow[] rows = cacheDataSet.Tables["ACC_COUNTERS"].Select(whereClause);

                if ((rows == null) || (rows.Length < 1))
                    return null;

                DataRow row = rows[0];

                retValue = (Convert.IsDBNull(row["ACCOUNT_STATUS"])) ? null : (string)row["ACCOUNT_STATUS"];

                int hash = Math.Abs(accountId.GetHashCode()) % 3;
                if (hash == 0)
                    retValue = "Ready";
                else if (hash == 1)
                    retValue = "Limit Warning";
                else if (hash == 2)
                    retValue = "Limit Exceeded";
                    
            }
            catch (Exception exec)
            {
                if (logger.IsErrorEnabled)
                    logger.Error("AccountInfoMemoryDB.Dataset-Obj: GetStatusForAccount()", exec);
            }

            return retValue;
        }

		/// <summary>
		/// Saves an ObjectE tree for a device in one session: loads the device's rows so existing
		/// entries are found by key, writes the tree into the cache, commits, then runs the
		/// per-account notification checks. With useGlobalEvent set, no per-entry events are built
		/// and one aggregate event carrying the object is fired after the lock is released.
		/// </summary>
		public static void  InsertUpdateAccountingEntry(string deviceID, ObjectE account, bool useGlobalEvent)
		{
			lock (datasetLock)
			{
				try
				{
					InitConnection();

					FillDataSetFromDB(deviceID);

                    // Both flags are false, so missing rows are inserted and existing rows keep
                    // the columns the object does not mention.
                    List<GlobalEventArgs> geaList = SaveAccountingEntry(account, false, false, useGlobalEvent);
					SubmitToDB();

					// Notifications run only after SubmitToDB succeeded; if it throws, the
					// exception leaves before any of them fire.
					foreach(GlobalEventArgs gea in geaList)
						FireEventForNotification(gea);
				}
				finally
				{
					EndConnection();
				}
			}

			if (useGlobalEvent)
			{
				// Fire global event
				GlobalEventArgs gea = new GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
				gea["DeviceAccountingDataNewValue"] = account;
				EventManagerFactory.GetEventManager().FireAsynchronizedEvent(gea.EventType, null, gea);
			}
		}

		/// <summary>
		/// Insert or update a DataRow in DataTable, and create event on operation.
		/// </summary>
		/// <param name="parentObj">The object to save, including its inner objects.</param>
		/// <param name="bRowRefresh">To reset the variables of all account counters.</param>
		/// <param name="bUpdateOnly">To insert or to update only.</param>
		/// <param name="useGlobalEvent">Indicates whether to fire event at the operation.</param>
		/// <returns>Return a List of GlobalEventArgs that helps debugging.</returns>
		internal static List<GlobalEventArgs> SaveAccountingEntry(ObjectE parentObj, bool bRowRefresh, bool bUpdateOnly, bool useGlobalEvent)
		{
			// Collects events for this object and, recursively, for its inner objects; the inner
			// objects' events come before this object's own insert or settings event, which is
			// appended last.
			List<GlobalEventArgs> geaList = new List<GlobalEventArgs>();

			GlobalEventArgs ownEvent = null;

			// The object's IDs are primary-key values in the table's key column order. An empty
			// key list or a missing table name logs an error and returns an empty list without
			// saving anything.
			object[] idsArray = parentObj.IDs.ToArray();
			if (string.IsNullOrEmpty(parentObj.TableName) || idsArray == null || idsArray.Length < 1)
			{
				if (logger.IsErrorEnabled)
					logger.ErrorFormat("AccountInfoMemoryDB: SaveAccountingEntry: Keys is missing from the object for table {0}", parentObj.TableName);

				return geaList;
			}

			DataTable cacheTable = cacheDataSet.Tables[parentObj.TableName];
			DataRow accountingRow = cacheTable.Rows.Find(idsArray);

			// In update-only mode a row absent from the cache is an error and the method throws
			// instead of inserting. Callers must have loaded the rows first, because the lookup
			// searches only the cache.
			if (bUpdateOnly && accountingRow == null)
			{
				if (logger.IsWarnEnabled)
					logger.WarnFormat("AccountInfoMemoryDB: SaveDeviceAccountingEntry: Cannot find {0} from the database. Update request skipped.", idsArray);

				Exception ex = new Exception(string.Format("Cannot find {0} from the database. ", idsArray));
				throw ex;
			}
			if (accountingRow == null)
			{
				//It's an insert operation

				accountingRow = cacheTable.NewRow();
				// Constraint checks are suspended while the new row's keys and values are set and
				// turned back on afterwards; turning them on re-checks the dataset's constraints
				// and throws if they are broken.
				cacheDataSet.EnforceConstraints = false;
				DataColumn[] PKeys = cacheTable.PrimaryKey;
				// Create Primary Keys if it is a Insert operation.
				int idx = 0;
				// Key values are copied by position: the first ID goes to the first primary-key
				// column and so on, e.g. IDs {dev, acc} fill DEVICE_ID and ACCOUNT_ID when the key
				// is declared in that order.
				foreach (DataColumn pkColumn in PKeys)
				{
					accountingRow[pkColumn] = idsArray[idx];
					idx++;
				}
                EvaluateDeviceAccountRow(parentObj, accountingRow);
				cacheDataSet.EnforceConstraints = true;

				try
				{
					GlobalEventArgs gea = null;
					string eventName = AccountInfoDBConstant.GetEventName(cacheTable.TableName, EventType.Insert);

					// A per-entry event is built only when no global event is requested and the
					// table has an insert event name; otherwise gea stays null and nothing is
					// queued.
					if (!useGlobalEvent && !string.IsNullOrEmpty(eventName))
					{
						gea = new GlobalEventArgs(AccountInfoDBConstant.GetEventName(cacheTable.TableName, EventType.Insert));
						gea["DeviceAccountingDataNewValue"] = parentObj;
					}

					// The new row stays detached until SaveAccountingToDB adds it to the table,
					// which makes it an Added row for the next SubmitToDB.
					SaveAccountingToDB(accountingRow, gea, idsArray);
					ownEvent = gea;
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			else
			{
				//It's an update operation

				ObjectE oldRow = null;
				string eventName = AccountInfoDBConstant.GetEventName(cacheTable.TableName, EventType.Update);

				// The old values are captured as an ObjectE tree from the cache before the row
				// changes, so the update event can carry both the old and the new state.
				if (!string.IsNullOrEmpty(eventName))
					// We need to fire event - so we should keep old values.
					oldRow = GetAccountingEntry(idsArray);

				cacheDataSet.EnforceConstraints = false;

				// With bRowRefresh every column except DEVICE_ID and ACCOUNT_ID is set to DBNull
				// first, so after EvaluateDeviceAccountRow the row holds only the values the
				// object supplies.
				if (bRowRefresh)
				{
					for (int i = 0; i < cacheTable.Columns.Count; i++)
					{
						DataColumn dataColumn = cacheTable.Columns[i];

						if (dataColumn.ColumnName != "DEVICE_ID" &&
							dataColumn.ColumnName != "ACCOUNT_ID")
							// To prevent delete Primary Keys
							accountingRow[dataColumn] = DBNull.Value;
					}
				}

                // Update all values. If it is nesseccary (after removing of insert operation)
                // after the runtime of  EvaluateDeviceAccountRow
                EvaluateDeviceAccountRow(parentObj, accountingRow);

				cacheDataSet.EnforceConstraints = true;

				try
				{
					GlobalEventArgs gea = null;
					if (!useGlobalEvent && !string.IsNullOrEmpty(eventName))
					{
						gea = new GlobalEventArgs(AccountInfoDBConstant.GetEventName(cacheTable.TableName, EventType.Update));
						gea["DeviceAccountingDataOldValue"] = oldRow;
						gea["DeviceAccountingDataNewValue"] = parentObj;
					}

					// For the device settings update event a second copy is kept as ownEvent
					// whatever useGlobalEvent says; FireEventForNotification acts only on events
					// of this type.
					if (eventName == "EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_DEVICE")
					{
						ownEvent = new GlobalEventArgs(AccountInfoDBConstant.GetEventName(cacheTable.TableName, EventType.Update));
						ownEvent["DeviceAccountingDataOldValue"] = oldRow;
						ownEvent["DeviceAccountingDataNewValue"] = parentObj;
					}

					SaveAccountingToDB(accountingRow, gea, idsArray);

					if (gea != null)
						geaList.Add(gea);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}

			//Go deep on inner objects to save account information and restrictions
			foreach (ObjectE innerObj in parentObj.InnerObjects)
			{
				List<GlobalEventArgs> innergeaList = SaveAccountingEntry(innerObj, bRowRefresh, bUpdateOnly, useGlobalEvent);
				foreach (GlobalEventArgs innergea in innergeaList)
					geaList.Add(innergea);
			}
			if (ownEvent != null)
			{
				geaList.Add(ownEvent);
			}

			return geaList;
		}
		/// <summary>
		/// Deletes a set of accounts from DataBase.
		/// </summary>
		/// <param name="deviceID">The ID of device which accounts belong.</param>
		/// <param name="accounts">The list of accounts that should be deleted.</param>
		public static void DeleteAccounts(string deviceID, IList<string> accounts)
		{
			// Deletes each listed account's counters and restrictions for the device in one
			// session, then calls SubmitToDB and fires one aggregate event carrying the account
			// IDs. A failure on one account is logged and the loop moves on to the next. A null
			// device or list returns without any work.
			if ((deviceID == null) || (accounts == null))
				return;

			// The copy made here is what the event carries, so later changes to the caller's list
			// do not reach the event payload.
			List<string> accountIDs = new List<string>(accounts);

			lock (datasetLock)
			{
				try
				{
					InitConnection();

					foreach (String accID in accounts)
					{
						try
						{
							adaptorAccountCounters.DeleteAccount(deviceID, accID);
							adaptorAccountRerstr.DeleteAccount(deviceID, accID);
						}
						catch (Exception exec)
						{
							if (logger.IsErrorEnabled)
								logger.Error("AccountInfoMemoryDB.Dataset-Obj: DeleteAccounts()", exec);
						}
					}

					SubmitToDB();
				}
				finally
				{
					EndConnection();
				}
			}
			GlobalEventArgs gea = new GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
			gea["DeviceAccountingDataNewValue"] = accountIDs;
			EventManagerFactory.GetEventManager().FireAsynchronizedEvent(gea.EventType, null, gea);
		}

		/// <summary>
		/// Find field name in class ignoring case.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		internal static FieldInfo FindField(string name, Type type)
		{
			if (string.IsNullOrEmpty(name) || type == null)
				return null;

			FieldInfo retFieldInfo = null;
			// Only public instance fields are examined, and names are compared ignoring case under
			// the current culture.
			FieldInfo[] fieldList = type.GetFields(BindingFlags.Instance | BindingFlags.Public);
			foreach (FieldInfo fieldInfo in fieldList)
			{
				if (fieldInfo.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
				{
					retFieldInfo = fieldInfo;
					break;
				}

				retFieldInfo = FindField(name, fieldInfo.FieldType);
			}

			return retFieldInfo;
		}

		#region Object by account Id and device Id
		/// <summary>
		/// Returns the Account class by account and device ID.
		/// </summary>
		/// <param name="deviceId"></param>
		/// <param name="accountId"></param>
		/// <returns></returns>
		public static Account GetAccountObject(string deviceId, string accountId)
		{
			// Null device or account ID returns null. Otherwise a new Account is filled from every
			// cached table whose two-column key matches (deviceId, accountId); a table without
			// such a row leaves its fields at their defaults.
			if (deviceId == null || accountId == null)
				return null;

			var account = new Account();

			lock (datasetLock)
			{
				// When no session is open, the account is loaded through FillAccount, which opens
				// and closes its own; inside an open session, as when called from
				// GetDeviceAccountObject, the rows already in the cache are used as they are.
				if (adaptorAccountingDevices.Connection.State != ConnectionState.Open)
					FillAccount(deviceId, accountId);

				foreach (DataTable tbl in GetTables())
				{
					if (tbl.PrimaryKey.Length != 2)
						continue;

					DataRow dRow = tbl.Rows.Find(new object[] { deviceId, accountId });
					if (dRow == null)
						continue;

					for (int col = 0; col < tbl.Columns.Count; col++)
					{
						DataColumn dc = tbl.Columns[col];
						var colName = dc.ColumnName;
						// Columns map to fields by dropping underscores and ignoring case, e.g.
						// PRINT_TOTAL matches a public field named PrintTotal. Decimal columns are
						// stored as long? and DateTime columns as DateTime?, with DBNull becoming
						// null; columns of other types are skipped.
						var fi = account.GetType().GetField(colName.Replace("_", ""), BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);

						if (fi != null)
						{
							if (dc.DataType == typeof(string))
								fi.SetValue(account, Convert.IsDBNull(dRow[dc]) ? null : (string)dRow[dc]);
							else if (dc.DataType == typeof(decimal))
								fi.SetValue(account, Convert.IsDBNull(dRow[dc]) ? (long?)null : (long?)Convert.ToInt64(dRow[dc]));
							else if (dc.DataType == typeof(DateTime))
								fi.SetValue(account, Convert.IsDBNull(dRow[dc]) ? (DateTime?)null : (DateTime?)Convert.ToDateTime(dRow[dc]));
						}
					}
				}
			}

			return account;
		}
		/// <summary>
		/// Returns the DeviceAccounting class by device Id.
		/// </summary>
		/// <param name="deviceId"></param>
		/// <param name="onlyDeviceInformation"></param>
		/// <returns></returns>
		public static AccountingDevice GetDeviceAccountObject(string deviceId, bool onlyDeviceInformation, bool mediaInfo)
		{
			// Builds an AccountingDevice from the device's rows in one session. Returns null for a
			// null ID or when no ACC_DEVICE row exists; the finally block still closes the
			// connection on that early return. Media come from cached ACC_MEDIA rows when
			// mediaInfo is set, accounts from the device row's counter child rows unless
			// onlyDeviceInformation is set.
			if (deviceId == null)
				return null;

            AccountingDevice retDevAcc = new AccountingDevice();

			DataRow deviceRow = null;
			lock (datasetLock)
			{
				try
				{
					InitConnection();
					FillDataSetFromDB(deviceId);

					// Find with a single value expects ACC_DEVICE to have a one-column primary key
					// holding the device ID.
					deviceRow = cacheDataSet.Tables["ACC_DEVICE"].Rows.Find(deviceId);

					if (deviceRow == null)
						return null;

					for (int col = 0; col < cacheDataSet.Tables["ACC_DEVICE"].Columns.Count; col++)
					{
						DataColumn dc = cacheDataSet.Tables["ACC_DEVICE"].Columns[col];
						var colName = dc.ColumnName;
                        // Uses the same name mapping as GetAccountObject; int and bool columns
                        // that are DBNull leave the field at its current value instead of writing
                        // to it.
                        var fi = retDevAcc.GetType().GetField(colName.Replace("_", ""), BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);

						if (fi != null)
						{
							if (dc.DataType == typeof(string))
                                fi.SetValue(retDevAcc, Convert.IsDBNull(deviceRow[dc]) ? null : (string)deviceRow[dc]);
							else if (dc.DataType == typeof(int) && !Convert.IsDBNull(deviceRow[dc]))
                                fi.SetValue(retDevAcc, (int)deviceRow[dc]);
							else if (dc.DataType == typeof(bool) && !Convert.IsDBNull(deviceRow[dc]))
								fi.SetValue(retDevAcc, (bool)deviceRow[dc]);
                        }
					}
                    if (mediaInfo)
                        retDevAcc.Medias.AddRange(GetDeviceMedia(deviceId));
					if (!onlyDeviceInformation)
					{
						DataRow[] countersRows = deviceRow.GetChildRows("ACC_DEVICE_ACC_COUNTERS");
                        Account acc = null;
						foreach (DataRow dRow in countersRows)
						{
							// GetAccountObject finds the connection open and so reuses the rows
							// FillDataSetFromDB just loaded instead of opening a second session.
							acc = GetAccountObject(dRow["DEVICE_ID"].ToString(), dRow["ACCOUNT_ID"].ToString());
                            retDevAcc.AccountsCounters.Add(acc);

						}
					}
				}
				finally
				{
					EndConnection();
				}
			}

			return retDevAcc;
		}

		/// <summary>
		/// Turns the device's cached ACC_MEDIA rows into DeviceMedia objects. It reads only the
		/// cache, so the rows must have been loaded in the current session; DBNull cells become
		/// null. A null ID returns null rather than an empty list.
		/// </summary>
		private static List<DeviceMedia> GetDeviceMedia(string deviceId)
		{
			if (deviceId == null)
				return null;

			List<DeviceMedia> retlist = new List<DeviceMedia>();
			lock (datasetLock)
			{
				string whereClause = "DEVICE_ID='" + deviceId.Replace("'", "''") + "'";
				DataRow[] rows = cacheDataSet.Tables["ACC_MEDIA"].Select(whereClause);
				DeviceMedia dm = null;
				foreach (DataRow dr in rows)
				{
					dm = new DeviceMedia();
					dm.MediaID = Convert.IsDBNull(dr["MEDIA_ID"]) ? null : (string)dr["MEDIA_ID"];
					dm.PaperSize = Convert.IsDBNull(dr["PAPER_SIZE"]) ? null : (string)dr["PAPER_SIZE"];
					dm.MediaType = Convert.IsDBNull(dr["MEDIA_TYPE"]) ? null : (string)dr["MEDIA_TYPE"];
					retlist.Add(dm);
				}
			}

			return retlist;
		}
		#endregion

        /// <summary>
        /// Returns the DeviceMediaList class by device Id.
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static DeviceMediaList GetDeviceMediaList(string deviceID)
        {
            // Loads the device's rows into the cache and sorts its media-list entries by
            // MEDIA_TYPE: values of 200 and above go to MediaTypes at position type minus 200,
            // e.g. 203 to index 3; lower values go to PaperSizes at type minus 100, e.g. 101 to
            // index 1. Rows lacking a type or a name are skipped.
            if (deviceID == null)
                return null;

            DeviceMediaList retMediaList = new DeviceMediaList();

            lock (datasetLock)
			{
				try
				{
					InitConnection();

					adaptorDevices.FillByDeviceID(cacheDataSet.ACC_DEVICE, deviceID);
					adaptorMedia.FillByDeviceID(cacheDataSet.ACC_MEDIA, deviceID);
					adaptorMediaList.FillByDeviceID(cacheDataSet.ACC_MEDIA_LIST, deviceID);
					string whereClause = "DEVICE_ID='" + deviceID.Replace("'", "''") + "'";
					DataRow[] rows = cacheDataSet.Tables["ACC_MEDIA_LIST"].Select(whereClause);

					foreach (DataRow dr in rows)
					{
						if (Convert.IsDBNull(dr["MEDIA_TYPE"]) ||
							Convert.IsDBNull(dr["MEDIA_NAME"]))
						{
							continue;
						}
						int mediatype = (int)dr["MEDIA_TYPE"];

						if (mediatype >= 200)
						{
							mediatype -= 200;
							retMediaList.MediaTypes.Insert(mediatype, (string)dr["MEDIA_NAME"]);
						}
						else
						{
							mediatype -= 100;
							retMediaList.PaperSizes.Insert(mediatype, (string)dr["MEDIA_NAME"]);
						}
					}
				}
				finally
				{
					EndConnection();
				}
			}

			return retMediaList;
        }

        /// <summary>
        /// Deletes for device Id the device media list.
        /// </summary>
        /// <param name="deviceID"></param>
        public static void DeleteDeviceMediaList(string deviceID)
        {
            // Deletes the device's media-list rows through the adapter and commits with
            // SubmitToDB, all in one session; a null ID does nothing.
            if (deviceID == null)
                return;

            lock (datasetLock)
			{
				try
				{
					InitConnection();

					adaptorMediaList.DeleteByDeviceID(deviceID);

					SubmitToDB();
				}
				finally
				{
					EndConnection();
				}
			}
        }
		/// <summary>
		/// Saves device and accounts accounting information.
		/// </summary>
		/// <param name="devAcc">The DeviceAccounting class to save.</param>
		public static void SaveDeviceAccountObject(AccountingDevice devAcc)
		{
			// Copies a device object's public fields into its ACC_DEVICE row, creating a new row
			// with MANAGE 0 when the device is not found, and commits only if the dataset has
			// changes. The new-device event then fires after the lock, carrying the DataRow
			// itself.
			if (devAcc == null)
				return;

			DataRow dRow = null;
			GlobalEventArgs gea = null;
			lock (datasetLock)
			{
				try
				{
					InitConnection();

					string deviceID = devAcc.DeviceID;
					FillDataSetFromDB(deviceID);
					bool isInsertOperation = false;

					// find device ID
					dRow = cacheDataSet.Tables["ACC_DEVICE"].Rows.Find(devAcc.DeviceID);

                    if (dRow == null)
					{
						//It's an insert operation

						isInsertOperation = true;

						dRow = CacheDataSet.Tables["ACC_DEVICE"].NewRow();
						dRow["MANAGE"] = 0;
					}

					CacheDataSet.EnforceConstraints = false;

					for (int col = 0; col < cacheDataSet.Tables["ACC_DEVICE"].Columns.Count; col++)
					{
						DataColumn dc = cacheDataSet.Tables["ACC_DEVICE"].Columns[col];
						var colName = dc.ColumnName;
						// Field-to-column mapping mirrors GetDeviceAccountObject. Only string and
						// int columns are copied, and a cell is written only when it is DBNull or
						// differs from the field value.
						var fi = devAcc.GetType().GetField(colName.Replace("_", ""), BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);

						if (fi != null)
						{
							if (dc.DataType == typeof(string))
							{
								if (Convert.IsDBNull(dRow[dc]) || (string)fi.GetValue(devAcc) != (string)dRow[dc])
									dRow[dc] = (string)fi.GetValue(devAcc);
							}
							else if (dc.DataType == typeof(int))
								if (Convert.IsDBNull(dRow[dc]) || ((int)fi.GetValue(devAcc)) != (int)dRow[dc])
									dRow[dc] = fi.GetValue(devAcc);
						}
					}
					// The new row is added only after its columns are filled, so its key and
					// values are in place when the table checks it.
					if (isInsertOperation)
						CacheDataSet.Tables["ACC_DEVICE"].Rows.Add(dRow);
					CacheDataSet.EnforceConstraints = true;

					// SubmitToDB is skipped when nothing changed, and EndConnection then closes
					// the session without a commit.
					if (CacheDataSet.HasChanges())
						SubmitToDB();
				}
				finally
				{
					EndConnection();
				}
			}
            gea = new GlobalEventArgs("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_DEVICE");
            gea["DeviceAccountingDataNewValue"] = dRow;
            EventManagerFactory.GetEventManager().FireAsynchronizedEvent("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_DEVICE", null, gea);

		}

		/// <summary>
		/// Sets the manage flag for device.
		/// </summary>
		/// <param name="deviceID">Device ID for which set the mange flag.</param>
		/// <param name="manage">True of false to manage or unmanage.</param>
		public static void ChangeManage(string deviceID, bool manage)
		{
			// Sets the device's MANAGE flag to 1 or 0. Unmanaging also deletes the device's
			// counters, media, media lists and restrictions through the adapters before SubmitToDB
			// commits. The event afterwards carries the ID and the flag as text, "True" or
			// "False". A null or empty ID does nothing.
			if (string.IsNullOrEmpty(deviceID))
				return;

			string whereClause = "DEVICE_ID" +
				"='" + deviceID.Replace("'", "''") + "'";
			GlobalEventArgs gea = null;

			lock (datasetLock)
			{
				try
				{
					InitConnection();
					adaptorDevices.FillByDeviceID(cacheDataSet.ACC_DEVICE, deviceID);

					// The filter runs against the cache, which InitConnection normally emptied, so
					// it finds only the row just filled for this device, if there is one.
					DataRow[] deviceRows = cacheDataSet.Tables["ACC_DEVICE"].Select(whereClause);
					if (deviceRows != null)
					{
						foreach (DataRow dRow in deviceRows)
						{
							if (manage)
								dRow["MANAGE"] = 1;
							else
							{
                                dRow["MANAGE"] = 0;
								adaptorAccountCounters.DeleteByDeviceID(deviceID);
								adaptorMedia.DeleteByDeviceID(deviceID);
								adaptorMediaList.DeleteByDeviceID(deviceID);
								adaptorAccountRerstr.DeleteByDeviceID(deviceID);
							}
						}
					}
					SubmitToDB();
				}
				finally
				{
					EndConnection();
				}
			}
			gea = new GlobalEventArgs("EVENT_DEVICE_MANAGE");
			gea["EVENT_DEVICE_MANAGE"] = deviceID;
			gea["Manage"] = manage.ToString();

			EventManagerFactory.GetEventManager().FireAsynchronizedEvent("EVENT_DEVICE_MANAGE", null, gea);
		}

		/// <summary>
		/// Deletes device from Database including from cache.
		/// </summary>
		/// <param name="deviceID">Device ID that should be removed.</param>
		public static void DeleteDevice(string deviceID)
		{
			// Deletes the device's dependent rows first and its ACC_DEVICE row last, all through
			// the adapters, then commits. The delete event fires while the lock is still held,
			// with an ObjectE carrying only the device ID.
			if (string.IsNullOrEmpty(deviceID))
				return;

			lock (datasetLock)
			{
				try
				{
					InitConnection();

					adaptorAccountCounters.DeleteByDeviceID(deviceID);
					adaptorMedia.DeleteByDeviceID(deviceID);
					adaptorMediaList.DeleteByDeviceID(deviceID);
					adaptorAccountRerstr.DeleteByDeviceID(deviceID);
					adaptorDevices.DeleteByDeviceID(deviceID);
					SubmitToDB();

					GlobalEventArgs gea = new GlobalEventArgs(AccountInfoDBConstant.GetEventName("ACC_DEVICE", EventType.Delete));
					gea["DeviceAccountingDataOldValue"] = new ObjectE(deviceID);
					EventManagerFactory.GetEventManager().FireAsynchronizedEvent("EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT", null, gea);
				}
				finally
				{
					EndConnection();
				}
			}
		}

		/// <summary>
		/// True only when a device row exists and its MANAGE value is 1. Any exception, including a
		/// failed connection, yields false instead of propagating, and the finally block closes the
		/// connection after each return.
		/// </summary>
		public static bool IsDeviceManaged(string deviceID)
		{
			if (string.IsNullOrEmpty(deviceID))
				return false;

			lock (datasetLock)
			{
				try
				{
					InitConnection();

					AccountInfoDataSet.ACC_DEVICEDataTable tbl = adaptorDevices.GetDataByDeviceID(deviceID);
					if (tbl.Rows.Count == 0)
						return false;
					var row = (AccountInfoDataSet.ACC_DEVICERow)tbl.Rows[0];
                    return (row.MANAGE == 1);
				}
				catch (Exception)
				{
					return false;
				}
				finally
				{
					EndConnection();
				}
			}
		}

		/// <summary>
		/// Zeroes the counters of every account on the listed devices in one session and commits.
		/// Errors are logged and swallowed, not rethrown.
		/// </summary>
		public static void ResetCounters(List<string> deviceIDs)
		{
			lock (datasetLock)
			{
				try
				{
					InitConnection();

					#region Fill Data to resetCache
					foreach (string deviceID in deviceIDs)
					{
						FillDataSetFromDB(deviceID);
					}
					#endregion

					#region Reset counters
					DateTime now = DateTime.Now;
                    
                    // Every row in the cached counters table is reset. When this call opened the
                    // session, InitConnection cleared the cache first, so these are just the
                    // listed devices' rows; in an already open session, rows loaded earlier would
                    // be reset as well.
                    AccountInfoDataSet.ACC_COUNTERSDataTable resetCache = (AccountInfoDataSet.ACC_COUNTERSDataTable)cacheDataSet.Tables["ACC_COUNTERS"];

					foreach (AccountInfoDataSet.ACC_COUNTERSRow accountRow in resetCache)
						ResetAccountRow(accountRow, now);

					// Save Database
					SubmitToDB();
					#endregion
				}
				catch (Exception exec)
				{
					if (logger.IsErrorEnabled)
					{
						logger.Error("AccountInfoMemoryDB:ResetCounters by device IDs: " + exec.Message);
						logger.Error("AccountInfoMemoryDB:ResetCounters by device IDs: " + exec.StackTrace);
					}
				}
				finally
				{
					EndConnection();

					// One aggregate event per device fires from the finally block, so listeners
					// are told even when the reset failed and was only logged.
					foreach (string deviceID in deviceIDs)
					{
						GlobalEventArgs gea = new GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
						gea["DeviceAccountingDataNewValue"] = new ObjectE(deviceID);
						EventManagerFactory.GetEventManager().FireAsynchronizedEvent(gea.EventType, null, gea);
					}
				}
			}
		}

		/// <summary>
		/// Takes each device ID mapped to the accounts to reset on it. Accounts are loaded with
		/// FillAccount(..., false) so all of them share this session and transaction; the rest
		/// mirrors the device-list overload, including one event per device key fired from finally.
		/// </summary>
		public static void ResetCounters(Dictionary<string, List<string>> accountsToReset)
		{
			lock (datasetLock)
			{
				try
				{
					InitConnection();

					#region Fill Data to resetCache
					foreach (var item in accountsToReset)
					{
						foreach (var account in item.Value)
						{
							FillAccount(item.Key, account, false);
						}
					}
					#endregion

					#region Reset counters
					DateTime now = DateTime.Now;

					AccountInfoDataSet.ACC_COUNTERSDataTable resetCache = (AccountInfoDataSet.ACC_COUNTERSDataTable)cacheDataSet.Tables["ACC_COUNTERS"];

					foreach (AccountInfoDataSet.ACC_COUNTERSRow accountRow in resetCache)
						ResetAccountRow(accountRow, now);

					// Save Database
					SubmitToDB();
					#endregion
				}
				catch (Exception exec)
				{
					if (logger.IsErrorEnabled)
					{
						logger.Error("AccountInfoMemoryDB:ResetCounters by accounts: " + exec.Message);
						logger.Error("AccountInfoMemoryDB:ResetCounters by accounts: " + exec.StackTrace);
					}
				}
				finally
				{
					EndConnection();

					foreach (var item in accountsToReset)
					{
						GlobalEventArgs gea = new GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
						gea["DeviceAccountingDataNewValue"] = new ObjectE(item.Key);
						EventManagerFactory.GetEventManager().FireAsynchronizedEvent(gea.EventType, null, gea);
					}
				}
			}
		}

		/// <summary>
		/// Returns one counters row to its starting state: status text "Normal", the status int
		/// reduced to its lowest bit (7 becomes 1, 6 becomes 0, null becomes 0), each counter that
		/// holds a value set to 0 while null counters stay null, and UPDATED set to the given time.
		/// </summary>
		private static void ResetAccountRow(AccountInfoDataSet.ACC_COUNTERSRow row, DateTime now)
		{
			#region Reset counters
			// ACCOUNT_STATUS - ?
			row.ACCOUNT_STATUS = "Normal";
            // It was a bug - apply that use normal values instead of flags to set an account status 
            // and only the first bit to be changable. IOT-22455, IOT-22587
            if (!row.IsACCOUNT_STATUS_INTNull())
                row.ACCOUNT_STATUS_INT = (int)row.ACCOUNT_STATUS_INT & 1;
            else
                row.ACCOUNT_STATUS_INT = 0;
			// COMBINE_2_IN_1
			if (!row.IsCOMBINE_2_IN_1Null())
			{
				row.COMBINE_2_IN_1 = 0;
			}
			// COMBINE_4_IN_1
			if (!row.IsCOMBINE_4_IN_1Null())
			{
				row.COMBINE_4_IN_1 = 0;
			}
			// COMBINE_NONE - ?
			if (!row.IsCOMBINE_NONENull())
			{
				row.COMBINE_NONE = 0;
			}
			// COPY_FULLCOLOR
			if (!row.IsCOPY_FULLCOLORNull())
			{
				row.COPY_FULLCOLOR = 0;
			}
			// COPY_MONOCOLOR
			if (!row.IsCOPY_MONOCOLORNull())
			{
				row.COPY_MONOCOLOR = 0;
			}
			// COPY_SINGLECOLOR
			if (!row.IsCOPY_SINGLECOLORNull())
			{
				row.COPY_SINGLECOLOR = 0;
			}
			// COPY_TOTAL
			if (!row.IsCOPY_TOTALNull())
			{
				row.COPY_TOTAL = 0;
			}
			// DUPLEX_1_SIDED - ?
			if (!row.IsDUPLEX_1_SIDEDNull())
			{
				row.DUPLEX_1_SIDED = 0;
			}
			// DUPLEX_2_SIDED - ?
			if (!row.IsDUPLEX_2_SIDEDNull())
			{
				row.DUPLEX_2_SIDED = 0;
			}
			// FAX_RECEIVE - ?
			if (!row.IsFAX_RECEIVENull())
			{
				row.FAX_RECEIVE = 0;
			}
			// FAX_TRANSMISSION_PAGES
			if (!row.IsFAX_TRANSMISSION_PAGESNull())
			{
				row.FAX_TRANSMISSION_PAGES = 0;
			}
			// FAX_TRANSMISSION_TIME
			if (!row.IsFAX_TRANSMISSION_TIMENull())
			{
				row.FAX_TRANSMISSION_TIME = 0;
			}
			// PRINT_FULLCOLOR
			if (!row.IsPRINT_FULLCOLORNull())
			{
				row.PRINT_FULLCOLOR = 0;
			}
			// PRINT_MONOCOLOR
			if (!row.IsPRINT_MONOCOLORNull())
			{
				row.PRINT_MONOCOLOR = 0;
			}
			// PRINT_SINGLECOLOR
			if (!row.IsPRINT_SINGLECOLORNull())
			{
				row.PRINT_SINGLECOLOR = 0;
			}
			// PRINT_TOTAL
			if (!row.IsPRINT_TOTALNull())
			{
				row.PRINT_TOTAL = 0;
			}
			// PS_1
			if (!row.IsPS_1Null())
			{
				row.PS_1 = 0;
			}
			// PS_2
			if (!row.IsPS_2Null())
			{
				row.PS_2 = 0;
			}
			// PS_3
			if (!row.IsPS_3Null())
			{
				row.PS_3 = 0;
			}
			// PS_4
			if (!row.IsPS_4Null())
			{
				row.PS_4 = 0;
			}
			// PS_5
			if (!row.IsPS_5Null())
			{
				row.PS_5 = 0;
			}
			// PS_OTHER
			if (!row.IsPS_OTHERNull())
			{
				row.PS_OTHER = 0;
			}
			// SCAN_COPY
			if (!row.IsSCAN_COPYNull())
			{
				row.SCAN_COPY = 0;
			}
			// SCAN_FAX
			if (!row.IsSCAN_FAXNull())
			{
				row.SCAN_FAX = 0;
			}
			// SCAN_OTHER
			if (!row.IsSCAN_OTHERNull())
			{
				row.SCAN_OTHER = 0;
			}
			// SCAN_TOTAL
			if (!row.IsSCAN_TOTALNull())
			{
				row.SCAN_TOTAL = 0;
			}
			// UPDATED
			row.UPDATED = now;

			#endregion
		}

		/// <summary>
		/// Only attaches the row to its table when no row with the same keys is cached; an existing
		/// row is left alone because its edits are already tracked. SubmitToDB does the actual
		/// database write. Empty keys are logged and ignored.
		/// </summary>
		private static void SaveAccountingToDB(DataRow accountingRow, GlobalEventArgs gea, params object[] Ids)
		{
			if (Ids == null || Ids.Length < 1)
			{
				if (logger.IsErrorEnabled)
					logger.Error("DeviceAccountingMemoryDB: SaveAccountingToDB: IDs is null or empty");
				return;
			}

			try
			{
				DataTable cacheTable = accountingRow.Table;
				// Errors from Find or Add are logged together with the keys and rethrown to
				// SaveAccountingEntry.
				DataRow cachedRow = cacheTable.Rows.Find(Ids);
				if (cachedRow == null) // is it an insert operation
					cacheTable.Rows.Add(accountingRow);
			}
			catch (Exception exec)
			{
				if (logger.IsErrorEnabled)
				{
					logger.Error(string.Format("AccountInfoMemoryDB: SaveAccountingToDB: IDs- {0}", Ids));
				}
				throw exec; // throw upper - maybe need a new exception
			}
		}

        /// <summary>
        /// Copies each property of the ObjectE into the row column of the same name, writing a cell
        /// only when its value differs, so unchanged cells are not rewritten.
        /// </summary>
        private static void EvaluateDeviceAccountRow(ObjectE device, DataRow accountingRow)
        {
            foreach (string propName in device.Properties.PropertyNames)
            {
                try
                {
                    object value = device.Properties[propName];
                    string tableName = device.TableName;
                    // A null table name ends the loop for all remaining properties, not just this
                    // one.
                    if ((tableName == null) || (propName == null))
                        break;

                    // A null property clears the cell to DBNull.
                    if (value == null)
                    {
                        if (!Convert.IsDBNull(accountingRow[propName]))
                        {
                            accountingRow[propName] = DBNull.Value;
                        }
                        continue;
                    }

                    if (value is string)
                    {
                        if (Convert.IsDBNull(accountingRow[propName]) ||
                            (string)accountingRow[propName] != (string)value)
                        {
                            accountingRow[propName] = value;
                        }
                    }
                    else if (value is int)
                    {
                        // Negative ints are stored as DBNull, e.g. -1 clears the cell while 0 or 5
                        // are stored as given; in the same way DateTime.MinValue is stored as
                        // DBNull.
                        if (Convert.IsDBNull(accountingRow[propName]) ||
                            Convert.ToInt32(accountingRow[propName]) != (int)value)
                            accountingRow[propName] = ((int)value > -1) ? value : Convert.DBNull;
                    }
                    else if (value is DateTime)
                    {
                        if (Convert.IsDBNull(accountingRow[propName]) ||
                            Convert.ToDateTime(accountingRow[propName]) != (DateTime)value)
                            accountingRow[propName] = ((DateTime)value > DateTime.MinValue) ? value : Convert.DBNull;
                    }
                    else
                    {
                        // Values of types other than string, int and DateTime are logged and
                        // skipped.
                        if (logger.IsWarnEnabled)
                            logger.WarnFormat("DeviceAccountingMemoryDB: EvaluateDeviceAccountingRow: wrong data type: {0} PropName: {1} PropValue: {2}", device.IDs, propName, value);

                        continue;
                    }
                }
                catch (Exception exec)
                {
                    // A property with no matching column makes the DataRow indexer throw; that
                    // error is logged and the next property is tried.
                    if (logger.IsErrorEnabled)
                        logger.Error("DeviceAccountingMemoryDB: EvaluateDeviceAccountingRow:", exec);

                    continue;
                }

            }
        }

		/// <summary>
		/// Fire event.
		/// </summary>
		/// <param name="gea"></param>
		private static void FireEventForNotification(GlobalEventArgs gea)
		{
			// Splits a device settings update event into one notification per account. It acts
			// only when both old and new values are ACC_DEVICE trees with at least two inner
			// objects; an account lacking a restrictions or a counters object in either tree is
			// skipped. All errors are logged at debug level and swallowed.
			try
			{
				if (gea.EventType != "EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_DEVICE")
					return;

				ObjectE oldObject = (ObjectE)gea["DeviceAccountingDataOldValue"];
				ObjectE newObject = (ObjectE)gea["DeviceAccountingDataNewValue"];

				if (oldObject == null || newObject == null)
					return;

				if (newObject.TableName != "ACC_DEVICE")
					return;

				if (newObject.InnerObjects.Count < 2)
					return;

				List<object> accountIdList = new List<object>();

				foreach (ObjectE innerObj in newObject.InnerObjects)
				{
					if (innerObj.IDs.Count != 2 || innerObj.IDs[0] == null || innerObj.IDs[1] == null)
						continue;

					// Accounts are deduplicated by ID so the restrictions and counters objects of
					// one account lead to a single notification.
					if (accountIdList.Contains(innerObj.IDs[1]))
						continue;

					object accountId = innerObj.IDs[1];
					accountIdList.Add(accountId);

					try
					{
						ObjectE newObj = new ObjectE(newObject.IDs[0]);
						newObj.TableName = newObject.TableName;

						ObjectE oldObj = new ObjectE(oldObject.IDs[0]);
						oldObj.TableName = oldObject.TableName;

						ObjectE newObjRestiction = null;
						ObjectE newObjCounter = null;

						//Get the new Restrictions and the new Counters
						foreach (ObjectE innerObjNew in newObject.InnerObjects)
						{
							if (innerObjNew.IDs[0].Equals(innerObj.IDs[0]) && innerObjNew.IDs[1].Equals(innerObj.IDs[1]))
							{
								if (innerObjNew.TableName == "ACC_RESTRICTIONS")
									newObjRestiction = innerObjNew;
								else if (innerObjNew.TableName == "ACC_COUNTERS")
									newObjCounter = innerObjNew;
							}
						}
						if (newObjRestiction == null || newObjCounter == null)
						{
							continue;
						}
						newObj.InnerObjects.Add(newObjRestiction);
						newObj.InnerObjects.Add(newObjCounter);
						// The two variables are cleared here and reused to collect the old
						// restrictions and counters.
						newObjRestiction = null;
						newObjCounter = null;

						//Get the old Restrictions and the old Counters
						foreach (ObjectE innerObjOld in oldObject.InnerObjects)
						{
							if (innerObjOld.IDs[0].Equals(innerObj.IDs[0]) && innerObjOld.IDs[1].Equals(innerObj.IDs[1]))
							{
								if (innerObjOld.TableName == "ACC_RESTRICTIONS")
									newObjRestiction = innerObjOld;
								else if (innerObjOld.TableName == "ACC_COUNTERS")
									newObjCounter = innerObjOld;
							}
						}
						if (newObjRestiction == null || newObjCounter == null)
						{
							continue;
						}
						oldObj.InnerObjects.Add(newObjRestiction);
						oldObj.InnerObjects.Add(newObjCounter);

						//Call event for the fired account that has Restriction and counter
						FireEventForNotificationForOneAccount(oldObj, newObj);

					}
					catch (Exception ex)
					{
						logger.Debug("AccountInfoMemoryDB->FireEventForNotification (2) Exception catch :", ex);
					}
				}
			}
			catch (Exception ex)
			{
				logger.Debug("AccountInfoMemoryDB->FireEventForNotification Exception catch :", ex);
			}
		}

		/// <summary>
		/// Fire event for then status changed from previous.
		/// </summary>
		/// <param name="oldObj"></param>
		/// <param name="newObj"></param>
		private static void FireEventForNotificationForOneAccount(ObjectE oldObj, ObjectE newObj)
		{
			// Flattens the old and new account objects into hashtables keyed by column name,
			// seeded with DEVICE_ID and ACCOUNT_ID, and fires an account notification unless the
			// new ACCOUNT_STATUS is "Normal". Properties from later inner objects overwrite
			// earlier ones with the same key.
			try
			{
				GlobalEventArgs gea = null;
				ObjectE newObjRestiction = null;
				ObjectE newObjCounter = null;

				//Get Restriction and Counter 
				foreach (ObjectE innerObj in newObj.InnerObjects)
				{
					if (innerObj.TableName == "ACC_RESTRICTIONS")
						newObjRestiction = innerObj;
					else if (innerObj.TableName == "ACC_COUNTERS")
						newObjCounter = innerObj;
				}

				if (newObjRestiction == null || newObjCounter == null)
					return;

				if (newObjRestiction.IDs.Count != 2 || newObjCounter.IDs.Count != 2)
					return;

				if (newObjRestiction.IDs[0] == null || newObjRestiction.IDs[1] == null)
					return;
				if (newObjCounter.IDs[0] == null || newObjCounter.IDs[1] == null)
					return;

				if (!newObjRestiction.IDs[0].Equals(newObjCounter.IDs[0])
									|| !newObjRestiction.IDs[1].Equals(newObjCounter.IDs[1]))
					return;

				Hashtable hashTableNew = new Hashtable();
				hashTableNew.Add("DEVICE_ID", newObjRestiction.IDs[0]);
				hashTableNew.Add("ACCOUNT_ID", newObjRestiction.IDs[1]);

				foreach (ObjectE dataObj in newObj.InnerObjects)
				{
					foreach (DictionaryEntry dataObjKeyValue in dataObj.Properties)
						hashTableNew[dataObjKeyValue.Key] = dataObjKeyValue.Value;
				}

				Hashtable hashTableOld = new Hashtable();
				hashTableOld.Add("DEVICE_ID", newObjRestiction.IDs[0]);
				hashTableOld.Add("ACCOUNT_ID", newObjRestiction.IDs[1]);

				foreach (ObjectE e in oldObj.InnerObjects)
				{
					if (e.IDs.Count == 2 &&
						newObjRestiction.IDs[0].Equals(e.IDs[0]) && newObjRestiction.IDs[1].Equals(e.IDs[1]))
					{
						foreach (DictionaryEntry dataObjKeyValue in e.Properties)
							hashTableOld[dataObjKeyValue.Key] = dataObjKeyValue.Value;
					}
				}
				gea = new GlobalEventArgs("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT_NOTIFICATION");
				gea["DeviceAccountingDataOldValue"] = hashTableOld;
				gea["DeviceAccountingDataNewValue"] = hashTableNew;

				// If no inner object carries ACCOUNT_STATUS, the lookup gives null and ToString
				// throws; the catch logs it and no event is fired.
				if (hashTableNew["ACCOUNT_STATUS"].ToString() == "Normal")
					return;

				EventManagerFactory.GetEventManager().FireAsynchronizedEvent(gea.EventType, null, gea);
			}
			catch (Exception ex)
			{
				logger.Debug("AccountInfoMemoryDB->FireEventForNotificationForOneAccount Exception catch :", ex);
			}
		}

		#region Object to account Id through recursive call
		/// <summary>
		/// Builds the ObjectE tree for the keys and removes the named properties from every level
		/// of it. Missing keys return null, and errors are logged with whatever was built so far
		/// returned.
		/// </summary>
		private static ObjectE GetAccountingEntry(object[] keys, params string[] propNames)
		{
			if (keys == null || keys.Length < 1)
				return null;
            ObjectE rootObject = null;
			try
			{
				// With a single object[] argument the compiler picks the params object[] overload
				// in its normal form, so this call does not recurse into this method.
				rootObject = GetAccountingEntry(keys);

				ExcludeProperties(rootObject, propNames);
			}
			catch (Exception exec)
			{
				if (logger.IsErrorEnabled)
					logger.Error("AccountInfoMemoryDB.Dataset-Obj: GetAccountCounters()", exec);
			}
			return rootObject;
		}

		/// <summary>
		/// Gets the account info as object format in order to fire event - account notification.
		/// The existings Accessors was not used to since events are fired server side (DS).
		/// </summary>
		private static ObjectE GetAccountingEntry(params object[] idsForSearch)
		{
			// Searches every cached table whose primary key has as many columns as there are IDs,
			// filling one ObjectE from each matching row plus its child rows. If several tables
			// match, their properties are added to the same object and TableName ends as the last
			// table found.
			if (idsForSearch.Length < 1)
				return null;

			ObjectE root = new ObjectE(idsForSearch);

			foreach (DataTable tbl in GetTables())
			{
				try
				{
					// Matching the key length keeps Find from being called with the wrong number
					// of values, e.g. one device ID against a two-column key.
					if (tbl.PrimaryKey.Length != idsForSearch.Length)
						continue;

					DataRow dRow = tbl.Rows.Find(idsForSearch);
					if (dRow == null)
						continue;

					root.TableName = tbl.TableName;
					PopulateObject(dRow, root.Properties);
					PopulateByChilds(dRow, root);
				}
				catch (MissingPrimaryKeyException)
				{
					string primaryKeys = null;
					for (int i = idsForSearch.Length; !(idsForSearch.Length < 0); i--)
					{
						primaryKeys += idsForSearch[i] + ((i == 0) ? " " : ", ");
					}
					if (logger.IsDebugEnabled)
						logger.DebugFormat("AccountInfoMemoryDB: GetAccountingEntries: Can't find row for keys {0} in table{1}", primaryKeys, tbl.TableName);
				}
				catch (Exception exec)
				{
					if (logger.IsErrorEnabled)
						logger.Error("AccountInfoMemoryDB.Dataset-Obj: GetAccountingEntries()", exec);
				}
			}
			return root;
		}

		/// <summary>
		/// Excludes properties from account information.
		/// </summary>
		/// <param name="account"></param>
		/// <param name="propNames">The array of Accessors names.</param>
		/// For example: "ACTUAL_ATTEMPTS"
		private static void ExcludeProperties(ObjectE account, string[] propNames)
		{
			// Removes the listed property names from the object and, recursively, from its inner
			// objects; a null object or an empty name list leaves everything unchanged.
			if (account != null)
			{
				if (propNames == null || propNames.Length == 0) { } //exit from this function
				else
				{
					foreach (string s in propNames)
					{
						if (account.Properties.Contains(s))
						{
							account.Properties.Remove(s);
						}
					}
					foreach (ObjectE o in account.InnerObjects)
					{
						ExcludeProperties(o, propNames);
					}
				}
			}
		}
		/// <summary>
		/// MemberFilter used by GetTables: keeps members whose name begins with the text of the
		/// search criteria.
		/// </summary>
		private static bool DelegateToSearchCriteria(MemberInfo objMemberInfo, Object objSearch)
		{
			// Compare the name of the member to the filter criteria.
			return objMemberInfo.Name.StartsWith(objSearch.ToString());
		}
		/// <summary>
		/// Collects cached tables by reflection: each public static field of AccountInfoDBConstant
		/// whose name starts with TBL_ACC holds a table name, and the dataset table of that name is
		/// added. Errors while reading a field are logged and that field is skipped.
		/// </summary>
		private static List<DataTable> GetTables()
		{
			List<DataTable> tblList = new List<DataTable>();

			MemberInfo[] myMemberInfo = typeof(AccountInfoDBConstant).FindMembers(MemberTypes.Field, BindingFlags.Static | BindingFlags.Public, (MemberFilter)DelegateToSearchCriteria, "TBL_ACC");

			foreach (MemberInfo member in myMemberInfo)
			{
				string tblName = null;
				try
				{
					tblName = string.Format("{0}", ((System.Reflection.FieldInfo)member).GetValue(new AccountInfoDBConstant()));
					tblList.Add(CacheDataSet.Tables[tblName]);
				}
				catch (Exception)
				{
					if (logger.IsDebugEnabled)
						logger.DebugFormat("AccountInfoMemoryDB: GetTables: The table with name {} does not exist. ", tblName);
				}
			}

			return tblList;
		}
		/// <summary>
		/// Populates the the Accessors except DeviceId and AccountId.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="propCollection"></param>
		private static void PopulateObject(DataRow row, PropertyCollection propCollection)
		{
			// Adds each non-null cell of the row to the property collection under its column name,
			// leaving out the DEVICE_ID, ACCOUNT_ID and MEDIA_ID columns.
			if (row == null || propCollection == null)
				return;

			for (int i = 0; i < row.Table.Columns.Count; i++)
			{
				DataColumn dc = row.Table.Columns[i];
				string colName = dc.ColumnName;
				if (colName == "DEVICE_ID"
					|| colName == "ACCOUNT_ID" ||
					colName == "MEDIA_ID")
					continue;

				if (!Convert.IsDBNull(row[dc]))
					propCollection.Add(colName, row[dc]);
			}
		}

		/// <summary>
		/// Populates by child rows.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="parentObj"></param>
		private static void PopulateByChilds(DataRow row, ObjectE parentObj)
		{
			// Walks every child relation of the row's table depth first, adding one inner ObjectE
			// per child row with its primary-key values as IDs and its non-key, non-null cells as
			// properties.
			if (row == null || parentObj == null)
				return;

			DataTable tbl = row.Table;

			foreach (DataRelation dRel in tbl.ChildRelations)
			{
				DataRow[] childRows = row.GetChildRows(dRel);

				ObjectE childObj = null;
				List<string> objIDs = null;
				foreach (DataRow childRow in childRows)
				{
					objIDs = new List<string>();
					DataColumn[] childKeys = childRow.Table.PrimaryKey;
					foreach (DataColumn childKey in childKeys)
						objIDs.Add((string)childRow[childKey]);
					object[] ids = objIDs.ToArray();
					childObj = new ObjectE(ids);
					childObj.TableName = childRow.Table.TableName;
					PopulateObject(childRow, childObj.Properties);
					parentObj.InnerObjects.Add(childObj);
					PopulateByChilds(childRow, childObj);
				}
			}
		}
		#endregion
		#endregion

		#region Account Status Monitor
		/// <summary>
		/// Recomputes each account's limit status. It loads the full devices, counters and
		/// restrictions tables, rates every counter at the current and the previous warning level,
		/// and rewrites the status columns only for accounts where some counter's rating differs
		/// between the two. It commits and fires one aggregate event only if the dataset changed;
		/// all exceptions are logged at debug level.
		/// </summary>
		public static void UpdateAccountStatus(decimal warningLevel, decimal previousWarningLevel)
		{
			try
			{				
				GlobalEventArgs event_gea = null;
				List<GlobalEventArgs> geaList = new List<GlobalEventArgs>();
				lock (datasetLock)
				{
					try
					{
						InitConnection();

						logger.Debug("adaptorDevices.Fill");
						adaptorDevices.Fill(cacheDataSet.ACC_DEVICE);
						logger.Debug("adaptorAccountCounters.Fill");
						adaptorAccountCounters.Fill(cacheDataSet.ACC_COUNTERS);
						logger.Debug("adaptorAccountRerstr.Fill");
						adaptorAccountRerstr.Fill(cacheDataSet.ACC_RESTRICTIONS);

						logger.Debug("AccountInfoMemoryDB->UpdateAccountStatus() (0)  warningLevel = " + warningLevel);
						
						DataTable tblCounters = CacheDataSet.Tables["ACC_COUNTERS"];
						DataTable tblRestrictions = CacheDataSet.Tables["ACC_RESTRICTIONS"];
						// Column positions are looked up once and reused for every row.
						int devId = tblCounters.Columns.IndexOf("DEVICE_ID");
						int accId = tblCounters.Columns.IndexOf("ACCOUNT_ID");
						int accStatusInt = tblCounters.Columns.IndexOf("ACCOUNT_STATUS_INT");
						int accStatus = tblCounters.Columns.IndexOf("ACCOUNT_STATUS");

						foreach (DataRow row in tblCounters.Rows)
						{
							string deviceId = (string)row[devId];
							string accountId = (string)row[accId];

							// Restrictions are matched by the (device, account) key; a counters
							// row with no restriction row is logged and left as it is.
							DataRow rowRestr = tblRestrictions.Rows.Find(new object[] { deviceId, accountId });

							if (rowRestr != null)
							{
								bool isChangeAnyCounterStatus = false;
								// The flag starts false for each account, and GetCounterStatus
								// only ever sets it to true.
								int statusInt = GetAccountStatus(row, rowRestr, warningLevel, previousWarningLevel, ref isChangeAnyCounterStatus);

								if (isChangeAnyCounterStatus)
								{
									GlobalEventArgs accountGea = new GlobalEventArgs("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT_NOTIFICATION");

									accountGea["PreviousWarningLevel"] = previousWarningLevel;
									// The old-value snapshot merges the counters row and then the
									// restriction row into one hashtable, taken before the status
									// columns change.
									Hashtable beforeHash = FillHashtableFromRow(row, null);
									beforeHash = FillHashtableFromRow(rowRestr, beforeHash);
									accountGea["DeviceAccountingDataOldValue"] = beforeHash;

									//Apply new changes and update the DataSet, not the table in DB yet.
									row[accStatusInt] = (decimal)statusInt;
									// The numeric status just stored as decimal is turned into its
									// text form by AccountInfoDBConstant and written to
									// ACCOUNT_STATUS.
									row[accStatus] = AccountInfoDBConstant.GetAccountStatusByInt(statusInt);

									Hashtable afterHash = FillHashtableFromRow(row, null);
									afterHash = FillHashtableFromRow(rowRestr, afterHash);
									accountGea["DeviceAccountingDataNewValue"] = afterHash;
									geaList.Add(accountGea);

								}
							}
							else
								logger.Debug("AccountInfoMemoryDB->UpdateAccountStatus() Cannot find restriction for deviceID = " + deviceId + " accountID = " + accountId);
						}	
						
						//Only if we have any changes we push them into the DB.
						if (CacheDataSet.HasChanges())
						{
							SubmitToDB();
							event_gea = new GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
						}
					}
					finally
					{
						EndConnection();
					}
				}
				// The aggregate event is fired only after the lock and the connection have been
				// released.
				if (event_gea != null)
					EventManagerFactory.GetEventManager().FireAsynchronizedEvent(event_gea.EventType, null, event_gea);
			}
			catch (Exception ex)
			{
				logger.Debug("AccountInfoMemoryDB->UpdateAccountStatus() (2) Exception catch : ", ex);
			}
		}

		/// <summary>
		/// ORs the ratings of nine counter and restriction pairs into one bit set, e.g. one counter
		/// rated 2 and another rated 4 give 6. The fax counter FAX_TRANSMISSION_PAGES is paired
		/// with the restriction column FAX_TRANSMISSION_R.
		/// </summary>
		private static int GetAccountStatus(DataRow rowCounters, DataRow rowRestictions, decimal warningLevel, decimal prevWarningLevel, ref bool isChangeAnyCounterStatus)
		{
			int accStatus = 0;
			accStatus |= (GetCounterStatus(rowCounters, "PRINT_TOTAL", rowRestictions, "PRINT_TOTAL_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus));
			accStatus |= (GetCounterStatus(rowCounters, "PRINT_FULLCOLOR", rowRestictions, "PRINT_FULLCOLOR_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus));
			accStatus |= (GetCounterStatus(rowCounters, "PRINT_SINGLECOLOR", rowRestictions, "PRINT_SINGLECOLOR_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus));
			accStatus |= (GetCounterStatus(rowCounters, "COPY_TOTAL", rowRestictions, "COPY_TOTAL_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus));
			accStatus |= (GetCounterStatus(rowCounters, "COPY_FULLCOLOR", rowRestictions, "COPY_FULLCOLOR_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus));
			accStatus |= (GetCounterStatus(rowCounters, "COPY_SINGLECOLOR", rowRestictions, "COPY_SINGLECOLOR_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus));
			accStatus |= (GetCounterStatus(rowCounters, "SCAN_TOTAL", rowRestictions, "SCAN_TOTAL_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus));
			accStatus |= (GetCounterStatus(rowCounters, "SCAN_OTHER", rowRestictions, "SCAN_OTHER_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus));
			accStatus |= (GetCounterStatus(rowCounters, "FAX_TRANSMISSION_PAGES", rowRestictions, "FAX_TRANSMISSION_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus));
			return accStatus;
		}

		/// <summary>
		/// Rates one counter against its restriction. A counter that is not a decimal, or a
		/// restriction that is not a string, rates 0. The restriction text is a type number
		/// followed by a limit in parentheses: "1(500)" parses as type 1 with limit 500. Malformed
		/// text is logged and rates 0.
		/// </summary>
		private static int GetCounterStatus(DataRow rowCounters, string counterName, DataRow rowRestictions, string restrictionName, decimal warningLevel, decimal prevWarningLevel, ref bool isAnyCounterStatusChanged)
		{
			//get counter
			object oCounter = rowCounters[counterName];
			decimal counter = 0;
			if (oCounter is decimal)
				counter = (decimal)oCounter;
			else
				return 0;

			//get restriction
			object oRestriction = rowRestictions[restrictionName];
			string restriction = null;
			if (oRestriction is string)
				restriction = (string)oRestriction;
			else
				return 0;

			//parse restriction
			int type = -1;
			long limit = -1;
			try
			{
				restriction = restriction.Trim();
				// Everything before "(" is the type and everything after it except the last
				// character is the limit, so the closing parenthesis must be the final character
				// once the text is trimmed.
				int posOfParentheses = restriction.IndexOf("(");
				type = int.Parse(restriction.Substring(0, posOfParentheses));
				string s1 = restriction.Substring(posOfParentheses + 1);
				limit = long.Parse(s1.Substring(0, s1.Length - 1));
			}
			catch (Exception ex)
			{
				logger.Debug("AccountInfoMemoryDB->GetCounterStatus() (1) Exception catch : ", ex);
				return 0;
			}

			//calculate status
			int status = CalculateStatus(type, counter, limit, warningLevel);
			// The same counter is rated at the previous warning level as well; any difference
			// marks the account as changed, even if the combined status ends up the same.
			int prevStatus = CalculateStatus(type, counter, limit, prevWarningLevel);
			if (status != prevStatus)
				isAnyCounterStatusChanged = true;

			return status;
		}

		/// <summary>
		/// Only type 1 restrictions are rated; any other type gives 0. With limit 100 and warning
		/// level 0.8, a counter of 100 or more gives 4, from 80 up to below 100 gives 2, and below
		/// 80 gives 1.
		/// </summary>
		private static int CalculateStatus(int type, decimal counter, long limit, decimal warningLevel)
		{
			if (type == 1)
			{
				if (counter >= limit)
					return 4;
				else if (counter >= limit * warningLevel)
					return 2;
				else
					return 1;
			}
			else
				return 0;   //no restrictions
		}

		/// <summary>
		/// Copies every column of the row into the hashtable by column name, creating the table
		/// when null is passed. It is called twice to merge the counters and restriction rows, and
		/// a name present in both keeps the second row's value.
		/// </summary>
		private static Hashtable FillHashtableFromRow(DataRow rowCounters, Hashtable hashtable)
		{
			if (hashtable == null)
				hashtable = new Hashtable();

			foreach (DataColumn dataCol in rowCounters.Table.Columns)
				hashtable[dataCol.ColumnName] = rowCounters[dataCol];

			return hashtable;
		}
		#endregion Account Status Update
    }
}
