/*
 * Stands in for a printer's SNMP agent (v1 and v2c get, get-next and set over UDP): the objects
 * named in Conf/AccountSnmpOids.xml, answered from and applied to the Device in the form of the
 * model's generation (WC3 counter table and arrays, WC2 counter-set arrays, SF counter sets), and
 * the standard objects that identify a device. Get-next walks the standard objects only. A small
 * BER codec of its own reads requests and writes answers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace PrinterStandIn
{
    public class SnmpAgent
    {
        private const int NoSuchName = 2, BadValue = 3, ReadOnly = 4;
        private const string LockValue = "FFFFFFFFFFFFFFF";
        /// <summary>The private arc of the stand-in's objects (RFC 5612's documentation number).</summary>
        private const string PrivateArc = "1.3.6.1.4.1.32473.1";

        /// <summary>
        /// The number of standard media types (PLAIN to HIGH_QUALITY) of each media type list (the model's mediatype,
        /// 1-8), whose names the device answers before its eight custom ones: part 008 puts its own names in their place.
        /// </summary>
        private static readonly int[] StandardMediaTypes = { 0, 16, 15, 15, 14, 17, 16, 12, 11 };

        private readonly Device device;
        private readonly UdpClient udp;
        private readonly string community;
        private readonly List<KeyValuePair<string, uint[]>> keys = new List<KeyValuePair<string, uint[]>>();
        private readonly SortedDictionary<string, Func<object>> identity;
        private readonly DateTime started = DateTime.UtcNow;

        /// <summary>A value of an SNMP type other than INTEGER and OCTET STRING.</summary>
        private class Typed
        {
            public byte Tag;
            public byte[] Content;
        }

        public SnmpAgent(Device device, string oidFile, int port, string community, string sysName, string serial, byte[] mac)
        {
            this.device = device;
            this.community = community;
            foreach (XElement e in XDocument.Load(oidFile).Root.Elements())
            {
                string oid = (string)e.Attribute("oid");
                if (e.Name.LocalName != "TCP_Command")
                    keys.Add(new KeyValuePair<string, uint[]>(e.Name.LocalName, Arcs(oid)));
            }
            identity = new SortedDictionary<string, Func<object>>(Comparer<string>.Create((a, b) => Compare(Arcs(a), Arcs(b))))
            {
                { "1.3.6.1.2.1.1.1.0", () => "Printer stand-in, model " + device.Model.Name },                             // sysDescr
                { "1.3.6.1.2.1.1.2.0", () => new Typed { Tag = 0x06, Content = EncodeOid(Arcs(PrivateArc)) } },         // sysObjectID
                { "1.3.6.1.2.1.1.3.0", () => new Typed { Tag = 0x43, Content = EncodeInteger((long)(DateTime.UtcNow - started).TotalMilliseconds / 10) } }, // sysUpTime
                { "1.3.6.1.2.1.1.5.0", () => sysName },                                                                   // sysName
                { "1.3.6.1.2.1.2.2.1.6.1", () => mac },                                                                   // ifPhysAddress.1
                { "1.3.6.1.2.1.25.3.2.1.3.1", () => device.Model.Name },                                                  // hrDeviceDescr.1
                { "1.3.6.1.2.1.25.3.2.1.5.1", () => 2 },                                                                  // hrDeviceStatus.1: running
                { "1.3.6.1.2.1.25.3.5.1.1.1", () => 3 },                                                                  // hrPrinterStatus.1: idle
                { "1.3.6.1.2.1.43.5.1.1.16.1", () => device.Model.Name },                                                 // prtGeneralPrinterName.1
                { "1.3.6.1.2.1.43.5.1.1.17.1", () => serial }                                                             // prtGeneralSerialNumber.1
            };
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        }

        /// <summary>Answers on a thread of its own, so that a busy thread pool delays no answer.</summary>
        public void Start()
        {
            new Thread(Receive) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            stopped = true;
            udp.Close();
        }

        private volatile bool stopped;

        private void Receive()
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    byte[] request = udp.Receive(ref from);
                    byte[] answer;
                    lock (device.Lock)
                        answer = Answer(request);
                    if (answer != null)
                        udp.Send(answer, answer.Length, from);
                }
                catch (Exception) when (stopped)
                {
                    return;
                }
                catch (Exception e)
                {
                    // Also an ICMP error of an earlier answer, reported on this receive.
                    Console.Error.WriteLine("SNMP: " + e.Message);
                }
            }
        }

        /// <summary>The response to a request; null for a malformed one, a wrong community or a response (its own, when
        /// a client socket was given its port number: answered, it would come back for ever).</summary>
        private byte[] Answer(byte[] message)
        {
            int pos = 0, end = message.Length;
            byte tag;
            Read(message, ref pos, end, out tag);
            long version = ReadInteger(message, ref pos, end);
            int len = Read(message, ref pos, end, out tag);
            string requestCommunity = Encoding.UTF8.GetString(message, pos, len);
            pos += len;
            if (requestCommunity != community)
                return null;
            byte pdu;
            len = Read(message, ref pos, end, out pdu);
            if (pdu == 0xA2)
                return null;
            end = pos + len;
            long requestId = ReadInteger(message, ref pos, end);
            ReadInteger(message, ref pos, end);
            ReadInteger(message, ref pos, end);
            len = Read(message, ref pos, end, out tag);
            end = pos + len;
            bool v1 = version == 0;
            int errorStatus = 0, errorIndex = 0;
            MemoryStream bindings = new MemoryStream();
            for (int n = 1; pos < end; n++)
            {
                len = Read(message, ref pos, end, out tag);
                int bindingEnd = pos + len;
                len = Read(message, ref pos, bindingEnd, out tag);
                uint[] oid = DecodeOid(message, pos, len);
                pos += len;
                len = Read(message, ref pos, bindingEnd, out tag);
                object value = tag == 0x02 ? (object)DecodeInteger(message, pos, len) : Slice(message, pos, len);
                pos = bindingEnd;
                object result = null;
                int error = 0;
                if (pdu == 0xA1)
                {
                    string next = identity.Keys.FirstOrDefault(k => Compare(Arcs(k), oid) > 0);
                    if (next != null)
                    {
                        oid = Arcs(next);
                        result = identity[next]();
                    }
                    else if (v1)
                        error = NoSuchName;
                    else
                        result = new Typed { Tag = 0x82, Content = new byte[0] };       // endOfMibView
                }
                else if (pdu == 0xA3)
                {
                    error = Set(oid, value);
                    if (error != 0 && !v1)
                        error = error == NoSuchName ? 17 : error == ReadOnly ? 6 : 10;    // notWritable, noAccess, wrongValue
                    result = value;
                }
                else
                {
                    result = Get(oid);
                    if (result == null && v1)
                        error = NoSuchName;
                    else if (result == null)
                        result = new Typed { Tag = 0x80, Content = new byte[0] };       // noSuchObject
                }
                if (error != 0 && errorStatus == 0)
                {
                    errorStatus = error;
                    errorIndex = n;
                }
                byte[] binding = Tlv(0x30, Tlv(0x06, EncodeOid(oid)), EncodeValue(result));
                bindings.Write(binding, 0, binding.Length);
            }
            return Tlv(0x30, Tlv(0x02, EncodeInteger(version)), Tlv(0x04, Encoding.UTF8.GetBytes(community)),
                Tlv(0xA2, Tlv(0x02, EncodeInteger(requestId)), Tlv(0x02, EncodeInteger(errorStatus)),
                    Tlv(0x02, EncodeInteger(errorIndex)), Tlv(0x30, bindings.ToArray())));
        }

        /// <summary>The name of the object under the OID and the arcs that follow it, or null.</summary>
        private string Find(uint[] oid, out uint[] index)
        {
            foreach (KeyValuePair<string, uint[]> k in keys)
            {
                if (k.Value.Length <= oid.Length && k.Value.SequenceEqual(oid.Take(k.Value.Length)))
                {
                    index = oid.Skip(k.Value.Length).ToArray();
                    return k.Key;
                }
            }
            index = null;
            return null;
        }

        private object Get(uint[] oid)
        {
            Func<object> standard;
            if (identity.TryGetValue(string.Join(".", oid), out standard))
                return standard();
            uint[] index;
            string key = Find(oid, out index);
            if (key == null)
                return null;
            Model m = device.Model;
            if (index.Length == 0)
            {
                switch (key)
                {
                    case "kmGroupSecurityMode": return device.SecurityMode;
                    case "kmGroupSecurityLock_index": return device.Unlocked ? "F" : "L";
                    case "kmGroupEntryNumer_index": return device.Count;
                    case "kmGroupAccountBalanceBase_index": return 1;
                    case "kmGroupAccountblanceMax_index": return m.Is("WC3") ? 9999999 : 999999;
                    case "kmGroupAccountMode_index": return device.AccountMode;
                    case "kmGroupAccountModeMain_index": return m.Mfp ? (object)device.AccountModeMain : null;
                    case "kmGroupAccountbalancePattern_index": return m.Mfp ? (object)device.Pattern : null;
                    case "kmGroupAccountErrorReport_index": return device.ErrorReport;
                    case "kmGroupAccountErrorCancel_index": return device.ErrorCancel;
                    case "kmGroupAccountPrintPermission_index": return device.PrintPermission;
                    case "kmGroupAccountStorageStatus_index": return device.Sleeping ? 2 : 1;
                    case "kcscnLifeCount": return m.Mfp ? (object)device.Accounts.Sum(a => device.Counter(a, Device.ScanCopy) + device.Counter(a, Device.ScanOther)) : null;
                    case "kcprtInputMediaTypeMatrix_index": return m.Mfp ? new byte[] { 1, 2, 8 } : null;
                    case "kmMFPScannerLocalization": return m.Mfp ? 1 : 0;
                    case "kmMFPFAXLocalization_index": return m.FaxPorts > 0 ? 1 : 0;
                    case "kmFaxDeviceExist_index": return m.FaxPorts > 0 ? 2 : 1;
                    case "kmFaxDevicePortNum_index": return m.FaxPorts;
                    case "prtConsoleOnTime": return device.Sleeping ? 0 : 1000;
                    case "hrPrinterStatus": return 3;
                    default: return null;
                }
            }
            int i = (int)index[0];
            if (index.Length == 2)
                return CounterSetItem(key, index[0], (int)index[1], null);
            if (index.Length != 1)
                return null;
            switch (key)
            {
                case "kmGroupMediaSizeIndex": return m.MediaSize > 0 && i >= 1 && i <= 5 ? (object)device.MediaSizeIndex[i - 1] : null;
                case "kmGroupMediaTypeIndex": return m.MediaType > 0 && i >= 1 && i <= 5 ? (object)device.MediaTypeIndex[i - 1] : null;
                case "kcprtMediaName":
                    int standardMedia = m.MediaType > 0 && m.MediaType < StandardMediaTypes.Length ? StandardMediaTypes[m.MediaType] : 0;
                    return m.MediaType > 0 && i >= 1 && i <= standardMedia + 8 ? (i <= standardMedia ? "Media " + i : "Custom " + (i - standardMedia)) : null;
            }
            Account a = device.At(i);
            if (a == null)
                return null;
            switch (key)
            {
                case "kmGroupAccountNumber": return a.Code;
                case "kmGroupCaption": return a.Name;
                case "kmGroupSubCaption": return a.SubName;
                case "kmGroupFaxPortRestriction": return a.FaxPort;
                case "kmGroupFAXSendTime": return m.FaxPorts > 0 ? (object)a.FaxSendTime : null;
                case "kmCounterItemRefArray": return m.Is("WC3") ? Array(device.CounterIds.Select(id => (int)id)) : null;
                case "kmCounterItemArray": return m.Is("WC3") ? Array(device.CounterIds.Select(id => device.Counter(a, id)))
                    : m.Is("WC2") ? Array(Wc2Counters.Select(id => device.Counter(a, id))) : null;
                case "kmAccountbalanceItemArray": return ArrayOfLimits(a, l => l.Count);
                case "kmGroupAccountbalanceLimitArray": return m.Is("WC2") ? ArrayOfLimits(a, l => l.Mode == Limit.CounterLimit ? 1 : 0) : ArrayOfLimits(a, l => l.Mode);
                case "kmAccountRestrictionArray":
                    if (!m.Is("WC2"))
                        return null;
                    int[] restriction = Enumerable.Range(0, Wc2Counters.Length).Select(r => Wc2Limit(r) == 0 ? 0 : a.LimitOf(Wc2Limit(r)).Mode == Limit.Reject ? 1 : 0).ToArray();
                    if (restriction[2] == 0 && a.FaxPort != 0)
                        restriction[2] = a.FaxPort;
                    return Array(restriction);
                default:
                    return Reference(key, a);
            }
        }

        /// <summary>Sets an object; 0 or an SNMP v1 error status.</summary>
        private int Set(uint[] oid, object value)
        {
            uint[] index;
            string key = Find(oid, out index);
            if (key == null)
                return NoSuchName;
            byte[] octets = value as byte[];
            string text = octets == null ? null : Encoding.UTF8.GetString(octets);
            int number = value is long ? (int)(long)value : -1;
            switch (key)
            {
                case "kmGroupSecurityLock_index":
                    if (text == LockValue)
                        device.Unlocked = false;
                    else if (device.IsValidUnlock(octets))
                        device.Unlocked = true;
                    else
                        return BadValue;
                    return 0;
                case "kmGroupAccountStorageStatus_index":
                    if (number == 2)
                        device.Sleeping = false;
                    return 0;
            }
            if (!device.Unlocked)
                return ReadOnly;
            Model m = device.Model;
            Func<int, int, bool> inRange = (low, high) => number >= low && number <= high;
            switch (key)
            {
                case "kmGroupSecurityMode": return Store(inRange(0, 1), () => device.SecurityMode = number);
                case "kmGroupEntryCreate_index": return Store(!string.IsNullOrEmpty(text) && device.Add(device.NewAccount(text, text, text)), null);
                case "kmGroupEntryPurge_index": return Store(device.Remove(text), null);
                case "kmGroupResetAll_index": return Store(device.IsValidUnlock(octets), () => device.Accounts.ForEach(Device.Clear));
                case "kmGroupChangeAdminCode_index": return Store(!string.IsNullOrEmpty(text), () => device.AdminCode = text);
                case "kmGroupAccountMode_index": return Store(inRange(0, 1), () => device.AccountMode = number);
                case "kmGroupAccountModeMain_index": return Store(m.Mfp && inRange(0, 1), () => device.AccountModeMain = number);
                case "kmGroupAccountbalancePattern_index": return Store(m.Mfp && inRange(1, 2), () => device.Pattern = number);
                case "kmGroupAccountErrorReport_index": return Store(inRange(0, 3), () => device.ErrorReport = number);
                case "kmGroupAccountErrorCancel_index": return Store(inRange(0, 5), () => device.ErrorCancel = number);
                case "kmGroupAccountPrintPermission_index": return Store(inRange(0, 1), () => device.PrintPermission = number);
            }
            if (index.Length == 2)
                return CounterSetItem(key, index[0], (int)index[1], value) == null ? BadValue : 0;
            int i = index.Length == 1 ? (int)index[0] : 0;
            switch (key)
            {
                case "kmGroupMediaSizeIndex": return Store(m.MediaSize > 0 && i >= 1 && i <= 5 && number >= 0, () => device.MediaSizeIndex[i - 1] = number);
                case "kmGroupMediaTypeIndex": return Store(m.MediaType > 0 && i >= 1 && i <= 5 && number >= 0, () => device.MediaTypeIndex[i - 1] = number);
            }
            Account a = device.At(i);
            if (a == null)
                return NoSuchName;
            switch (key)
            {
                case "kmGroupCaption": return Store(text != null, () => a.Name = text);
                case "kmGroupSubCaption": return Store(text != null, () => a.SubName = text);
                case "kmGroupAccountReset": return Store(device.IsValidUnlock(octets), () => Device.Clear(a));
                case "kmGroupFaxPortRestriction": return Store(number == 0 || inRange(2, 3), () => a.FaxPort = number);
                case "kmAccountbalanceItemArray":
                    return SetArray(octets, (id, v) => a.LimitOf(id).Count = v);
                case "kmGroupAccountbalanceLimitArray":
                    if (m.Is("WC2"))
                        return SetArray(octets, (id, v) => { Limit l = a.LimitOf(id); if (v == 1) l.Mode = Limit.CounterLimit; else if (l.Mode == Limit.CounterLimit) l.Mode = Limit.Off; });
                    return SetArray(octets, (id, v) => a.LimitOf(id).Mode = Math.Min(2, Math.Max(0, v)));
                case "kmAccountRestrictionArray":
                    if (!m.Is("WC2"))
                        return NoSuchName;
                    int[] values = Items(octets);
                    if (values.Length > 2 && values[2] != -1 && values[2] != 1)
                        a.FaxPort = values[2];
                    return SetArray(octets, (id, v) => a.LimitOf(id).Mode = v == 1 ? Limit.Reject : Limit.Off);
                default:
                    return NoSuchName;
            }
        }

        private static int Store(bool valid, Action store)
        {
            if (!valid)
                return BadValue;
            if (store != null)
                store();
            return 0;
        }

        // WC2: each account's arrays hold one item per counter set; the references are the positions.
        private static readonly uint[] Wc2Counters =
        {
            Device.PrinterTotal, Device.CopyTotal, Device.FaxSend, Device.ScanCopy, Device.ScanOther, Device.Duplex, Device.Simplex,
            Device.FaxReceive, Device.Media1, Device.Media1 + 1, Device.Media1 + 2, Device.Media1 + 3, Device.Media1 + 4, Device.MediaOther
        };
        private static readonly string[] Wc2References =
        {
            "kmGroupPrinterCSetRef", "kmGroupCopierCSetRef", "kmGroupFAXCSetRef", "kmGroupCopyScannerCSetRef", "kmGroupOtherScannerCSetRef",
            "kmGroupDuplexPrintCSetRef", "kmGroupSimplexPrintCSetRef", "kmGroupFAXReceiveCSetRef", "kmGroupMediaKindCSetRef"
        };
        // SF: each account has its own counter sets, numbered serial * 10 + kind.
        private static readonly string[] SfReferences =
        {
            null, "kmGroupPrinterCSetRef", "kmGroupCopierCSetRef", "kmGroupFAXCSetRef", "kmGroupScannerCSetRef", "kmGroupFAXReceiveCSetRef", "kmGroupMediaKindCSetRef"
        };

        /// <summary>The limit a WC2 counter set carries (0 = none).</summary>
        private uint Wc2Limit(int reference)
        {
            switch (reference)
            {
                case 0: return device.Pattern == 1 && device.Model.Mfp ? Device.TotalPrint : Device.PrinterTotal;
                case 1: return Device.CopyTotal;
                case 2: return Device.FaxSend;
                case 4: return Device.ScanOther;
                default: return 0;
            }
        }

        private object Reference(string key, Account a)
        {
            Model m = device.Model;
            if (!m.Mfp && key != "kmGroupPrinterCSetRef")
                return null;
            if (m.Is("WC2") || m.Is("WC1"))
            {
                int r = System.Array.IndexOf(Wc2References, key);
                return r < 0 ? null : (object)r;
            }
            int kind = System.Array.IndexOf(SfReferences, key);
            return m.Is("SF") && kind > 0 ? (object)(a.Serial * 10 + kind) : null;
        }

        /// <summary>
        /// An SF counter-set item (kmCounterItem, kmAccountbalanceItem, kmAccountRestriction) of
        /// reference.item: its value when <paramref name="value"/> is null, else set to it; null = no such item.
        /// </summary>
        private object CounterSetItem(string key, uint reference, int item, object value)
        {
            Model m = device.Model;
            Account a = m.Is("SF") ? device.BySerial((int)reference / 10) : null;
            int kind = (int)reference % 10;
            if (a == null || kind < 1 || kind > 6 || (!m.Mfp && kind != 1))
                return null;
            bool total = device.Pattern == 1 && m.Mfp;
            if (key == "kmCounterItem" && value == null)
            {
                uint[][] counters =
                {
                    null,
                    m.Color ? new[] { Device.PrinterTotal, Device.PrinterFullColor } : new[] { Device.PrinterTotal },
                    m.Color ? new[] { Device.CopyTotal, Device.CopyMonoColor, Device.CopyFullColor } : new[] { Device.CopyTotal },
                    new[] { Device.FaxSend }, new[] { Device.ScanCopy }, new[] { Device.FaxReceive },
                    m.MediaSize > 0 ? Enumerable.Range(0, 6).Select(n => Device.Media1 + (uint)n).ToArray() : new uint[0]
                };
                if (item < 1 || item > counters[kind].Length)
                    return null;
                if (kind == 4)
                    return new[] { Device.ScanCopy, Device.ScanFax, Device.ScanOther }.Sum(id => Math.Max(0, device.Counter(a, id)));
                return Math.Max(0, device.Counter(a, counters[kind][item - 1]));
            }
            uint[][] limits =
            {
                null,
                m.Color ? new[] { Device.PrinterTotal, Device.PrinterFullColor } : new[] { Device.PrinterTotal },
                total ? (m.Color ? new[] { Device.TotalPrint, Device.TotalMonoColor, Device.TotalFullColor } : new[] { Device.TotalPrint })
                    : (m.Color ? new[] { Device.CopyTotal, Device.CopyMonoColor, Device.CopyFullColor } : new[] { Device.CopyTotal }),
                new[] { Device.FaxSend }, new[] { Device.ScanOther }, new uint[0], new uint[0]
            };
            if (item < 1 || item > limits[kind].Length || key == "kmCounterItem")
                return null;
            Limit l = a.LimitOf(limits[kind][item - 1]);
            int number = value is long ? (int)(long)value : 0;
            if (key == "kmAccountRestriction")
            {
                if (value != null)
                    l.Mode = number == 1 ? Limit.Reject : l.Count > 0 ? Limit.CounterLimit : Limit.Off;
                return l.Mode == Limit.Reject ? 1 : 0;
            }
            if (key != "kmAccountbalanceItem")
                return null;
            if (value != null)
            {
                l.Count = number > 0 ? number : -1;
                if (l.Mode != Limit.Reject)
                    l.Mode = number > 0 ? Limit.CounterLimit : Limit.Off;
            }
            // In the total mode of an MFP the printer's first item says so.
            return kind == 1 && item == 1 && total ? -2 : Math.Max(0, l.Count);
        }

        /// <summary>A WC3 (by counter ID) or WC2 (by counter set) array of an account's limits; -1 where none.</summary>
        private byte[] ArrayOfLimits(Account a, Func<Limit, int> item)
        {
            if (device.Model.Is("WC3"))
                return Array(device.CounterIds.Select(id => device.HasLimit(id) ? item(a.LimitOf(id)) : -1));
            if (device.Model.Is("WC2"))
                return Array(Enumerable.Range(0, Wc2Counters.Length).Select(r => Wc2Limit(r) == 0 ? -1 : item(a.LimitOf(Wc2Limit(r)))));
            return null;
        }

        /// <summary>Applies the items of an array that are not -1 to the limits they stand for.</summary>
        private int SetArray(byte[] octets, Action<uint, int> apply)
        {
            int[] values = Items(octets);
            bool wc3 = device.Model.Is("WC3");
            if (!wc3 && !device.Model.Is("WC2"))
                return NoSuchName;
            for (int i = 0; i < values.Length; i++)
            {
                uint id = wc3 ? (i < device.CounterIds.Count ? device.CounterIds[i] : 0) : (i < Wc2Counters.Length ? Wc2Limit(i) : 0);
                if (values[i] != -1 && id != 0 && device.HasLimit(id))
                    apply(id, values[i]);
            }
            return 0;
        }

        private static byte[] Array(IEnumerable<int> items)
        {
            return items.SelectMany(v => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }).ToArray();
        }

        private static int[] Items(byte[] octets)
        {
            octets = octets ?? new byte[0];
            return Enumerable.Range(0, octets.Length / 4).Select(i => (octets[4 * i] << 24) | (octets[4 * i + 1] << 16) | (octets[4 * i + 2] << 8) | octets[4 * i + 3]).ToArray();
        }

        // ---- BER ----

        private static int Read(byte[] b, ref int pos, int end, out byte tag)
        {
            if (pos + 2 > end)
                throw new FormatException("Message too short.");
            tag = b[pos++];
            int len = b[pos++];
            if ((len & 0x80) != 0)
            {
                int n = len & 0x7F;
                len = 0;
                for (int i = 0; i < n; i++)
                    len = (len << 8) | b[pos++];
            }
            if (pos + len > end)
                throw new FormatException("Length beyond the message.");
            return len;
        }

        private static long ReadInteger(byte[] b, ref int pos, int end)
        {
            byte tag;
            int len = Read(b, ref pos, end, out tag);
            long value = DecodeInteger(b, pos, len);
            pos += len;
            return value;
        }

        private static long DecodeInteger(byte[] b, int pos, int len)
        {
            long value = len > 0 && (b[pos] & 0x80) != 0 ? -1 : 0;
            for (int i = 0; i < len; i++)
                value = (value << 8) | b[pos + i];
            return value;
        }

        private static byte[] EncodeInteger(long value)
        {
            List<byte> bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)value);
                value >>= 8;
            }
            while (!((value == 0 && (bytes[0] & 0x80) == 0) || (value == -1 && (bytes[0] & 0x80) != 0)));
            return bytes.ToArray();
        }

        private static byte[] EncodeValue(object value)
        {
            if (value is int || value is long)
                return Tlv(0x02, EncodeInteger(Convert.ToInt64(value)));
            if (value is string)
                return Tlv(0x04, Encoding.UTF8.GetBytes((string)value));
            if (value is byte[])
                return Tlv(0x04, (byte[])value);
            Typed typed = value as Typed;
            return typed != null ? Tlv(typed.Tag, typed.Content) : Tlv(0x05);
        }

        private static byte[] Tlv(byte tag, params byte[][] contents)
        {
            int len = contents.Sum(c => c.Length);
            MemoryStream ms = new MemoryStream();
            ms.WriteByte(tag);
            if (len < 0x80)
                ms.WriteByte((byte)len);
            else
            {
                int n = len > 0xFFFF ? 3 : len > 0xFF ? 2 : 1;
                ms.WriteByte((byte)(0x80 | n));
                for (int i = n - 1; i >= 0; i--)
                    ms.WriteByte((byte)(len >> (8 * i)));
            }
            foreach (byte[] c in contents)
                ms.Write(c, 0, c.Length);
            return ms.ToArray();
        }

        private static uint[] Arcs(string oid)
        {
            return oid.Trim().TrimStart('.').Split('.').Select(uint.Parse).ToArray();
        }

        private static int Compare(uint[] a, uint[] b)
        {
            for (int i = 0; i < Math.Min(a.Length, b.Length); i++)
                if (a[i] != b[i])
                    return a[i].CompareTo(b[i]);
            return a.Length.CompareTo(b.Length);
        }

        private static uint[] DecodeOid(byte[] b, int pos, int len)
        {
            List<uint> arcs = new List<uint>();
            uint sub = 0;
            for (int i = pos; i < pos + len; i++)
            {
                sub = (sub << 7) | (uint)(b[i] & 0x7F);
                if ((b[i] & 0x80) != 0)
                    continue;
                if (arcs.Count == 0)
                {
                    uint first = Math.Min(sub / 40, 2);
                    arcs.Add(first);
                    arcs.Add(sub - first * 40);
                }
                else
                    arcs.Add(sub);
                sub = 0;
            }
            return arcs.ToArray();
        }

        private static byte[] EncodeOid(uint[] arcs)
        {
            List<byte> bytes = new List<byte>();
            for (int i = 1; i < arcs.Length; i++)
            {
                uint v = i == 1 ? arcs[0] * 40 + arcs[1] : arcs[i];
                int at = bytes.Count;
                bytes.Add((byte)(v & 0x7F));
                for (v >>= 7; v > 0; v >>= 7)
                    bytes.Insert(at, (byte)(0x80 | (v & 0x7F)));
            }
            return bytes.ToArray();
        }

        private static byte[] Slice(byte[] b, int pos, int len)
        {
            byte[] result = new byte[len];
            System.Array.Copy(b, pos, result, 0, len);
            return result;
        }
    }
}
