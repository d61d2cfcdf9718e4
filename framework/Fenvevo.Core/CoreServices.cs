using log4net;

namespace Fenvevo.Core.Services.Logging
{
    /// <summary>
    /// The program's log (log4net logger "fenvevo.log").
    /// </summary>
    public static class LogService
    {
        public static ILog GetLogger()
        {
            return LogManager.GetLogger("fenvevo.log");
        }
    }
}

namespace Fenvevo.Core.Exceptions
{
    /// <summary>
    /// Named (under an alias) by the account controller's SNMP operators; they call nothing of it.
    /// </summary>
    public static class ExceptionHandler
    {
    }
}

namespace Fenvevo.Core.Config
{
    /// <summary>
    /// Holds the namespace the account controller imports; it reads no setting from it.
    /// </summary>
    public static class ConfigNamespace
    {
    }
}
