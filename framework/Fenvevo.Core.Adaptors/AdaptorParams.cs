using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Adaptors.Tcp;

namespace Fenvevo.Core.Adaptors
{
    /// <summary>
    /// The communication settings of one device: SOAP, login, SNMP and TCP.
    /// </summary>
    public class AdaptorParams
    {
        public AdaptorParams()
        {
            AdaptorSoapParams = new SoapParams();
            AdaptorLoginParams = new LoginParams();
            AdaptorSnmpParams = new SnmpParams();
            AdaptorTcpParams = new TcpParams();
        }

        /// <summary>Where and how long to talk SOAP.</summary>
        public SoapParams AdaptorSoapParams { get; set; }

        /// <summary>The login data for accounting jobs.</summary>
        public LoginParams AdaptorLoginParams { get; set; }

        /// <summary>The SNMP agent of the device.</summary>
        public SnmpParams AdaptorSnmpParams { get; set; }

        /// <summary>The TCP port that takes the wake-up command.</summary>
        public TcpParams AdaptorTcpParams { get; set; }
    }

    /// <summary>
    /// Login data for the device's accounting functions.
    /// </summary>
    public class LoginParams
    {
        /// <summary>True to log in against the device's own user list.</summary>
        public bool IsLocalAuthentication { get; set; }

        public string UserAccessLoginForAccounting { get; set; }

        public string UserAccessPasswordForAccounting { get; set; }

        /// <summary>The device's account administration code.</summary>
        public string AccountAdministrationCode { get; set; }
    }
}
