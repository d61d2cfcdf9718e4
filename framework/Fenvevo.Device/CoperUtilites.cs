using System.Data;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    /// <summary>
    /// Helpers of the jobs that run in a progress window: the details list's columns and rows, and device texts.
    /// </summary>
    public static partial class CoperUtilites
    {
        public static void SetProgressStandardColumns(IProgressSender sender)
        {
            ((LoadingWindow)sender).SetDetailsColumns(LocalizeManager.GetLocalized("Device"), LocalizeManager.GetLocalized("Operation"),
                LocalizeManager.GetLocalized("Result"), LocalizeManager.GetLocalized("Details"));
        }

        public static void SetProgressFileColumns(LoadingWindow sender)
        {
            sender.SetDetailsColumns(LocalizeManager.GetLocalized("File"), LocalizeManager.GetLocalized("Operation"),
                LocalizeManager.GetLocalized("Result"), LocalizeManager.GetLocalized("Details"));
        }

        /// <summary>
        /// Adds a row for a device (shown by its name and address) or, when isFile, for a file.
        /// </summary>
        public static void AddExtendedMessage(IProgressSender sender, string target, string action, string status, string details,
            ProgressSenderIconList icon, bool isFile)
        {
            sender.AddDetailsRow(new string[] { isFile ? target : GetShortDeviceInformation(target), action, status, details }, icon);
        }

        public static void AddExtendedDeviceMessage(IProgressSender sender, string deviceId, string action, string status, string details,
            ProgressSenderIconList icon)
        {
            AddExtendedMessage(sender, deviceId, action, status, details, icon, false);
        }

        /// <summary>
        /// "name (address, model)" of a device, or its ID when the device table does not hold it.
        /// </summary>
        public static string GetDeviceInformation(string deviceId)
        {
            object model = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME");
            return model == null ? deviceId : GetShortDeviceInformation(deviceId).TrimEnd(')') + ", " + model + ")";
        }

        /// <summary>
        /// "name (address)" of a device, or its ID when the device table does not hold it.
        /// </summary>
        public static string GetShortDeviceInformation(string deviceId)
        {
            object name = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "DISPLAY_NAME");
            object address = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS");
            return address == null ? deviceId : name + " (" + address + ")";
        }
    }
}
