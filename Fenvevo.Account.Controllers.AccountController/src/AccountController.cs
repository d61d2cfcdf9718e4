using Fenvevo.Core.Adaptors;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;

namespace Fenvevo.Account.Controllers.AccountController
{
    /// <summary>
    /// Base of the account controllers. GetController picks the controller of a model: the SOAP
    /// one (KMWSDL) for WC3 models, the SNMP one for SF, WC1 and WC2 models.
    /// </summary>
    public abstract class AccountController : IAccountController
    {
        /// <summary>The device generations a model file names (read by AccountModelGroupHandler.LoadModelGen).</summary>
        public enum DeviceGenerations
        {
            Unknown,
            SF,
            WC1,
            WC2,
            WC3,

            GDI3 = 8
        }

        /// <summary>The device's communication settings; the SNMP operators read the login from them.</summary>
        public AdaptorParams adaptorParams;

        /// <summary>The model of the device, from the model file.</summary>
        protected AccountModel accountMdoel;

        protected AccountController(AdaptorParams adaptorParams, string modelName)
        {
            this.adaptorParams = adaptorParams;
            accountMdoel = GetDeviceModel(modelName);
        }

        /// <summary>
        /// The controller for a device of this model. A model missing from the model file, or of a
        /// generation without accounts, throws UnsupportedDeviceModelException.
        /// </summary>
        public static IAccountController GetController(AdaptorParams adaptorParams, string modelName, string deviceId)
        {
            AccountModel model = GetDeviceModel(modelName);
            switch (model.DeviceGeneration)
            {
                case AccountModel.DeviceGenerations.WC3:
                    return KMWSDL.KMWSDLAccountController.GetController(adaptorParams, modelName, deviceId);
                case AccountModel.DeviceGenerations.SF:
                case AccountModel.DeviceGenerations.WC1:
                case AccountModel.DeviceGenerations.WC2:
                    return SNMP.SNMPAccountController.GetController(adaptorParams, modelName, deviceId);
                default:
                    throw new UnsupportedDeviceModelException("exc_unsupported_model");
            }
        }

        /// <summary>The model of the model file; an unknown name gives a model of generation Unknown.</summary>
        public static AccountModel GetDeviceModel(string modelName)
        {
            return ModelHandler.GetModelHandler().GetAccountModelGroupHandler().GetAcconutModel(modelName ?? string.Empty);
        }

        public abstract bool UnlockSecurity();
        public abstract bool LockSecurity();
        public abstract AccountModel GetModelInfo();
        public abstract int GetAccountCount();
        public abstract AccountsValue GetAccount(string accountCode);
        public abstract AccountsListValue GetAccountList();
        public abstract void AddAccount(AccountsValue account);
        public abstract void AddAccounts(AccountsValue[] accounts);
        public abstract void EditAccount(AccountsValue account);
        public abstract void EditAccounts(AccountsValue[] accounts);
        public abstract void RemoveAccount(AccountsValue account);
        public abstract void RemoveAccounts(AccountsValue[] accounts);
        public abstract void RemoveAllAccounts();
        public abstract void ResetAllAccountCounters();
        public abstract void ResetAccountCounter(AccountsValue account);
        public abstract AccountsDeviceValue GetDeviceAccountSettings();
        public abstract void EditDeviceAccountSettings(AccountsDeviceValue value);
        public abstract void ChangeAdministratorCode(string oldAdminCode, string newAdminCode);
    }
}
