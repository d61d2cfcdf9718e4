using System.Collections.Generic;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// Device property numbers of the device controllers and the device table columns they stand for.
    /// </summary>
    public static class DeviceProperty
    {
        /// <summary>The model can select the inbox of its embedded system (a model list value, see ModelHandler).</summary>
        public const int CanSelectInboxES = 0x201DAE;

        private static readonly Dictionary<int, string> columns = new Dictionary<int, string>
        {
            { 5003, "MODEL_NAME" }, { 5012, "SERIAL_NUMBER" }, { 5016, "MAC_ADDRESS" }, { 5021, "HOST_NAME" }, { 5070, "IP_ADDRESS" }
        };

        /// <summary>
        /// The key of the property in a device's values (as DeviceInfoDBConstant.GetPropertyName of its column).
        /// </summary>
        public static string GetPropertyName(int propertyId)
        {
            string column;
            return DeviceInfoDBConstant.GetPropertyName(columns.TryGetValue(propertyId, out column) ? column : propertyId.ToString());
        }
    }
}
