using System.Collections.Generic;

namespace Fenvevo.Core.Adaptors.Snmp
{
    /// <summary>
    /// The outcome of one SNMP request: how it went and the variable bindings of the answer.
    /// </summary>
    public class SnmpData
    {
        private readonly List<string> oids;
        private readonly List<SnmpValue> values;

        internal SnmpData(SnmpWrapper.OperationStatus opStatus, int errorStatus, List<string> oids, List<SnmpValue> values)
        {
            OpStatus = opStatus;
            ErrorStatus = errorStatus;
            this.oids = oids ?? new List<string>();
            this.values = values ?? new List<SnmpValue>();
        }

        /// <summary>Whether an answer came (Success), none came (Timeout) or it could not be sent (Error).</summary>
        public SnmpWrapper.OperationStatus OpStatus { get; private set; }

        /// <summary>
        /// The agent's error-status (0 = noError, 2 = noSuchName, ...); a v2c noSuchObject,
        /// noSuchInstance or endOfMibView value counts as 2; -1 when no answer came.
        /// </summary>
        public int ErrorStatus { get; private set; }

        /// <summary>The value of binding <paramref name="index"/>, or null.</summary>
        public SnmpValue ToValue(int index)
        {
            return index >= 0 && index < values.Count ? values[index] : null;
        }

        /// <summary>The OID of binding <paramref name="index"/>, or null.</summary>
        public string GetOid(int index)
        {
            return index >= 0 && index < oids.Count ? oids[index] : null;
        }
    }
}
