namespace Fenvevo.Core.Adaptors.Snmp
{
    /// <summary>
    /// SNMP version; the numbers are the ones sent on the wire.
    /// </summary>
    public enum SnmpVersion
    {
        V1 = 0,
        V2c = 1
    }

    /// <summary>
    /// One SNMP agent: where it is, its community and how long to wait for it.
    /// </summary>
    public class SnmpTarget : Target
    {
        public SnmpTarget(string host, int port, string community)
        {
            Host = host;
            Port = port;
            Community = community;
            Version = SnmpVersion.V1;
            Timeout = 5000;
            Retry = 1;
        }

        public string Community { get; set; }

        public SnmpVersion Version { get; set; }

        /// <summary>Milliseconds to wait for each try.</summary>
        public int Timeout { get; set; }

        /// <summary>Number of tries after the first one.</summary>
        public int Retry { get; set; }
    }

    /// <summary>
    /// The SNMP settings of a device, from which its targets are made.
    /// </summary>
    public class SnmpParams
    {
        public SnmpParams()
        {
            Port = 161;
            Community = "public";
            Version = SnmpVersion.V1;
            Timeout = 5000;
            Retry = 1;
        }

        public string Host { get; set; }

        public int Port { get; set; }

        /// <summary>The community used for get and set.</summary>
        public string Community { get; set; }

        public SnmpVersion Version { get; set; }

        /// <summary>Milliseconds to wait for each try.</summary>
        public int Timeout { get; set; }

        /// <summary>Number of tries after the first one.</summary>
        public int Retry { get; set; }

        /// <summary>A new target with these settings (callers may change its Timeout and Retry).</summary>
        public SnmpTarget CreateTarget()
        {
            SnmpTarget target = new SnmpTarget(Host, Port, Community);
            target.Version = Version;
            target.Timeout = Timeout;
            target.Retry = Retry;
            return target;
        }
    }
}
