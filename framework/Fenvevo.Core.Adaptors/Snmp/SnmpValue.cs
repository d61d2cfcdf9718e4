using System.Text;

namespace Fenvevo.Core.Adaptors.Snmp
{
    /// <summary>
    /// One SNMP value: its type and either a number or octets.
    /// </summary>
    public class SnmpValue
    {
        public SnmpValue()
        {
            Type = SnmpWrapper.VariableType.AsnNull;
        }

        public SnmpWrapper.VariableType Type { get; set; }

        /// <summary>The value of INTEGER, Counter, Gauge and TimeTicks types.</summary>
        public long Num { get; internal set; }

        /// <summary>
        /// The octets of OCTET STRING, BITS, IpAddress and Opaque values; an OBJECT IDENTIFIER
        /// value as dotted ASCII text; null for numbers.
        /// </summary>
        public byte[] Octet { get; internal set; }

        public void SetValue(int value)
        {
            Num = value;
        }

        public void SetValue(byte[] value)
        {
            Octet = value;
        }

        /// <summary>Sets the octets to the text in UTF-8.</summary>
        public void SetValue(string value)
        {
            Octet = value == null ? null : Encoding.UTF8.GetBytes(value);
        }
    }
}
