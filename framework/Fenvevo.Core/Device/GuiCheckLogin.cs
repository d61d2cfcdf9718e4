namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Makes sure the user may do a job of a level on a device before it starts.
    /// </summary>
    public static class GuiCheckLogin
    {
        public enum LoginLevel
        {
            DeviceSetting
        }

        /// <summary>
        /// DeviceSetting jobs edit settings kept by the program and send nothing to the device, so
        /// they need no device login.
        /// </summary>
        public static bool Login(string deviceId, LoginLevel level)
        {
            return level == LoginLevel.DeviceSetting && !string.IsNullOrEmpty(deviceId);
        }
    }
}
