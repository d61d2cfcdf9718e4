using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Services.Logging;

namespace Fenvevo.Account.Controllers.AccountController
{
    /// <summary>
    /// Texts of the registered resources.
    /// </summary>
    public static class ControllerHelper
    {
        /// <summary>The text of a key; the key itself when no resource holds it.</summary>
        public static string GetLocalized(string key)
        {
            try
            {
                return ResourceService.GetString(key);
            }
            catch (ResourceNotFoundException)
            {
                return key;
            }
        }
    }

    /// <summary>
    /// The controller's log lines, in the program's log.
    /// </summary>
    internal static class Log
    {
        private static readonly ILog logger = LogService.GetLogger();

        public static void Debug(string message)
        {
            logger.Debug(message);
        }

        public static void DebugFormat(string format, params object[] args)
        {
            logger.DebugFormat(format, args);
        }

        public static void Error(string message)
        {
            logger.Error(message);
        }
    }
}
