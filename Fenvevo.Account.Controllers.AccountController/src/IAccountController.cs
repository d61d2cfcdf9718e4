using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;

namespace Fenvevo.Account.Controllers.AccountController
{
    /// <summary>
    /// The account jobs on one device. Callers unlock the device first and lock it when done;
    /// failures are thrown as AccountControllerException (AccountAuthenticationException for a
    /// refused login) with a text key as message.
    /// </summary>
    public interface IAccountController
    {
        /// <summary>Logs in with the device's accounting login; true, or throws.</summary>
        bool UnlockSecurity();

        bool LockSecurity();

        AccountModel GetModelInfo();

        /// <summary>The number of accounts, the fixed "Other" account not counted.</summary>
        int GetAccountCount();

        AccountsValue GetAccount(string accountCode);

        AccountsListValue GetAccountList();

        void AddAccounts(AccountsValue[] accounts);

        void EditAccount(AccountsValue account);

        void RemoveAccounts(AccountsValue[] accounts);

        /// <summary>Removes every account but "Other".</summary>
        void RemoveAllAccounts();

        void ResetAllAccountCounters();

        void ResetAccountCounter(AccountsValue account);

        AccountsDeviceValue GetDeviceAccountSettings();

        void EditDeviceAccountSettings(AccountsDeviceValue value);

        void ChangeAdministratorCode(string oldAdminCode, string newAdminCode);
    }
}
