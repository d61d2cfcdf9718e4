using System;
using System.Net;
using System.Net.Sockets;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;

namespace Fenvevo.Core.Adaptors
{
    /// <summary>
    /// Hands out the protocol adaptors.
    /// </summary>
    public sealed class AdaptorFactory
    {
        private static readonly AdaptorFactory instance = new AdaptorFactory();
        private readonly SnmpAdaptor snmpAdaptor = new SnmpAdaptor();

        private AdaptorFactory()
        {
        }

        public static AdaptorFactory Instance
        {
            get { return instance; }
        }

        /// <summary>The SNMP adaptor; it keeps no state and may be shared.</summary>
        public ISnmpAdaptor GetSnmpAdaptor()
        {
            return snmpAdaptor;
        }

        /// <summary>A new TCP adaptor; each holds one connection.</summary>
        public ITcpAdaptor GetTcpAdaptor()
        {
            return new TcpAdaptor();
        }

        /// <summary>
        /// Turns a host name or address into an address, IPv4 first.
        /// </summary>
        internal static IPAddress ResolveHost(string host)
        {
            if (string.IsNullOrEmpty(host))
                throw new ArgumentException("No host given.", "host");
            host = host.Trim().TrimStart('[').TrimEnd(']');
            IPAddress address;
            if (IPAddress.TryParse(host, out address))
                return address;
            IPAddress[] addresses = Dns.GetHostAddresses(host);
            foreach (IPAddress a in addresses)
            {
                if (a.AddressFamily == AddressFamily.InterNetwork)
                    return a;
            }
            if (addresses.Length == 0)
                throw new SocketException((int)SocketError.HostNotFound);
            return addresses[0];
        }
    }

    /// <summary>
    /// Base of the protocol adaptors.
    /// </summary>
    public abstract class Adaptor
    {
    }

    /// <summary>
    /// Base of the places an adaptor talks to.
    /// </summary>
    public abstract class Target
    {
        /// <summary>Host name or address.</summary>
        public string Host { get; set; }

        public int Port { get; set; }
    }
}
