using System;

namespace Fenvevo.Account.Applications.AccountInfoExport.Exceptions
{
    /// <summary>
    /// An export that could not write its file; the message is shown to the user.
    /// </summary>
    public class ExportException : Exception
    {
        public ExportException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
