using Fenvevo.Core.Adaptors.Tcp;

namespace Fenvevo.Core.Adaptors.Interfaces
{
    /// <summary>
    /// One TCP connection that text is written to. Results are TcpErrorStatus codes.
    /// </summary>
    public interface ITcpAdaptor
    {
        int Connect(TcpParams tcpParams);

        TcpData Write(string message);

        void Disconnect();
    }
}
