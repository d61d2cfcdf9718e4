namespace Fenvevo.Device.Properties.Data.DeviceProperties.CommonDeviceSettings
{
    /// <summary>
    /// Ids of common device settings, equal to the ids the account properties controller serves.
    /// </summary>
    public enum eCommonDeviceSettings
    {
        rFAXTransLimitCount = 1303,
        rFAXTransLimit = 1304,
        rFAXPort = 1312
    }
}

namespace Fenvevo.Device.Properties.Data.DeviceProperties
{
    /// <summary>
    /// Ids of properties that bound others; LimitedMax3 is the limit range the restriction counts share.
    /// </summary>
    public enum ePropertiesInformation_rvalues
    {
        LimitedMax3 = 1537
    }
}
