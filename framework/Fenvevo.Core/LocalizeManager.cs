using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Texts of the registered resources; a key that none holds is returned as it is.
    /// </summary>
    public static class LocalizeManager
    {
        public static string GetLocalized(string key)
        {
            try
            {
                return ResourceService.GetString(key);
            }
            catch (ResourceNotFoundException)
            {
                return key;
            }
        }
    }
}
