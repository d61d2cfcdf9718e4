namespace Fenvevo.Core.Adaptors.Tcp
{
    /// <summary>
    /// Where a TCP command goes and how long to wait for the connection and the write.
    /// </summary>
    public class TcpParams
    {
        public TcpParams()
        {
            Port = 9100;
            Timeout = 30000;
        }

        public TcpParams(string host, int port) : this()
        {
            Host = host;
            Port = port;
        }

        public string Host { get; set; }

        public int Port { get; set; }

        /// <summary>Milliseconds.</summary>
        public int Timeout { get; set; }
    }

    /// <summary>
    /// The outcome of a TCP write.
    /// </summary>
    public class TcpData
    {
        internal TcpData(int errorStatus)
        {
            ErrorStatus = errorStatus;
        }

        /// <summary>A TcpErrorStatus code.</summary>
        public int ErrorStatus { get; private set; }
    }

    /// <summary>
    /// Result codes of the TCP adaptor.
    /// </summary>
    public static class TcpErrorStatus
    {
        public const int SUCCESS = 0;
        /// <summary>The connection or the write took longer than the timeout.</summary>
        public const int WRITETIMEOUT = 1;
        /// <summary>Any other network failure, or no connection.</summary>
        public const int SOCKETERROR = 2;
    }
}
