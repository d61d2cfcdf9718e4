using System.Collections.Generic;

namespace Fenvevo.Core.Adaptors.Soap
{
    /// <summary>
    /// One SOAP operation call: the operation element and the child elements that go in it.
    /// </summary>
    public class SoapRequest
    {
        /// <summary>
        /// A call of operation <paramref name="operation"/> in <paramref name="ns"/>; a token that is
        /// not null goes into the SOAP header as usertoken/token.
        /// </summary>
        public SoapRequest(string prefix, string operation, string ns, string token)
        {
            Prefix = prefix;
            Operation = operation;
            Namespace = ns;
            Token = token;
            Params = new List<SoapParam>();
        }

        internal string Prefix { get; private set; }

        internal string Operation { get; private set; }

        internal string Namespace { get; private set; }

        internal string Token { get; private set; }

        internal List<SoapParam> Params { get; private set; }

        /// <summary>
        /// Adds a child element named <paramref name="name"/> holding <paramref name="value"/>
        /// (serialized with XmlSerializer); null values are left out.
        /// </summary>
        public void addParam(string prefix, string ns, string name, object value)
        {
            Params.Add(new SoapParam(prefix, ns, name, value));
        }

        internal sealed class SoapParam
        {
            public SoapParam(string prefix, string ns, string name, object value)
            {
                Prefix = prefix;
                Namespace = ns;
                Name = name;
                Value = value;
            }

            public readonly string Prefix;
            public readonly string Namespace;
            public readonly string Name;
            public readonly object Value;
        }
    }
}
