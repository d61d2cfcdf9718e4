/*
 * Reads and writes per-device polling settings in the ACC_POLLING_ENTRY table through one typed
 * table adapter that every method shares. Each public or internal method locks that adapter,
 * points its connection at the current connection string, runs one query or command, and converts
 * between typed rows and AccountPollingRecord objects. Database errors are logged and swallowed.
 * Readers signal failure by returning null, the bool method returns false, and the void writers
 * give no sign of failure.
 */
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Core.Services.DbController;
using log4net;

namespace Fenvevo.Account.Services.AccountInfoPolling.Data
{
    using System.Collections.Generic;

    /// <summary>
    /// A class to handle the database connection in case polling the
    /// database for dialing the remote devices
    /// </summary>
    public static class AccountPollingConnectionDB
    {
        #region Attributes

        /// <summary>
        /// The data adaptor to store polling information about devices
        /// </summary>
        internal static PollingDataSetTableAdapters.ACC_POLLING_ENTRYTableAdapter pollingAdaptor = null;

        /// <summary>
        /// The user logger
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log.");

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        static AccountPollingConnectionDB()
        {
            // One adapter instance serves every caller for the life of the process, so its
            // commands and parameter values are shared state.
            pollingAdaptor =
                new PollingDataSetTableAdapters.ACC_POLLING_ENTRYTableAdapter();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the database connection
        /// </summary>
        internal static void InitConnection()
        {
            // Called at the start of every operation so each query uses the connection string the
            // controller currently reports.
            var dbController = DbControllerFactory.GetDbController();

            string connectionString = dbController.GetConnectionString();

            // The adapter's Connection getter creates the connection lazily, so this line also
            // builds it on first use.
            pollingAdaptor.Connection.ConnectionString = connectionString;
        }

        /// <summary>
        /// Returns the polling record for a device to be polled
        /// </summary>
        /// <returns>The polling record of the device, or null</returns>
        public static AccountPollingRecord GetPollingRecord(string deviceID)
        {
            AccountPollingRecord result = null;

            // Serializes use of the shared adapter. GetDataByDeviceID writes a parameter value and
            // then runs the query, so two unlocked callers could overwrite each other's device ID.
            lock (pollingAdaptor)
            {
                try
                {
                    InitConnection();

                    // The typed table keeps DEVICE_ID unique, so at most one row can come back and
                    // the first row is the device's only one.
                    var pollingList = pollingAdaptor.GetDataByDeviceID(deviceID);
                    if (pollingList.Count > 0)
                    {
                        var polling = pollingList[0];
                        result = GetPollingRecordByRow(polling);
                    }
                }
                catch (System.Exception ex)
                {
                    logger.Error(ex.Message, ex);

                    // An exception is reported as null, the same result as a missing device, so
                    // callers cannot tell the two apart.
                    return null;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the list of polling records from the database
        /// </summary>
        /// <returns>The polling records</returns>
        internal static List<AccountPollingRecord> GetPollingRecords()
        {
            // An empty list means the table has no rows, while null means the read failed.
            var result = new List<AccountPollingRecord>();

            lock (pollingAdaptor)
            {
                try
                {
                    InitConnection();

                    var pollingList = pollingAdaptor.GetData();
                    if (pollingList.Count > 0)
                    {
                        foreach (var polling in pollingList)
                        {
                            result.Add(GetPollingRecordByRow(polling));
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    logger.Error(ex.Message, ex);

                    return null;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the raw typed table so a caller can edit rows and pass the same table back to
        /// SetPollingRecordsTable. Returns null on error.
        /// </summary>
        internal static PollingDataSet.ACC_POLLING_ENTRYDataTable GetPollingRecordsTable()
        {
            PollingDataSet.ACC_POLLING_ENTRYDataTable result;

            lock (pollingAdaptor)
            {
                try
                {
                    InitConnection();

                    result = pollingAdaptor.GetData();

                    return result;
                }
                catch (System.Exception ex)
                {
                    logger.Error(ex.Message, ex);

                    return null;
                }
            }
        }

        internal static bool SetPollingRecordsTable(PollingDataSet.ACC_POLLING_ENTRYDataTable table)
        {
            lock (pollingAdaptor)
            {
                try
                {
                    InitConnection();

                    // The data adapter sends INSERT, UPDATE or DELETE commands according to each
                    // row's RowState. This only writes changes made to rows of a table that was
                    // read through this adapter.
                    pollingAdaptor.Update(table);

                    return true;
                }
                catch (System.Exception ex)
                {
                    logger.Error(ex.Message, ex);

                    return false;
                }
            }
        }

        /// <summary>
        /// Sets the data of a polling record in the database
        /// </summary>
        /// <param name="record">The record of polling information</param>
        internal static void SetPollingReccord(AccountPollingRecord record)
        {
            lock (pollingAdaptor)
            {
                try
                {
                    InitConnection();

                    var pollingRows = pollingAdaptor.GetDataByDeviceID(record.DeviceID);
                    // Works as an upsert: it updates the existing row when the device is already
                    // stored and inserts a new row otherwise. The read and the write run under one
                    // lock held inside this adapter.
                    if (pollingRows.Count > 0)
                    {
                        // POLLING_TYPE is always written as 0 and Enable as 1 or 0. For example,
                        // Enable=true with Mode 2 stores ENABLE 1 and MODE 2. Here the device ID
                        // goes last, as the WHERE key.
                        pollingAdaptor.Update(0,
                                              record.Enable ? 1 : 0,
                                              (int)record.Mode,
                                              record.MonthDay,
                                              (int)record.Weekday,
                                              record.Time,
                                              (int)record.WarningLevel,
                                              record.DeviceID);
                    }
                    else
                    {
                        // The adapter's Insert takes the device ID first, unlike Update. The
                        // values are then placed into the INSERT parameters in command order.
                        pollingAdaptor.Insert(record.DeviceID,
                                              0,
                                              record.Enable ? 1 : 0,
                                              (int)record.Mode,
                                              record.MonthDay,
                                              (int)record.Weekday,
                                              record.Time,
                                              (int)record.WarningLevel);
                    }
                }
                catch (System.Exception ex)
                {
                    logger.Error(ex.Message, ex);

                    // The error is only logged, so the caller cannot know whether the write
                    // happened.
                    return;
                }
            }
        }

        /// <summary>
        /// Deletes the polling record of a device
        /// </summary>
        /// <param name="deviceID">The device ID</param>
        internal static void DeletePollingReccord(string deviceID)
        {
            lock (pollingAdaptor)
            {
                try
                {
                    InitConnection();

                    // Deleting a device that has no row affects zero rows and raises no error.
                    pollingAdaptor.Delete(deviceID);
                }
                catch (System.Exception ex)
                {
                    logger.Error(ex.Message, ex);

                    return;
                }
            }
        }

        /// <summary>
        /// Converts a typed row into a record, casting the integer columns to the record's enums
        /// without a range check, so an undefined number becomes an unnamed enum value. Only ENABLE
        /// equal to 1 counts as enabled, so a stored 2 reads as disabled. A DBNull column throws
        /// StrongTypingException, which the calling method catches and turns into null.
        /// </summary>
        private static AccountPollingRecord GetPollingRecordByRow(PollingDataSet.ACC_POLLING_ENTRYRow row)
        {
            var result = new AccountPollingRecord
                {
                    DeviceID = row.DEVICE_ID,
                    Enable = row.ENABLE == 1,
                    Mode = (AccountPollingRecord.AccountPollingMode)row.MODE,
                    MonthDay = row.MONTH_DAY,
                    Time = row.TIME,
                    WarningLevel = (AccountPollingRecord.WarningLevels)row.WARNING_LEVEL,
                    Weekday = (AccountPollingRecord.Weekdays)row.WEEK_DAY
                };

            return result;
        }

        #endregion
    }
}
