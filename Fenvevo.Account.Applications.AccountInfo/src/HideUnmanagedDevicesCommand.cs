/*
 * Asks the AccountInfo singleton to hide unmanaged devices, passing this command as the argument.
 */
using Fenvevo.Core.Workbench;

namespace Fenvevo.Account.Applications.AccountInfo
{
    public sealed class HideUnmanagedDevicesCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            AccountInfo.Instance.HideUnmanagedDevices(this);
        }               
    }
}
