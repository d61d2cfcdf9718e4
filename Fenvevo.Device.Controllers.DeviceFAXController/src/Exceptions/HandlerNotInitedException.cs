using System;

namespace Fenvevo.Device.Controllers.DeviceFAXController.Exceptions
{
    /// <summary>
    /// A model handler was used before its file was loaded; the message is a resource key.
    /// </summary>
    public class HandlerNotInitedException : Exception
    {
        public HandlerNotInitedException(string message) : base(message)
        {
        }
    }
}
