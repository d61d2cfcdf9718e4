/*
 * Maps the abstract account controller's operations onto SNMP by passing each one to one of two
 * operators. Account reads, writes, deletions and counter resets go to codesOp. Device settings,
 * the administrator code and model facts such as fax ports, count limits and media lists go to
 * deviceOp. Instances come only from GetController, whose private constructor takes the MIB
 * dictionary from the ModelHandler singleton and builds deviceOp before codesOp, because codesOp
 * is given deviceOp. Unlocking turns a refusal into an exception, while locking reports a refusal
 * as false.
 */
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.SNMP.Operators;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;

namespace Fenvevo.Account.Controllers.AccountController.SNMP
{
    /// <summary>
    /// The account controller over SNMP: the jobs of the operators AccountCodesOp (accounts) and
    /// DeviceSettingOp (device settings) on the device's SNMP agent, with the TCP wake-up port.
    /// The SOAP controller uses it for what its service does not carry.
    /// </summary>
    public class SNMPAccountController : AccountController
    {
        private readonly DeviceSettingOp deviceOp;
        private readonly AccountCodesOp codesOp;

        /// <summary>
        /// Returns a new controller on every call; nothing is cached per device.
        /// </summary>
        public static SNMPAccountController GetController(AdaptorParams adaptorParams, string modelName, string deviceId)
        {
            return new SNMPAccountController(adaptorParams, modelName, deviceId);
        }

        /// <summary>
        /// accountMdoel is the base class's model; both operators receive it along with the MIB
        /// dictionary and the device id.
        /// </summary>
        private SNMPAccountController(AdaptorParams adaptorParams, string modelName, string deviceId)
            : base(adaptorParams, modelName)
        {
            Dictionary<string, string> mib = ModelHandler.GetModelHandler().GetMibDictionary();
            deviceOp = new DeviceSettingOp(this, mib, accountMdoel, deviceId);
            codesOp = new AccountCodesOp(deviceOp, this, mib, accountMdoel, deviceId);
            // Each operator changes its target's timeouts for itself.
            deviceOp.Target = adaptorParams.AdaptorSnmpParams.CreateTarget();
            codesOp.Target = adaptorParams.AdaptorSnmpParams.CreateTarget();
            // Both operators take the TCP parameters of adaptorParams; unlike the targets, these
            // are not created per operator.
            deviceOp.TcpParams = codesOp.TcpParams = adaptorParams.AdaptorTcpParams;
        }

        /// <summary>Unlocks the device's account settings; a refused code or login throws AccountAuthenticationException.</summary>
        public override bool UnlockSecurity()
        {
            // This override therefore returns true or throws, never false.
            if (!codesOp.UnlockSecurity())
                throw new AccountAuthenticationException(ControllerHelper.GetLocalized("auth_fail"));
            return true;
        }

        public override bool LockSecurity()
        {
            // Unlike UnlockSecurity, a false from the operator is returned to the caller rather
            // than thrown.
            return codesOp.LockSecurity();
        }

        public override AccountModel GetModelInfo()
        {
            // Returns the model the operators were built with, without asking the device.
            return accountMdoel;
        }

        /// <summary>
        /// From here to ResetAccountCounter, each override passes straight to codesOp with no
        /// checks of its own.
        /// </summary>
        public override int GetAccountCount()
        {
            return codesOp.GetAccountCount();
        }

        public override AccountsValue GetAccount(string accountCode)
        {
            return codesOp.GetAccount(accountCode);
        }

        public override AccountsListValue GetAccountList()
        {
            return codesOp.GetAccountList();
        }

        public override void AddAccount(AccountsValue account)
        {
            codesOp.AddAccount(account);
        }

        public override void AddAccounts(AccountsValue[] accounts)
        {
            codesOp.AddAccounts(accounts);
        }

        public override void EditAccount(AccountsValue account)
        {
            codesOp.EditAccount(account);
        }

        public override void EditAccounts(AccountsValue[] accounts)
        {
            codesOp.EditAccounts(accounts);
        }

        public override void RemoveAccount(AccountsValue account)
        {
            codesOp.RemoveAccount(account);
        }

        public override void RemoveAccounts(AccountsValue[] accounts)
        {
            codesOp.RemoveAccounts(accounts);
        }

        public override void RemoveAllAccounts()
        {
            codesOp.RemoveAllAccounts();
        }

        public override void ResetAllAccountCounters()
        {
            codesOp.ResetAllAccountCounters();
        }

        public override void ResetAccountCounter(AccountsValue account)
        {
            codesOp.ResetAccountCounter(account);
        }

        public override AccountsDeviceValue GetDeviceAccountSettings()
        {
            // Device settings and the administrator code pass straight to deviceOp.
            return deviceOp.GetDeviceAccountSettings();
        }

        public override void EditDeviceAccountSettings(AccountsDeviceValue value)
        {
            deviceOp.EditDeviceAccountSettings(value);
        }

        public override void ChangeAdministratorCode(string oldAdminCode, string newAdminCode)
        {
            deviceOp.ChangeAdministratorCode(oldAdminCode, newAdminCode);
        }

        /// <summary>
        /// The public methods below are not overrides. They expose deviceOp's model facts to code
        /// that holds this concrete class.
        /// </summary>
        public bool IsMfpModel()
        {
            return deviceOp.IsMfpModel();
        }

        public int GetFaxPortNum()
        {
            return deviceOp.GetFaxPortNum();
        }

        public bool GetJapanMetric()
        {
            return deviceOp.getJapan_Metric();
        }

        public int CountLimitBase()
        {
            return deviceOp.CountLimit_Base();
        }

        public int CountLimitMax()
        {
            return deviceOp.CountLimit_Max();
        }

        public List<string> GetMediaNameList()
        {
            return deviceOp.GetMediaNameList();
        }

        public List<string> GetMediaTypeList()
        {
            return deviceOp.GetMediaTypeList();
        }

        /// <summary>Blanks the counters and limits the device's settings leave without meaning.</summary>
        public AccountsValue Counteradjust(AccountsValue value, balancePatterns pattern, int faxPortNum, List<string> mediaSize, bool scanInstalled)
        {
            // Reads nothing from the device itself. The pattern, fax port count, media size list
            // and scan flag are taken as given and passed on with the account to
            // codesOp.counteradjust.
            return codesOp.counteradjust(value, pattern, faxPortNum, mediaSize, scanInstalled);
        }
    }
}
