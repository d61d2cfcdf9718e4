using System;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.LoginController
{
    public interface ILoginController
    {
        /// <summary>True when the device takes the login, false when it refuses it.</summary>
        bool Login(LoginController.LoginLevel level, LoginController.LoginLevel wsdlLevel);
    }

    /// <summary>
    /// Logs in to a device with the login data of its adaptor parameters, through the account
    /// controller of its model: the SOAP login of a WC3 model, the SNMP security unlock of the
    /// others. The login is ended again at once; it only checks that the device takes it.
    /// </summary>
    public class LoginController : ILoginController
    {
        public enum LoginLevel
        {
            User
        }

        private readonly AdaptorParams adaptorParams;
        private readonly string modelName;
        private readonly string deviceId;

        private LoginController(AdaptorParams adaptorParams, string modelName, string deviceId)
        {
            this.adaptorParams = adaptorParams;
            this.modelName = modelName;
            this.deviceId = deviceId;
        }

        public static ILoginController GetLoginController(AdaptorParams adaptorParams, string modelName, string deviceId)
        {
            return new LoginController(adaptorParams, modelName, deviceId);
        }

        /// <summary>
        /// The account controller reports a device that does not answer as a refused login too, so
        /// that gives false as well; an unsupported model throws its AccountControllerException.
        /// </summary>
        public bool Login(LoginLevel level, LoginLevel wsdlLevel)
        {
            try
            {
                IAccountController controller = AccountController.GetController(adaptorParams, modelName, deviceId);
                controller.UnlockSecurity();
                controller.LockSecurity();
                return true;
            }
            catch (AccountAuthenticationException)
            {
                return false;
            }
        }
    }
}

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// A device controller's request that the device did not answer in time.
    /// </summary>
    public class DeviceControllerTimeoutException : Exception
    {
        public DeviceControllerTimeoutException(string message)
            : base(message)
        {
        }
    }
}
