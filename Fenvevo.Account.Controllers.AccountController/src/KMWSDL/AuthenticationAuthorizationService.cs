// The authentication SOAP service of the device: login and logout of the accounting user. Its
// results use the RESULT_CODE_TYPE of the account_management proxy.
namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.Authentication
{
    using System.Xml.Serialization;
    using Fenvevo.Core.Adaptors.Soap;

    public class AuthenticationAuthorizationService : SoapClientService
    {
        /// <summary>
        /// Also the XmlType namespace of the response types below, so their elements are matched in
        /// this namespace. Both uses must stay equal.
        /// </summary>
        public const string @namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication";

        /// <summary>
        /// Prefix of the operation element and of every parameter element.
        /// </summary>
        private const string prefix = "ns1";

        /// <summary>The address is the device's; callers replace "http://127.0.0.1:9090" with it.</summary>
        public AuthenticationAuthorizationService()
            : base("http://127.0.0.1:9090/ws/km-wsdl/security/authentication")
        {
        }

        /// <summary>
        /// Sends the operation with no parameters. The answer gives a result and the authentication
        /// the device uses.
        /// </summary>
        public get_authentication_statusResponse get_authentication_status(get_authentication_statusRequest get_authentication_statusRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "get_authentication_status", @namespace, null);
            return (get_authentication_statusResponse)Invoke(request, typeof(get_authentication_statusResponse));
        }

        /// <summary>
        /// Parameters go in the order authentication_method, userid, password. The usertoken in a
        /// successful answer is what logout_system later takes.
        /// </summary>
        public login_systemResponse login_system(login_systemRequest login_systemRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "login_system", @namespace, null);
            request.addParam(prefix, @namespace, "authentication_method", login_systemRequest.authentication_method);
            request.addParam(prefix, @namespace, "userid", login_systemRequest.userid);
            request.addParam(prefix, @namespace, "password", login_systemRequest.password);
            return (login_systemResponse)Invoke(request, typeof(login_systemResponse));
        }

        public logout_systemResponse logout_system(logout_systemRequest logout_systemRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "logout_system", @namespace, null);
            request.addParam(prefix, @namespace, "usertoken", logout_systemRequest.usertoken);
            return (logout_systemResponse)Invoke(request, typeof(logout_systemResponse));
        }
    }

    /// <summary>
    /// AUTHENTICATION_STATUS_TYPE below inserts OFF in second place, so the two enums agree in
    /// names but not in numbers. NETWORK_AUTHENTICATION is 1 here and 2 there, so casting 1 across
    /// would give OFF.
    /// </summary>
    public enum AUTHENTICATION_TYPE
    {
        LOCAL_AUTHENTICATION,
        NETWORK_AUTHENTICATION
    }

    public enum AUTHENTICATION_STATUS_TYPE
    {
        LOCAL_AUTHENTICATION,
        OFF,
        NETWORK_AUTHENTICATION
    }

    /// <summary>The token a login hands out; later calls carry it.</summary>
    [XmlType(Namespace = AuthenticationAuthorizationService.@namespace)]
    public class USERTOKEN_ENTRY
    {
        public string token { get; set; }
    }

    public class get_authentication_statusRequest
    {
    }

    [XmlType(AnonymousType = true, Namespace = AuthenticationAuthorizationService.@namespace)]
    public class get_authentication_statusResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public AUTHENTICATION_STATUS_TYPE authentication_method { get; set; }
    }

    public class login_systemRequest
    {
        public AUTHENTICATION_TYPE authentication_method { get; set; }
        public string userid { get; set; }
        /// <summary>The password as KMWSDL.PasswordEncrypt encodes it.</summary>
        public string password { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AuthenticationAuthorizationService.@namespace)]
    public class login_systemResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public USERTOKEN_ENTRY usertoken { get; set; }
    }

    public class logout_systemRequest
    {
        /// <summary>
        /// The whole token entry that login_system returned, not only its string.
        /// </summary>
        public USERTOKEN_ENTRY usertoken { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AuthenticationAuthorizationService.@namespace)]
    public class logout_systemResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }
}
