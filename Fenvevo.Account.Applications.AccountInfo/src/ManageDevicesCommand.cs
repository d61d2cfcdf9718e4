/*
 * Marks all currently selected ids as managed through AccountInfo; true selects manage rather than
 * unmanage.
 */
using Fenvevo.Core.Workbench;
namespace Fenvevo.Account.Applications.AccountInfo
{
    public sealed class ManageDevicesCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            AccountInfo.Instance.ManageUnmanageDevices(AccountInfo.Instance.SelectedIds, true);
        }
    }
}
