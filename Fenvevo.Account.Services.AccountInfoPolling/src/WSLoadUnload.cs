/*
 * Ties account polling to the workspace lifecycle through IWSLoadUnload: OnLoaded starts
 * AccountPolling and OnUnload stops it.
 */
using ICSharpCode.Core;
using Fenvevo.Core.Workspace;

namespace Fenvevo.Account.Services.AccountInfoPolling
{
    class WSLoadUnload : IWSLoadUnload
    {
        public void OnLoaded()
        {
            AccountPolling.Start();
        }

        public void OnUnload()
        {
            AccountPolling.Stop();
        }
    }
}
