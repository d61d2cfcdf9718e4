using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Core.Adaptors.Interfaces
{
    /// <summary>
    /// SNMP get, get-next and set against one target. Each call waits for the answer.
    /// </summary>
    public interface ISnmpAdaptor
    {
        /// <summary>Gets one or several objects in one request.</summary>
        SnmpData SendGet(SnmpTarget target, params string[] oids);

        /// <summary>Gets the object that follows the given OID.</summary>
        SnmpData SendGetNext(SnmpTarget target, string oid);

        /// <summary>Sets one object.</summary>
        SnmpData SendSet(SnmpTarget target, string oid, SnmpValue value);
    }
}
