using System;
using System.Diagnostics;
using System.Windows.Forms;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public static class CommonOperations
    {
        /// <summary>
        /// Opens http://address/ of the device in the user's browser, through the system's opener.
        /// </summary>
        public static void OpenDeviceHomePage(string deviceId)
        {
            object address = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS");
            if (address == null || address == DBNull.Value)
                return;
            string url = "http://" + address + "/";
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", url);
            else
                Process.Start(url);
        }

        /// <summary>
        /// Lets the tool strip's buttons light up under the mouse even while its window is not the active one.
        /// </summary>
        public static void RegisterToolStripForHighlightingOnEnter(ToolStrip toolStrip)
        {
            toolStrip.MouseEnter += delegate
            {
                Form form = toolStrip.FindForm();
                if (form != null && !form.ContainsFocus)
                    toolStrip.Focus();
            };
        }
    }
}
