using System;
using System.Collections;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Device.Data.DeviceInfoData
{
    /// <summary>
    /// A device of the device table: its ID and its values keyed by property name
    /// (DeviceInfoDBConstant.GetPropertyName of the column).
    /// </summary>
    public class ObjectEntry
    {
        public ObjectEntry(string id)
        {
            ID = id;
            Properties = new Hashtable();
        }

        public string ID { get; private set; }

        public Hashtable Properties { get; private set; }
    }

    public static class DeviceInfoDBConstant
    {
        public const string TBL_DEVICE_INFO = "DEV_DEVICE_INFO";

        /// <summary>
        /// The columns of DEV_DEVICE_INFO; SNMP_PORT to ADMIN_CODE are the communication settings
        /// (with IP_ADDRESS).
        /// </summary>
        public enum TableFields
        {
            DEVICE_ID, DISPLAY_NAME, DEVICE_STATUS, IP_ADDRESS, IP_ADDRESS_FOR_SORTING, HOST_NAME, MODEL_NAME,
            BASE_MODEL_NAME, MAC_ADDRESS, SERIAL_NUMBER, DESCRIPTION, SUPPORT_FAX, SUPPORT_SCANNER, COLOR_MONO,
            PRINTED_PAGE_TOTAL, SCANNED_PAGE_TOTAL, SNMP_PORT, HTTP_PORT, TCP_PORT, SNMP_COMMUNITY, LOGIN_USER, LOGIN_PASSWORD,
            ADMIN_CODE
        }

        /// <summary>
        /// The key of a column's value in ObjectEntry.Properties: "DEV_" and the column name without
        /// underscores, e.g. MODEL_NAME gives DEV_MODELNAME.
        /// </summary>
        public static string GetPropertyName(string columnName)
        {
            return "DEV_" + columnName.Replace("_", "");
        }
    }

    /// <summary>
    /// The device table DEV_DEVICE_INFO of the workspace database, kept in CacheDataSet: read on first
    /// use, and again when the workspace database changes.
    /// </summary>
    public static class DeviceInfoMemoryDB
    {
        public const string EVENT_NEW_DEVICE = "EVENT_DEVICE_INFO_DATA_NEW_DEVICE";
        public const string EVENT_UPDATE_DEVICE = "EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE";
        public const string EVENT_PARAM_NEW_VALUE = "DeviceInfoDataNewValue";

        private const string TABLE = DeviceInfoDBConstant.TBL_DEVICE_INFO;
        private static readonly object dbLock = new object();
        private static DataSet cacheDataSet;
        private static string cacheConnectionString;

        public static DataSet CacheDataSet
        {
            get
            {
                lock (dbLock)
                {
                    string connectionString = DbControllerFactory.GetDbController().GetConnectionString();
                    if (cacheDataSet == null || connectionString != cacheConnectionString)
                    {
                        DataSet dataSet = new DataSet("DeviceInfoDataSet");
                        using (FbConnection connection = new FbConnection(connectionString))
                            CreateAdapter(connection).Fill(dataSet, TABLE);
                        dataSet.Tables[TABLE].PrimaryKey = new DataColumn[] { dataSet.Tables[TABLE].Columns["DEVICE_ID"] };
                        cacheDataSet = dataSet;
                        cacheConnectionString = connectionString;
                    }
                    return cacheDataSet;
                }
            }
        }

        /// <summary>
        /// The device's value of a column (DBNull when empty), or null for an unknown device or column.
        /// </summary>
        public static object GetPropertyByColumnName(string deviceId, string columnName)
        {
            lock (dbLock)
            {
                DataRow row = FindRow(deviceId);
                return row == null || !row.Table.Columns.Contains(columnName) ? null : row[columnName];
            }
        }

        /// <summary>
        /// The device with its non-empty values, or null for an unknown device.
        /// </summary>
        public static ObjectEntry GetDeviceInfoEntry(string deviceId)
        {
            lock (dbLock)
            {
                DataRow row = FindRow(deviceId);
                if (row == null)
                    return null;
                ObjectEntry entry = new ObjectEntry(deviceId);
                foreach (DataColumn column in row.Table.Columns)
                    if (!row.IsNull(column))
                        entry.Properties[DeviceInfoDBConstant.GetPropertyName(column.ColumnName)] = row[column];
                return entry;
            }
        }

        /// <summary>
        /// The name to look the device's model up by: BASE_MODEL_NAME when set, else MODEL_NAME.
        /// </summary>
        public static string GetCorrectModelName(string deviceId)
        {
            string baseModelName = GetPropertyByColumnName(deviceId, "BASE_MODEL_NAME") as string;
            return string.IsNullOrEmpty(baseModelName) ? GetPropertyByColumnName(deviceId, "MODEL_NAME") as string : baseModelName;
        }

        /// <summary>
        /// An IPv4 address with each part in three digits (10.0.0.2 gives 010.000.000.002), so that
        /// addresses sort as text; any other text is returned unchanged.
        /// </summary>
        public static string GetUniformedIpAddress(string ipAddress)
        {
            string[] parts = (ipAddress ?? "").Split('.');
            int part;
            if (parts.Length != 4 || !Array.TrueForAll(parts, p => int.TryParse(p, out part) && part >= 0 && part < 256))
                return ipAddress;
            return string.Join(".", Array.ConvertAll(parts, p => int.Parse(p).ToString("000")));
        }

        /// <summary>
        /// Adds the device when the table does not hold its ID, else writes the values the entry
        /// holds (keyed by property name); IP_ADDRESS_FOR_SORTING follows IP_ADDRESS. Then fires
        /// EVENT_DEVICE_INFO_DATA_NEW_DEVICE with the whole device, or
        /// EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE with the given entry.
        /// </summary>
        public static void InsertUpdateDeviceInfo(ObjectEntry entry)
        {
            string ipAddressKey = DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS");
            bool isNew;
            lock (dbLock)
            {
                DataTable table = CacheDataSet.Tables[TABLE];
                DataRow row = table.Rows.Find(entry.ID);
                isNew = row == null;
                if (isNew)
                {
                    row = table.NewRow();
                    row["DEVICE_ID"] = entry.ID;
                }
                foreach (DataColumn column in table.Columns)
                {
                    string key = DeviceInfoDBConstant.GetPropertyName(column.ColumnName);
                    if (column.ColumnName != "DEVICE_ID" && entry.Properties.Contains(key))
                        row[column] = entry.Properties[key] ?? DBNull.Value;
                }
                if (entry.Properties.Contains(ipAddressKey))
                    row["IP_ADDRESS_FOR_SORTING"] = (object)GetUniformedIpAddress(entry.Properties[ipAddressKey] as string) ?? DBNull.Value;
                if (isNew)
                    table.Rows.Add(row);
                Submit(row);
            }
            GlobalEventArgs gea = new GlobalEventArgs(isNew ? EVENT_NEW_DEVICE : EVENT_UPDATE_DEVICE);
            gea[EVENT_PARAM_NEW_VALUE] = isNew ? GetDeviceInfoEntry(entry.ID) : entry;
            EventManagerFactory.GetEventManager().FireAsynchronizedEvent(gea.EventType, null, gea);
        }

        public static void DeleteDeviceInfo(string deviceId)
        {
            lock (dbLock)
            {
                DataRow row = FindRow(deviceId);
                if (row == null)
                    return;
                row.Delete();
                Submit(row);
            }
        }

        private static DataRow FindRow(string deviceId)
        {
            return deviceId == null ? null : CacheDataSet.Tables[TABLE].Rows.Find(deviceId);
        }

        /// <summary>
        /// Writes the row's change to the database; on failure the row is put back.
        /// </summary>
        private static void Submit(DataRow row)
        {
            try
            {
                using (FbConnection connection = new FbConnection(cacheConnectionString))
                    CreateAdapter(connection).Update(new DataRow[] { row });
            }
            catch
            {
                row.RejectChanges();
                throw;
            }
        }

        private static FbDataAdapter CreateAdapter(FbConnection connection)
        {
            string[] columns = Enum.GetNames(typeof(DeviceInfoDBConstant.TableFields));
            string[] values = Array.ConvertAll(columns, c => "@" + c);
            string[] sets = Array.ConvertAll(columns, c => c + " = @" + c);
            FbDataAdapter adapter = new FbDataAdapter("SELECT " + string.Join(", ", columns) + " FROM " + TABLE, connection);
            adapter.InsertCommand = CreateCommand(connection, "INSERT INTO " + TABLE + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ")", columns);
            adapter.UpdateCommand = CreateCommand(connection, "UPDATE " + TABLE + " SET " + string.Join(", ", sets, 1, sets.Length - 1) + " WHERE DEVICE_ID = @DEVICE_ID", columns);
            adapter.DeleteCommand = CreateCommand(connection, "DELETE FROM " + TABLE + " WHERE DEVICE_ID = @DEVICE_ID", "DEVICE_ID");
            return adapter;
        }

        private static FbCommand CreateCommand(FbConnection connection, string sql, params string[] columns)
        {
            FbCommand command = new FbCommand(sql, connection);
            foreach (string column in columns)
                command.Parameters.Add(new FbParameter { ParameterName = "@" + column, SourceColumn = column });
            return command;
        }
    }
}

namespace Fenvevo.Device.Applications.DeviceInfo
{
    using Fenvevo.Device.Data.DeviceInfoData;

    /// <summary>
    /// The device information application: a device's property by its column name.
    /// </summary>
    public class DeviceInfo
    {
        public static readonly DeviceInfo Instance = new DeviceInfo();

        public string GetDevicePropertyByDeviceId(string deviceId, string columnName)
        {
            object value = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, columnName);
            return value == null || value is System.DBNull ? null : value.ToString();
        }
    }
}
