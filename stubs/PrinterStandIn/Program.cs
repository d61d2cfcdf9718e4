/*
 * Stands in for a printer on the network, so that the account controller's jobs run over the real
 * protocols on this machine: it plays one model of Conf/AccountModelGroup.xml and listens on
 * 127.0.0.1 with HTTP (SOAP), SNMP (UDP) and TCP (wake-up command) on the ports given.
 *
 *   mono PrinterStandIn.exe --model "FV-C4050 MFP" --http 18080 --snmp 18161 --tcp 19100
 *       [--user Admin] [--password Admin] [--admin-code 1234] [--community public]
 *       [--accounts 3] [--asleep] [--name printer-standin] [--serial SN0001]
 *
 * It prints "ready" once it listens and stops on a line "quit" (or when it is ended).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace PrinterStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith("--"))
                    return Usage("unexpected " + args[i]);
                bool flag = i + 1 >= args.Length || args[i + 1].StartsWith("--");
                options[args[i].Substring(2)] = flag ? "true" : args[++i];
            }
            Func<string, string, string> option = (name, fallback) => options.ContainsKey(name) ? options[name] : fallback;
            if (!options.ContainsKey("model") || !options.ContainsKey("http") || !options.ContainsKey("snmp") || !options.ContainsKey("tcp"))
                return Usage("--model, --http, --snmp and --tcp are needed");

            string conf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conf");
            Model model = Model.Load(Path.Combine(conf, "AccountModelGroup.xml"), options["model"]);
            Device device = new Device(model, option("user", "Admin"), option("password", "Admin"), option("admin-code", "1234"),
                int.Parse(option("accounts", "3")), options.ContainsKey("asleep"));
            string oidFile = Path.Combine(conf, "AccountSnmpOids.xml");
            string wakeCommand = (string)XDocument.Load(oidFile).Root.Element("TCP_Command").Attribute("oid");

            SoapService soap = new SoapService(device, int.Parse(options["http"]));
            SnmpAgent snmp = new SnmpAgent(device, oidFile, int.Parse(options["snmp"]), option("community", "public"),
                option("name", "printer-standin"), option("serial", "SN" + options["snmp"]), new byte[] { 0x00, 0x00, 0x5E, 0x00, 0x53, 0x01 });
            TcpListener tcp = new TcpListener(IPAddress.Loopback, int.Parse(options["tcp"]));
            soap.Start();
            snmp.Start();
            tcp.Start();
            new Thread(() => Wake(tcp, device, wakeCommand)) { IsBackground = true }.Start();
            Console.WriteLine("ready");
            Console.Out.Flush();

            string line;
            while ((line = Console.ReadLine()) != "quit")
            {
                if (line == null)
                    Thread.Sleep(Timeout.Infinite);     // no input: run until ended
            }
            soap.Stop();
            snmp.Stop();
            tcp.Stop();
            return 0;
        }

        /// <summary>Wakes the device when a connection writes the wake-up command.</summary>
        private static void Wake(TcpListener tcp, Device device, string command)
        {
            while (true)
            {
                try
                {
                    using (TcpClient client = tcp.AcceptTcpClient())
                    {
                        client.ReceiveTimeout = 5000;
                        StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                        string text = reader.ReadToEnd();
                        if (text.Trim() == command)
                            lock (device.Lock)
                                device.Sleeping = false;
                    }
                }
                catch (IOException)
                {
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
            }
        }

        private static int Usage(string error)
        {
            Console.Error.WriteLine("PrinterStandIn: " + error);
            Console.Error.WriteLine("usage: PrinterStandIn --model NAME --http PORT --snmp PORT --tcp PORT [--user U] [--password P]");
            Console.Error.WriteLine("       [--admin-code C] [--community C] [--accounts N] [--asleep] [--name N] [--serial S]");
            return 2;
        }
    }
}
