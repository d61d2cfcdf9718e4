using System;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.MessageService
{
    /// <summary>
    /// Tells the user that a device dialog's work failed.
    /// </summary>
    public static class ErrorMessage
    {
        public static void Show(Form owner, Exception ex)
        {
            MessageBox.Show(owner, ex.Message, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
