/*
 * Resets counters for the selected ids, using the account reset when the active manager view id
 * starts with the accounts view prefix, otherwise the general reset.
 */
using System;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Account.Applications.AccountInfo
{
    public sealed class ResetCountersCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            if (WorkbenchForm.Instance.ActiveManagerView.ViewId.StartsWith("Account|AccountInfo_MV_Accounts"))
                AccountInfo.Instance.ResetAccountsCounters(AccountInfo.Instance.SelectedIds);
            else
                AccountInfo.Instance.ResetCounters(AccountInfo.Instance.SelectedIds);
        }               
    }
}
