/*
 * Sends SNMP get, get-next and set requests over UDP and returns the outcome as an SnmpData. The
 * three public methods only choose the PDU type and wrap the OIDs and values in arrays, then all
 * share Send, which encodes the request, resolves the host and sends and waits on one socket per
 * call. A shared counter gives each request its own id for matching answers. Unreachable hosts,
 * socket failures and silence come back as Error or Timeout results with error status -1; a null
 * target, no OIDs or a null set value throw instead.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Fenvevo.Core.Adaptors.Interfaces;

namespace Fenvevo.Core.Adaptors.Snmp
{
    /// <summary>
    /// SNMP over UDP: each request uses its own socket, is sent 1 + Retry times and waits
    /// Timeout milliseconds for each.
    /// </summary>
    internal sealed class SnmpAdaptor : Adaptor, ISnmpAdaptor
    {
        /// <summary>
        /// Starts at a random value; Interlocked.Increment keeps ids distinct across threads.
        /// </summary>
        private static int lastRequestId = new Random().Next(1, 0x3FFFFFFF);

        public SnmpData SendGet(SnmpTarget target, params string[] oids)
        {
            return Send(target, SnmpWrapper.GetRequest, oids, null);
        }

        public SnmpData SendGetNext(SnmpTarget target, string oid)
        {
            return Send(target, SnmpWrapper.GetNextRequest, new[] { oid }, null);
        }

        public SnmpData SendSet(SnmpTarget target, string oid, SnmpValue value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            return Send(target, SnmpWrapper.SetRequest, new[] { oid }, new[] { value });
        }

        private static SnmpData Send(SnmpTarget target, byte pduType, string[] oids, SnmpValue[] values)
        {
            if (target == null)
                throw new ArgumentNullException("target");
            if (oids == null || oids.Length == 0)
                throw new ArgumentException("No OID given.", "oids");
            // The mask keeps the id non-negative even after the counter wraps past int.MaxValue.
            int requestId = Interlocked.Increment(ref lastRequestId) & 0x7FFFFFFF;
            byte[] request = SnmpWrapper.EncodeRequest(target.Version, target.Community, pduType, requestId, oids, values);
            bool leadingDot = oids[0].TrimStart().StartsWith(".");

            IPEndPoint remote;
            try
            {
                remote = new IPEndPoint(AdaptorFactory.ResolveHost(target.Host), target.Port);
            }
            catch (Exception e) when (e is SocketException || e is ArgumentException)
            {
                // An empty or unresolvable host gives Error without anything being sent.
                return new SnmpData(SnmpWrapper.OperationStatus.Error, -1, null, null);
            }

            byte[] buffer = new byte[65536];
            // Timeout below 1 becomes 1 ms and negative Retry counts as 0, so Retry 1 means two
            // sends, each waited on up to Timeout.
            int timeout = Math.Max(1, target.Timeout);
            int tries = Math.Max(0, target.Retry) + 1;
            try
            {
                using (Socket socket = new Socket(remote.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
                {
                    // Mono lets every socket share its address: the port given at the first send could be one another
                    // program's socket holds, and the answers would go to that socket.
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                    for (int t = 0; t < tries; t++)
                    {
                        socket.SendTo(request, remote);
                        Stopwatch watch = Stopwatch.StartNew();
                        while (true)
                        {
                            // The wait is measured from this try's send, so stray packets do not
                            // lengthen it; Poll takes microseconds, hence the factor 1000 capped
                            // at int.MaxValue.
                            long left = timeout - watch.ElapsedMilliseconds;
                            if (left <= 0 || !socket.Poll((int)Math.Min(left * 1000, int.MaxValue), SelectMode.SelectRead))
                                break;
                            EndPoint from = new IPEndPoint(remote.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any, 0);
                            int n;
                            try
                            {
                                n = socket.ReceiveFrom(buffer, ref from);
                            }
                            catch (SocketException e) when (e.SocketErrorCode == SocketError.ConnectionReset || e.SocketErrorCode == SocketError.MessageSize)
                            {
                                // These receive errors are skipped and the same try keeps waiting.
                                continue;
                            }
                            // Packets from any other address are ignored.
                            if (!((IPEndPoint)from).Address.Equals(remote.Address))
                                continue;
                            SnmpData data = SnmpWrapper.DecodeResponse(buffer, n, requestId, leadingDot);
                            // A null decode is not taken as the answer, so waiting goes on.
                            if (data != null)
                                return data;
                        }
                    }
                }
            }
            catch (SocketException)
            {
                return new SnmpData(SnmpWrapper.OperationStatus.Error, -1, null, null);
            }
            // Reached only when every try ran out its time.
            return new SnmpData(SnmpWrapper.OperationStatus.Timeout, -1, null, null);
        }
    }
}
