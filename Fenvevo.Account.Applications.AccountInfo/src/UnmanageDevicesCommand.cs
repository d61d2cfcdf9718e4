/*
 * Shows a Yes/No question box owned by the workbench window, then unmanages the selected ids
 * through AccountInfo. Any answer other than Yes leaves them unchanged.
 */
using Fenvevo.Core.Workbench;
using Fenvevo.Account.Applications.AccountInfo.Resources;

namespace Fenvevo.Account.Applications.AccountInfo
{
    public sealed class UnmanageDevicesCommand : AbstractKMToolCommand
    {
        public override void Run()
        {            
            if (System.Windows.Forms.MessageBox.Show(WorkbenchForm.Instance, StringResource.unmanage_warning, WorkbenchForm.Instance.ApplicationName,
                                                     System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                AccountInfo.Instance.ManageUnmanageDevices(AccountInfo.Instance.SelectedIds, false);
        }               
    }
}
