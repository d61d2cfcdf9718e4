// Namespaces that files of this part import although they use little or nothing of them.

namespace Fenvevo.Account.Controllers.AccountController.Results
{
    /// <summary>Imported under an alias by AccountOperator; nothing of it is used.</summary>
    public static class ResultStatus
    {
    }
}

namespace Fenvevo.Account.Controllers.AccountController.SmartProxy
{
    /// <summary>Holds the namespace DeviceSettingOp imports; nothing of it is used.</summary>
    public static class SmartProxyNamespace
    {
    }
}

namespace Fenvevo.Account.Controllers.AccountController.SNMP.Operators.Bypass
{
    /// <summary>The device's account administration mode (kmGroupSecurityMode).</summary>
    public enum AccountAdministrationMode
    {
        Off = 0,
        On = 1
    }
}
