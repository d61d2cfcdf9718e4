/*
 * Hands out a single ModelHandler, created on first request under a lock so that concurrent first
 * calls still share one instance. That instance owns the one FAXModelGroupHandler that every
 * caller receives.
 */
namespace Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling
{
    /// <summary>
    /// The one entry to the FAX model file, made on first use.
    /// </summary>
    internal class ModelHandler
    {
        private static readonly object sync = new object();
        private static ModelHandler instance;
        private readonly FAXModelGroupHandler faxModelGroupHandler = new FAXModelGroupHandler();

        public static ModelHandler GetModelHandler()
        {
            lock (sync)
            {
                if (instance == null)
                    instance = new ModelHandler();
                return instance;
            }
        }

        public FAXModelGroupHandler GetFAXModelGroupHandler()
        {
            return faxModelGroupHandler;
        }
    }
}
