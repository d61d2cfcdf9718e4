/*
 * Builds SNMP v1/v2c request messages as nested BER tag-length-value blocks and parses response
 * messages back into parallel lists of OIDs and values. EncodeRequest builds from the inside out:
 * each OID and its value (or NULL) form a binding, the bindings sit in a PDU with the request id
 * and zeroed error fields, and that PDU sits in a message with the version and community.
 * DecodeResponse walks the same layers through ReadHeader, which checks every length against the
 * end of its enclosing block, and returns null on any mismatch of shape or request id. Integers
 * are two's complement and OID arcs base 128 in both directions, and the class keeps no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Fenvevo.Core.Adaptors.Snmp
{
    /// <summary>
    /// SNMP v1/v2c messages in BER: the value types, the request outcomes, and the encoding of
    /// requests and decoding of answers.
    /// </summary>
    public static class SnmpWrapper
    {
        /// <summary>
        /// Value types; the numbers are their BER tags (BITS goes out as an OCTET STRING, RFC 2578).
        /// </summary>
        public enum VariableType
        {
            AsnInteger = 0x02,
            AsnBits = 0x03,
            AsnOctets = 0x04,
            AsnNull = 0x05,
            AsnObjectId = 0x06,
            AsnIPAddress = 0x40,
            AsnCounter32 = 0x41,
            AsnGauge32 = 0x42,
            AsnTimeticks = 0x43,
            AsnOpaque = 0x44,
            AsnCounter64 = 0x46,
            AsnNoSuchObject = 0x80,
            AsnNoSuchInstance = 0x81,
            AsnEndOfMibView = 0x82
        }

        public enum OperationStatus
        {
            Success,
            Timeout,
            Error
        }

        /// <summary>
        /// Each PDU tag is 0xA0 plus the PDU number, a context-specific constructed tag; the
        /// response has to carry GetResponse for DecodeResponse to accept it.
        /// </summary>
        internal const byte GetRequest = 0xA0;
        internal const byte GetNextRequest = 0xA1;
        internal const byte GetResponse = 0xA2;
        internal const byte SetRequest = 0xA3;

        private const byte Sequence = 0x30;
        private const int NoSuchName = 2;

        /// <summary>
        /// A request message; <paramref name="values"/> is null for get and get-next (NULL values).
        /// </summary>
        internal static byte[] EncodeRequest(SnmpVersion version, string community, byte pduType, int requestId, IList<string> oids, IList<SnmpValue> values)
        {
            MemoryStream bindings = new MemoryStream();
            for (int i = 0; i < oids.Count; i++)
            {
                // For set, values is indexed in step with oids, so it needs at least as many
                // entries; a get or get-next sends an empty NULL (05 00) in every binding.
                byte[] value = values == null ? Tlv(0x05, new byte[0]) : EncodeValue(values[i]);
                byte[] binding = Tlv(Sequence, Tlv(0x06, EncodeOid(oids[i])), value);
                bindings.Write(binding, 0, binding.Length);
            }
            // The bindings are gathered in a stream first because their Tlv header needs the total
            // length; error-status and error-index always go out as zero.
            byte[] pdu = Tlv(pduType,
                Tlv(0x02, EncodeInteger(requestId)),
                Tlv(0x02, EncodeInteger(0)),
                Tlv(0x02, EncodeInteger(0)),
                Tlv(Sequence, bindings.ToArray()));
            return Tlv(Sequence,
                Tlv(0x02, EncodeInteger((int)version)),
                Tlv(0x04, Encoding.UTF8.GetBytes(community ?? string.Empty)),
                pdu);
        }

        /// <summary>
        /// The answer in <paramref name="buffer"/>, or null if it is not a well-formed response to
        /// <paramref name="requestId"/>. OIDs get a leading dot when <paramref name="leadingDot"/>.
        /// </summary>
        internal static SnmpData DecodeResponse(byte[] buffer, int length, int requestId, bool leadingDot)
        {
            try
            {
                int pos = 0;
                byte tag;
                // The outer header is bounded by length, not buffer.Length, so bytes past the
                // received datagram in a reused buffer are never read.
                int len = ReadHeader(buffer, ref pos, length, out tag);
                if (tag != Sequence)
                    return null;
                int end = pos + len;
                // The version is read and discarded, and the community is skipped by its length
                // without a tag check, so any version or community is accepted.
                ReadInteger(buffer, ref pos, end);                    // version
                len = ReadHeader(buffer, ref pos, end, out tag);      // community
                pos += len;
                len = ReadHeader(buffer, ref pos, end, out tag);
                if (tag != GetResponse)
                    return null;
                // end is narrowed to the PDU here and to the binding list below, so no field can
                // be read past the block that holds it.
                end = pos + len;
                if (ReadInteger(buffer, ref pos, end) != requestId)
                    return null;
                int errorStatus = (int)ReadInteger(buffer, ref pos, end);
                ReadInteger(buffer, ref pos, end);                    // error-index
                len = ReadHeader(buffer, ref pos, end, out tag);
                if (tag != Sequence)
                    return null;
                end = pos + len;

                List<string> oids = new List<string>();
                List<SnmpValue> values = new List<SnmpValue>();
                // An empty binding list ends the loop at once and gives Success with no OIDs.
                while (pos < end)
                {
                    len = ReadHeader(buffer, ref pos, end, out tag);
                    if (tag != Sequence)
                        return null;
                    // Each binding is left by jumping to bindingEnd, so extra content after its
                    // value is skipped rather than misread as the next binding.
                    int bindingEnd = pos + len;
                    len = ReadHeader(buffer, ref pos, bindingEnd, out tag);
                    if (tag != 0x06)
                        return null;
                    string oid = DecodeOid(buffer, pos, len);
                    oids.Add(leadingDot ? "." + oid : oid);
                    pos += len;
                    len = ReadHeader(buffer, ref pos, bindingEnd, out tag);
                    SnmpValue value = DecodeValue(tag, buffer, pos, len);
                    values.Add(value);
                    pos = bindingEnd;
                    // v2c reports a missing object in the value; report it like v1 does.
                    if (errorStatus == 0 && (value.Type == VariableType.AsnNoSuchObject || value.Type == VariableType.AsnNoSuchInstance || value.Type == VariableType.AsnEndOfMibView))
                        errorStatus = NoSuchName;
                }
                // Success only means the message parsed; the agent's error-status, or NoSuchName
                // set above, is passed on for the caller to check.
                return new SnmpData(OperationStatus.Success, errorStatus, oids, values);
            }
            catch (FormatException)
            {
                // Bad lengths, integers and OIDs surface from the readers as FormatException and
                // end here as null, like any other malformed answer.
                return null;
            }
        }

        /// <summary>
        /// Counter32, Gauge32, Timeticks and Counter64 are written through the signed encoder, so a
        /// high top bit gains a zero byte: 4294967295 goes out as 41 05 00 FF FF FF FF. An ObjectId
        /// value holds dotted ASCII text in Octet, and the exception types cannot be sent.
        /// </summary>
        private static byte[] EncodeValue(SnmpValue value)
        {
            switch (value.Type)
            {
                case VariableType.AsnInteger:
                case VariableType.AsnCounter32:
                case VariableType.AsnGauge32:
                case VariableType.AsnTimeticks:
                case VariableType.AsnCounter64:
                    return Tlv((byte)value.Type, EncodeInteger(value.Num));
                case VariableType.AsnBits:
                case VariableType.AsnOctets:
                    return Tlv(0x04, value.Octet ?? new byte[0]);
                case VariableType.AsnIPAddress:
                case VariableType.AsnOpaque:
                    return Tlv((byte)value.Type, value.Octet ?? new byte[0]);
                case VariableType.AsnObjectId:
                    return Tlv(0x06, EncodeOid(Encoding.ASCII.GetString(value.Octet ?? new byte[0])));
                case VariableType.AsnNull:
                    return Tlv(0x05, new byte[0]);
                default:
                    throw new ArgumentException("A value of type " + value.Type + " cannot be set.");
            }
        }

        /// <summary>
        /// The tag becomes the value type before the switch, and an unknown tag is then overwritten
        /// to Opaque with the raw bytes. INTEGER is read signed and the counters unsigned, so a
        /// single FF byte decodes as -1 for INTEGER and 255 for Counter32. An OID comes back as
        /// dotted ASCII text in Octet, the form EncodeValue reads. NULL and the exception tags
        /// leave Num at zero and Octet null.
        /// </summary>
        private static SnmpValue DecodeValue(byte tag, byte[] buffer, int pos, int len)
        {
            SnmpValue value = new SnmpValue();
            value.Type = (VariableType)tag;
            switch (tag)
            {
                case 0x02:
                    value.Num = DecodeInteger(buffer, pos, len, true);
                    break;
                case 0x41:
                case 0x42:
                case 0x43:
                case 0x46:
                    value.Num = DecodeInteger(buffer, pos, len, false);
                    break;
                case 0x03:
                    // A BIT STRING starts with the count of unused bits.
                    value.Octet = Slice(buffer, pos + 1, Math.Max(0, len - 1));
                    break;
                case 0x04:
                case 0x40:
                case 0x44:
                    value.Octet = Slice(buffer, pos, len);
                    break;
                case 0x06:
                    value.Octet = Encoding.ASCII.GetBytes(DecodeOid(buffer, pos, len));
                    break;
                case 0x05:
                case 0x80:
                case 0x81:
                case 0x82:
                    break;
                default:
                    value.Type = VariableType.AsnOpaque;
                    value.Octet = Slice(buffer, pos, len);
                    break;
            }
            return value;
        }

        /// <summary>Tag, length and the contents laid end to end.</summary>
        private static byte[] Tlv(byte tag, params byte[][] contents)
        {
            // Lengths below 128 take one byte; longer ones take 0x80 plus a byte count, then
            // big-endian bytes: 300 becomes 82 01 2C. The capacity of len + 6 covers the tag and
            // up to five length bytes.
            int len = 0;
            foreach (byte[] c in contents)
                len += c.Length;
            MemoryStream ms = new MemoryStream(len + 6);
            ms.WriteByte(tag);
            if (len < 0x80)
            {
                ms.WriteByte((byte)len);
            }
            else
            {
                int n = len > 0xFFFFFF ? 4 : len > 0xFFFF ? 3 : len > 0xFF ? 2 : 1;
                ms.WriteByte((byte)(0x80 | n));
                for (int i = n - 1; i >= 0; i--)
                    ms.WriteByte((byte)(len >> (8 * i)));
            }
            foreach (byte[] c in contents)
                ms.Write(c, 0, c.Length);
            return ms.ToArray();
        }

        /// <summary>Two's complement, shortest form.</summary>
        private static byte[] EncodeInteger(long value)
        {
            // Bytes are taken from the low end and shifted arithmetically, and the loop stops once
            // what is left is only the sign extension of the first byte's top bit. 128 gives 00
            // 80, -129 gives FF 7F, and 0 gives 00 because the loop runs at least once.
            List<byte> bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)value);
                value >>= 8;
            }
            while (!((value == 0 && (bytes[0] & 0x80) == 0) || (value == -1 && (bytes[0] & 0x80) != 0)));
            return bytes.ToArray();
        }

        private static long DecodeInteger(byte[] buffer, int pos, int len, bool signed)
        {
            // Nine bytes allow an unsigned 64-bit counter with a leading zero byte. The first of
            // nine bytes is shifted out of the long, so only the low 64 bits are kept and a
            // counter above long.MaxValue comes back negative.
            if (len < 1 || len > 9)
                throw new FormatException("Bad integer length.");
            // Starting from -1 sign-extends a negative signed value: FF FE gives -2 signed and
            // 65534 unsigned.
            long value = signed && (buffer[pos] & 0x80) != 0 ? -1 : 0;
            for (int i = 0; i < len; i++)
                value = (value << 8) | buffer[pos + i];
            return value;
        }

        private static byte[] EncodeOid(string oid)
        {
            // Surrounding whitespace and leading dots are dropped, so ".1.3.6" and "1.3.6" encode
            // the same. An empty part such as "1..3" fails TryParse and throws.
            string[] parts = oid.Trim().TrimStart('.').Split('.');
            if (parts.Length < 2)
                throw new ArgumentException("Bad OID: " + oid);
            ulong[] arcs = new ulong[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!ulong.TryParse(parts[i], out arcs[i]) || arcs[i] > uint.MaxValue)
                    throw new ArgumentException("Bad OID: " + oid);
            }
            if (arcs[0] > 2 || (arcs[0] < 2 && arcs[1] > 39))
                throw new ArgumentException("Bad OID: " + oid);
            List<byte> bytes = new List<byte>();
            WriteSubId(bytes, arcs[0] * 40 + arcs[1]);
            for (int i = 2; i < arcs.Length; i++)
                WriteSubId(bytes, arcs[i]);
            return bytes.ToArray();
        }

        /// <summary>Base 128, high bit set on all but the last byte.</summary>
        private static void WriteSubId(List<byte> bytes, ulong value)
        {
            // Higher 7-bit groups are inserted at the same index, ahead of the lower ones, so
            // bytes already in the list are untouched: 180 becomes 81 34.
            int at = bytes.Count;
            bytes.Add((byte)(value & 0x7F));
            for (value >>= 7; value > 0; value >>= 7)
                bytes.Insert(at, (byte)(0x80 | (value & 0x7F)));
        }

        private static string DecodeOid(byte[] buffer, int pos, int len)
        {
            StringBuilder sb = new StringBuilder();
            ulong sub = 0;
            bool first = true;
            for (int i = pos; i < pos + len; i++)
            {
                // Seven bits are gathered per byte until one without the high bit ends the
                // sub-identifier; a trailing unfinished sub-identifier is dropped.
                sub = (sub << 7) | (buffer[i] & 0x7FUL);
                if ((buffer[i] & 0x80) != 0)
                    continue;
                if (first)
                {
                    // The first sub-identifier is split back into two arcs: 43 gives 1.3, and 180
                    // is not below 80, so it gives 2.100.
                    ulong a = sub < 80 ? sub / 40 : 2;
                    sb.Append(a).Append('.').Append(sub - a * 40);
                    first = false;
                }
                else
                {
                    sb.Append('.').Append(sub);
                }
                sub = 0;
            }
            if (first)
                throw new FormatException("Empty OID.");
            return sb.ToString();
        }

        /// <summary>Reads a tag and a length; leaves <paramref name="pos"/> at the contents.</summary>
        private static int ReadHeader(byte[] buffer, ref int pos, int end, out byte tag)
        {
            // Long-form lengths of one to three bytes are accepted, up to 16777215. The header and
            // its contents must both fit before end, so callers can index the contents without
            // further checks: 82 01 2C reads as 300.
            if (pos + 2 > end)
                throw new FormatException("Message too short.");
            tag = buffer[pos++];
            int len = buffer[pos++];
            if ((len & 0x80) != 0)
            {
                int n = len & 0x7F;
                if (n < 1 || n > 3 || pos + n > end)
                    throw new FormatException("Bad length.");
                len = 0;
                for (int i = 0; i < n; i++)
                    len = (len << 8) | buffer[pos++];
            }
            if (pos + len > end)
                throw new FormatException("Length beyond the message.");
            return len;
        }

        private static long ReadInteger(byte[] buffer, ref int pos, int end)
        {
            byte tag;
            int len = ReadHeader(buffer, ref pos, end, out tag);
            if (tag != 0x02)
                throw new FormatException("Integer expected.");
            long value = DecodeInteger(buffer, pos, len, true);
            pos += len;
            return value;
        }

        private static byte[] Slice(byte[] buffer, int pos, int len)
        {
            // pos and len come from a header that ReadHeader has already checked, so the copy
            // stays inside the message.
            byte[] result = new byte[len];
            Array.Copy(buffer, pos, result, 0, len);
            return result;
        }
    }
}
