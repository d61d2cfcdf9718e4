using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Device.Services.DeviceInfoPolling.DevicePolling
{
    /// <summary>
    /// Reads a device's status over SNMP and writes it as DEVICE_STATUS into the device table:
    /// NOT CONNECTED when the device does not answer, else READY or PRINTING (running), NEEDS
    /// ATTENTION (warning), OFFLINE (down) or UNKNOWN, from hrDeviceStatus and hrPrinterStatus.
    /// </summary>
    public static class Manager
    {
        public const string STATUS_NOT_CONNECTED = "NOT CONNECTED";
        public const string OID_DEVICE_STATUS = "1.3.6.1.2.1.25.3.2.1.5.1";
        public const string OID_PRINTER_STATUS = "1.3.6.1.2.1.25.3.5.1.1.1";

        /// <summary>Milliseconds to wait for the status; it is asked once, without retry.</summary>
        private const int TIMEOUT = 2000;

        /// <summary>
        /// Polls the device for the poller (e.g. "PID_ACCOUNT"); a device missing from the device
        /// table throws ConnectException.
        /// </summary>
        public static void Refresh(string deviceId, string pollerId)
        {
            SnmpTarget target = DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId).GetAdaptorParams().AdaptorSnmpParams.CreateTarget();
            target.Timeout = TIMEOUT;
            target.Retry = 0;
            SnmpData data = AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(target, OID_DEVICE_STATUS, OID_PRINTER_STATUS);

            ObjectEntry entry = new ObjectEntry(deviceId);
            entry.Properties[DeviceInfoDBConstant.GetPropertyName("DEVICE_STATUS")] = GetStatus(data);
            DeviceInfoMemoryDB.InsertUpdateDeviceInfo(entry);
        }

        private static string GetStatus(SnmpData data)
        {
            if (data.OpStatus != SnmpWrapper.OperationStatus.Success)
                return STATUS_NOT_CONNECTED;
            SnmpValue device = data.ErrorStatus == 0 ? data.ToValue(0) : null;
            SnmpValue printer = data.ErrorStatus == 0 ? data.ToValue(1) : null;
            switch (device == null ? 0 : device.Num)
            {
                case 2:
                    return printer != null && printer.Num == 4 ? "PRINTING" : "READY";
                case 3:
                    return "NEEDS ATTENTION";
                case 5:
                    return "OFFLINE";
                default:
                    return "UNKNOWN";
            }
        }
    }
}
