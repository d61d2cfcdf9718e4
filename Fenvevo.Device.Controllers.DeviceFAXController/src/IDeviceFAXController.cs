namespace Fenvevo.Device.Controllers.DeviceFAXController
{
    /// <summary>
    /// A controller of a device's FAX settings; so far it only tells the device's FAX model.
    /// </summary>
    public interface IDeviceFAXController
    {
        ModelHandling.FAXModel GetFAXSettingModel();
    }
}
