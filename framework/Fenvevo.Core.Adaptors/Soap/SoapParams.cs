namespace Fenvevo.Core.Adaptors.Soap
{
    /// <summary>
    /// Where a device answers SOAP and how long to wait for it.
    /// </summary>
    public class SoapParams
    {
        public SoapParams()
        {
            SoapTimeout = 30000;
        }

        /// <summary>Scheme, host and port, e.g. "http://printer:9090"; service paths are added to it.</summary>
        public string Uri { get; set; }

        /// <summary>Timeout in milliseconds.</summary>
        public int SoapTimeout { get; set; }
    }
}
