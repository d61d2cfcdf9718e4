/*
 * Builds access to devices from their rows in the device table. DeviceConnection looks up a
 * device's entry and wraps it in a ConnectionInfo, which turns the stored address, ports, SNMP
 * community and login into the AdaptorParams carried by an AccessHandle. Exclusive access adds a
 * one-slot semaphore per device ID: RequestExclusiveAccess takes the slot, and
 * ReleaseExclusiveAccess with the returned handle gives it back, so each successful exclusive
 * request needs a matching release. Edited settings go back to the table through ToEntry and
 * UpdateConnection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Services.DeviceConnection
{
    public enum AccessMode
    {
        Reading,
        ReadWrite,
        XmlIP,
        Exclusive
    }

    /// <summary>
    /// What a job does with a device while it holds access, and its status text.
    /// </summary>
    public class AccessLevel
    {
        public AccessLevel(string name, AccessMode mode)
        {
            Name = name;
            Mode = mode;
        }

        public string Name { get; private set; }
        public AccessMode Mode { get; private set; }
        public string StatusMsg { get; set; }
    }

    /// <summary>
    /// Access to a device: how to reach it and the adaptor parameters built from that.
    /// </summary>
    public class AccessHandle
    {
        public ConnectionInfo ConnInfo { get; internal set; }
        public AdaptorParams Params { get; internal set; }
        public AccessLevel AccessLevel { get; internal set; }
    }

    /// <summary>
    /// The messages passed in this code are keys, exc_device_busy and exc_device_not_found, not
    /// finished sentences.
    /// </summary>
    public class ConnectException : Exception
    {
        public ConnectException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Hands out access to the devices of the device table, from their communication settings.
    /// Exclusive access lets one job at a time work on a device.
    /// </summary>
    public class DeviceConnection
    {
        private static readonly DeviceConnection instance = new DeviceConnection();
        /// <summary>
        /// Maps a device ID to a semaphore with one slot. Each semaphore is created on the first
        /// exclusive request for that device and stays in the map. The dictionary itself is the
        /// lock object for reads and writes.
        /// </summary>
        private readonly Dictionary<string, SemaphoreSlim> exclusive = new Dictionary<string, SemaphoreSlim>();

        public static DeviceConnection Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Reads the device table on every call, so the handle reflects the current row. No
        /// semaphore is taken. The default level is named after the mode, for example "ReadWrite".
        /// An unknown device throws ConnectException from GetPrimaryConnection.
        /// </summary>
        public AccessHandle RequestAccess(string deviceId, AccessMode mode)
        {
            ConnectionInfo info = GetPrimaryConnection(deviceId);
            return new AccessHandle { ConnInfo = info, Params = info.GetAdaptorParams(), AccessLevel = new AccessLevel(mode.ToString(), mode) };
        }

        /// <summary>
        /// Waits until no other job holds the device (timeout in milliseconds, 0 waits as long as it takes).
        /// </summary>
        public AccessHandle RequestExclusiveAccess(string deviceId, AccessLevel level, int timeout)
        {
            // The handle is built before any waiting, so an unknown device throws without touching
            // a semaphore.
            AccessHandle handle = RequestAccess(deviceId, level.Mode);
            // Replaces the default level with the caller's, so the caller's name and StatusMsg
            // travel with the handle.
            handle.AccessLevel = level;
            SemaphoreSlim semaphore;
            // The lock covers only the lookup and creation, so two concurrent first requests share
            // one semaphore. The wait happens outside the lock because ReleaseExclusiveAccess
            // takes the same lock; waiting inside it would keep the holder from releasing.
            lock (exclusive)
            {
                if (!exclusive.TryGetValue(deviceId, out semaphore))
                    exclusive[deviceId] = semaphore = new SemaphoreSlim(1, 1);
            }
            // Zero or a negative timeout waits without limit. With 5000, a device still held after
            // five seconds ends in ConnectException("exc_device_busy").
            if (!semaphore.Wait(timeout > 0 ? timeout : Timeout.Infinite))
                throw new ConnectException("exc_device_busy");
            return handle;
        }

        public void ReleaseExclusiveAccess(AccessHandle handle)
        {
            lock (exclusive)
            {
                SemaphoreSlim semaphore;
                // Releases only while the slot is taken, so a second release of the same handle
                // does nothing. Without this check it would push the count past its maximum of 1,
                // which SemaphoreSlim rejects by throwing. A null handle is ignored.
                if (handle != null && exclusive.TryGetValue(handle.ConnInfo.DeviceId, out semaphore) && semaphore.CurrentCount == 0)
                    semaphore.Release();
            }
        }

        /// <summary>
        /// The device's communication settings from the device table; ConnectException for an unknown device.
        /// </summary>
        public ConnectionInfo GetPrimaryConnection(string deviceId)
        {
            ObjectEntry entry = DeviceInfoMemoryDB.GetDeviceInfoEntry(deviceId);
            if (entry == null)
                throw new ConnectException("exc_device_not_found");
            return new ConnectionInfo(entry);
        }

        /// <summary>
        /// Holds only the primary connection.
        /// </summary>
        public List<ConnectionInfo> GetAllConnections(string deviceId)
        {
            return new List<ConnectionInfo> { GetPrimaryConnection(deviceId) };
        }

        /// <summary>
        /// Saves the connection's address and login data to the device table.
        /// </summary>
        public void UpdateConnection(ConnectionInfo info)
        {
            // ToEntry leaves out MODEL_NAME. It stores the GetLogin/GetPassword pair, not the
            // UserAccess values.
            DeviceInfoMemoryDB.InsertUpdateDeviceInfo(info.ToEntry());
        }

        public string GetDeviceIDByIP(string ipAddress)
        {
            // A case-insensitive scan that returns the first matching row. A row whose IP_ADDRESS
            // is not a string, such as DBNull, never matches. With no match the result is null.
            foreach (DataRow row in DeviceInfoMemoryDB.CacheDataSet.Tables[DeviceInfoDBConstant.TBL_DEVICE_INFO].Select())
                if (string.Equals(row["IP_ADDRESS"] as string, ipAddress, StringComparison.OrdinalIgnoreCase))
                    return (string)row["DEVICE_ID"];
            return null;
        }
    }
}

namespace Fenvevo.Device.Services.DeviceConnection.ValueObjects
{
    /// <summary>
    /// The login data kept for a device: GetLogin/GetPassword as stored, UserAccess* as used for the next access.
    /// </summary>
    public class LoginInfo
    {
        public string GetLogin { get; set; }
        public string GetPassword { get; set; }
        public string UserAccessLogin { get; set; }
        public string UserAccessPassword { get; set; }
        public string AccountingAdministratorCode { get; set; }
    }

    /// <summary>
    /// How to reach a device: address, ports, SNMP community and login data of the device table.
    /// </summary>
    public class ConnectionInfo
    {
        /// <summary>
        /// Used when a port column is missing or does not parse as an integer.
        /// </summary>
        public const int DEFAULT_SNMP_PORT = 161, DEFAULT_HTTP_PORT = 9090, DEFAULT_TCP_PORT = 9100;

        internal ConnectionInfo(ObjectEntry entry)
        {
            DeviceId = entry.ID;
            ModelName = Value(entry, "MODEL_NAME");
            IpAddress = Value(entry, "IP_ADDRESS");
            // A missing community becomes "public".
            SnmpCommunity = Value(entry, "SNMP_COMMUNITY") ?? "public";
            SnmpPort = Port(entry, "SNMP_PORT", DEFAULT_SNMP_PORT);
            HttpPort = Port(entry, "HTTP_PORT", DEFAULT_HTTP_PORT);
            TcpPort = Port(entry, "TCP_PORT", DEFAULT_TCP_PORT);
            EnableNetwork = true;
            Login = new LoginInfo();
            // Both login pairs start from the same stored values. Only the UserAccess pair reaches
            // the adaptor parameters, and only the Get pair is written back.
            Login.GetLogin = Login.UserAccessLogin = Value(entry, "LOGIN_USER");
            Login.GetPassword = Login.UserAccessPassword = Value(entry, "LOGIN_PASSWORD");
            Login.AccountingAdministratorCode = Value(entry, "ADMIN_CODE");
        }

        public string DeviceId { get; private set; }
        public string ModelName { get; private set; }
        public string IpAddress { get; set; }
        public int SnmpPort { get; set; }
        public int HttpPort { get; set; }
        public int TcpPort { get; set; }
        public string SnmpCommunity { get; set; }
        public bool EnableNetwork { get; set; }
        public bool FirePimaryNicChangedEvanent { get; set; }
        public LoginInfo Login { get; private set; }

        private static string Value(ObjectEntry entry, string column)
        {
            // The column name is first mapped to its property name. A missing value stays null;
            // any other value becomes its ToString.
            object value = entry.Properties[DeviceInfoDBConstant.GetPropertyName(column)];
            return value == null ? null : value.ToString();
        }

        private static int Port(ObjectEntry entry, string column, int defaultPort)
        {
            int port;
            // "8080" gives 8080. A null, empty or non-numeric value such as "abc" fails TryParse
            // and gives the default, for example 161 for SNMP_PORT.
            return int.TryParse(Value(entry, column), out port) ? port : defaultPort;
        }

        /// <summary>
        /// The adaptor parameters for this device: SOAP over http://address:HttpPort, SNMP and TCP to the address.
        /// </summary>
        public AdaptorParams GetAdaptorParams()
        {
            AdaptorParams adaptorParams = new AdaptorParams();
            adaptorParams.AdaptorSoapParams.Uri = "http://" + IpAddress + ":" + HttpPort;
            adaptorParams.AdaptorSnmpParams.Host = IpAddress;
            adaptorParams.AdaptorSnmpParams.Port = SnmpPort;
            adaptorParams.AdaptorSnmpParams.Community = SnmpCommunity;
            adaptorParams.AdaptorTcpParams.Host = IpAddress;
            adaptorParams.AdaptorTcpParams.Port = TcpPort;
            // Takes the UserAccess values, so changing them affects the next parameters built
            // without touching the stored login.
            adaptorParams.AdaptorLoginParams.UserAccessLoginForAccounting = Login.UserAccessLogin;
            adaptorParams.AdaptorLoginParams.UserAccessPasswordForAccounting = Login.UserAccessPassword;
            adaptorParams.AdaptorLoginParams.AccountAdministrationCode = Login.AccountingAdministratorCode;
            return adaptorParams;
        }

        internal ObjectEntry ToEntry()
        {
            ObjectEntry entry = new ObjectEntry(DeviceId);
            // Each call writes one column by its property name on the new entry.
            Action<string, object> set = (column, value) => entry.Properties[DeviceInfoDBConstant.GetPropertyName(column)] = value;
            set("IP_ADDRESS", IpAddress);
            set("SNMP_PORT", SnmpPort);
            set("HTTP_PORT", HttpPort);
            set("TCP_PORT", TcpPort);
            set("SNMP_COMMUNITY", SnmpCommunity);
            set("LOGIN_USER", Login.GetLogin);
            set("LOGIN_PASSWORD", Login.GetPassword);
            set("ADMIN_CODE", Login.AccountingAdministratorCode);
            return entry;
        }

        public override string ToString()
        {
            return DeviceId + " " + ModelName + " " + IpAddress + " snmp:" + SnmpPort + " http:" + HttpPort + " user:" + Login.GetLogin + " password:" + Login.GetPassword;
        }
    }
}
