/*
 * Keeps at most one open TCP connection and writes UTF-8 text to it. Connect closes any earlier
 * connection, resolves the host, waits up to the timeout for an asynchronous connect and keeps the
 * client; Write reuses that timeout for the send. Both methods report failures as TcpErrorStatus
 * codes instead of throwing, and Disconnect closes the sending side before closing the client.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Fenvevo.Core.Adaptors.Interfaces;

namespace Fenvevo.Core.Adaptors.Tcp
{
    /// <summary>
    /// One TCP connection that text is written to in UTF-8; nothing is read back.
    /// </summary>
    internal sealed class TcpAdaptor : Adaptor, ITcpAdaptor
    {
        private TcpClient client;
        private int timeout;

        public int Connect(TcpParams tcpParams)
        {
            if (tcpParams == null)
                throw new ArgumentNullException("tcpParams");
            Disconnect();
            // A timeout of zero or less falls back to 30000 ms.
            timeout = tcpParams.Timeout > 0 ? tcpParams.Timeout : 30000;
            TcpClient c = null;
            try
            {
                IPAddress address = AdaptorFactory.ResolveHost(tcpParams.Host);
                c = new TcpClient(address.AddressFamily);
                IAsyncResult pending = c.BeginConnect(address, tcpParams.Port, null, null);
                // A connect that does not finish in time is closed and reported as WRITETIMEOUT,
                // the same code a slow write gets.
                if (!pending.AsyncWaitHandle.WaitOne(timeout))
                {
                    c.Close();
                    return TcpErrorStatus.WRITETIMEOUT;
                }
                // A refused or failed connect throws from EndConnect and ends as SOCKETERROR
                // below, closing the half-made client.
                c.EndConnect(pending);
                c.NoDelay = true;
                client = c;
                return TcpErrorStatus.SUCCESS;
            }
            catch (Exception e) when (e is SocketException || e is ArgumentException || e is ObjectDisposedException)
            {
                if (c != null)
                    c.Close();
                return TcpErrorStatus.SOCKETERROR;
            }
        }

        public TcpData Write(string message)
        {
            // Without a live connection nothing is sent and SOCKETERROR is returned.
            if (client == null || !client.Connected)
                return new TcpData(TcpErrorStatus.SOCKETERROR);
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(message ?? string.Empty);
                NetworkStream stream = client.GetStream();
                stream.WriteTimeout = timeout;
                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();
                return new TcpData(TcpErrorStatus.SUCCESS);
            }
            catch (IOException e)
            {
                SocketException se = e.InnerException as SocketException;
                // A write timeout shows up as an IOException wrapping a SocketException with
                // TimedOut or WouldBlock; any other inner error counts as a socket error.
                bool timedOut = se != null && (se.SocketErrorCode == SocketError.TimedOut || se.SocketErrorCode == SocketError.WouldBlock);
                return new TcpData(timedOut ? TcpErrorStatus.WRITETIMEOUT : TcpErrorStatus.SOCKETERROR);
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                return new TcpData(TcpErrorStatus.SOCKETERROR);
            }
        }

        public void Disconnect()
        {
            if (client == null)
                return;
            try
            {
                // The send side is shut down first so the peer sees the end of data; a
                // SocketException there is ignored, and the finally block still closes the client
                // and clears the field.
                if (client.Connected)
                    client.Client.Shutdown(SocketShutdown.Send);
            }
            catch (SocketException)
            {
            }
            finally
            {
                client.Close();
                client = null;
            }
        }
    }
}
