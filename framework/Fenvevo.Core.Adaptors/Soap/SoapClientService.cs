/*
 * Makes one SOAP 1.1 call per Invoke. BuildEnvelope writes the envelope with an optional usertoken
 * header and the operation element, and serializes each non-null parameter as a child of it.
 * Invoke POSTs that envelope and parses the reply whether the HTTP status signals success or an
 * error. ReadBody then throws a Fault as SoapException, rethrows the HTTP error when there is no
 * fault, and otherwise deserializes the first element of Body into the requested type. Serializers
 * live in a static cache shared by every instance and every thread, guarded by a lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace Fenvevo.Core.Adaptors.Soap
{
    /// <summary>
    /// Base of the SOAP service proxies: POSTs a SOAP 1.1 envelope over HTTP and reads the body
    /// element of the answer back into an object.
    /// </summary>
    public abstract class SoapClientService
    {
        private const string EnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string EnvelopePrefix = "SOAP-ENV";
        private static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();

        protected SoapClientService(string url)
        {
            Url = url;
            Timeout = 100000;
        }

        /// <summary>The service's address.</summary>
        public string Url { get; set; }

        /// <summary>Timeout in milliseconds.</summary>
        public int Timeout { get; set; }

        /// <summary>
        /// Sends the request and returns the answer's body element as <paramref name="responseType"/>.
        /// A SOAP fault is thrown as SoapException; network errors as WebException.
        /// </summary>
        protected object Invoke(SoapRequest request, Type responseType)
        {
            byte[] body = BuildEnvelope(request);

            HttpWebRequest http = (HttpWebRequest)WebRequest.Create(Url);
            http.Method = "POST";
            http.ContentType = "text/xml; charset=utf-8";
            // The SOAPAction value is quoted and built from the namespace and operation: namespace
            // "urn:x" with operation "Get" gives "urn:x/Get" in quotes.
            http.Headers.Add("SOAPAction", "\"" + request.Namespace + "/" + request.Operation + "\"");
            http.Timeout = Timeout;
            http.ReadWriteTimeout = Timeout;
            // With no proxy the request goes straight to the device, and with Expect100Continue
            // off the body goes out without waiting for a 100 answer; ContentLength must be set
            // before the request stream is opened.
            http.Proxy = null;
            http.ServicePoint.Expect100Continue = false;
            http.ContentLength = body.Length;
            using (Stream s = http.GetRequestStream())
                s.Write(body, 0, body.Length);

            HttpWebResponse response;
            WebException error = null;
            try
            {
                response = (HttpWebResponse)http.GetResponse();
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                // A fault comes with status 500; its body is read below.
                response = (HttpWebResponse)e.Response;
                // The exception is kept so that, if the error body turns out not to be a SOAP
                // fault, ReadBody rethrows it. Failures with no HTTP response, such as timeouts,
                // fail the filter and propagate as they are.
                error = e;
            }

            using (response)
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                try
                {
                    // A reply containing a DTD raises XmlException here, and no external resource
                    // is fetched while loading.
                    XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    using (XmlReader reader = XmlReader.Create(response.GetResponseStream(), settings))
                        doc.Load(reader);
                }
                catch (XmlException)
                {
                    // When the error body cannot be parsed, the original HTTP error is thrown
                    // instead of the XML error.
                    if (error != null)
                        throw error;
                    throw;
                }
                return ReadBody(doc, responseType, error);
            }
        }

        private static byte[] BuildEnvelope(SoapRequest request)
        {
            MemoryStream ms = new MemoryStream();
            // UTF-8 without a byte-order mark, matching the charset in the content type.
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false) };
            using (XmlWriter w = XmlWriter.Create(ms, settings))
            {
                w.WriteStartDocument();
                w.WriteStartElement(EnvelopePrefix, "Envelope", EnvelopeNs);
                // The operation namespace is declared on the Envelope, so the header and body
                // elements below reuse the prefix instead of redeclaring it.
                w.WriteAttributeString("xmlns", request.Prefix, null, request.Namespace);
                if (request.Token != null)
                {
                    w.WriteStartElement(EnvelopePrefix, "Header", EnvelopeNs);
                    w.WriteStartElement(request.Prefix, "usertoken", request.Namespace);
                    w.WriteElementString(request.Prefix, "token", request.Namespace, request.Token);
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteStartElement(EnvelopePrefix, "Body", EnvelopeNs);
                w.WriteStartElement(request.Prefix, request.Operation, request.Namespace);
                foreach (SoapRequest.SoapParam p in request.Params)
                {
                    if (p.Value == null)
                        continue;
                    // Each parameter's root element is named p.Name in p.Namespace, with p.Prefix
                    // declared for it, through a serializer cached for that name.
                    XmlSerializerNamespaces names = new XmlSerializerNamespaces();
                    names.Add(p.Prefix, p.Namespace);
                    GetSerializer(p.Value.GetType(), p.Name, p.Namespace).Serialize(w, p.Value, names);
                }
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            return ms.ToArray();
        }

        private static object ReadBody(XmlDocument doc, Type responseType, WebException error)
        {
            XmlElement envelope = doc.DocumentElement;
            XmlElement body = envelope == null ? null : envelope["Body", EnvelopeNs];
            XmlElement element = null;
            if (body != null)
            {
                // Whitespace and comment nodes are skipped; only the first child element of Body
                // is used.
                foreach (XmlNode node in body.ChildNodes)
                {
                    element = node as XmlElement;
                    if (element != null)
                        break;
                }
            }
            if (element != null && element.LocalName == "Fault" && element.NamespaceURI == EnvelopeNs)
            {
                string code = Text(element, "faultcode");
                string message = Text(element, "faultstring");
                // The faultcode prefix is dropped and the name requalified with the envelope
                // namespace: "SOAP-ENV:Server" becomes Server in that namespace. detail is passed
                // as an element, or null when absent.
                XmlQualifiedName faultCode = new XmlQualifiedName(code.Contains(":") ? code.Substring(code.IndexOf(':') + 1) : code, EnvelopeNs);
                throw new SoapException(message, faultCode, Text(element, "faultactor"), element["detail"]);
            }
            // The fault check comes first, so a status-500 reply carrying a fault becomes a
            // SoapException rather than a WebException.
            if (error != null)
                throw error;
            if (element == null)
                throw new InvalidOperationException("The SOAP answer has no body element.");
            using (XmlNodeReader reader = new XmlNodeReader(element))
                return GetSerializer(responseType, element.LocalName, element.NamespaceURI).Deserialize(reader);
        }

        private static string Text(XmlElement parent, string name)
        {
            // The unqualified child is looked up first, then the one in the envelope namespace; a
            // missing child gives an empty string.
            XmlElement e = parent[name] ?? parent[name, EnvelopeNs];
            return e == null ? string.Empty : e.InnerText.Trim();
        }

        /// <summary>One serializer per type and element name; XmlSerializer builds code for each.</summary>
        private static XmlSerializer GetSerializer(Type type, string name, string ns)
        {
            // The key holds the type, namespace and element name, because a serializer is bound to
            // one root name and namespace.
            string key = type.AssemblyQualifiedName + "|" + ns + "|" + name;
            lock (serializers)
            {
                XmlSerializer serializer;
                if (!serializers.TryGetValue(key, out serializer))
                {
                    serializer = new XmlSerializer(type, new XmlRootAttribute(name) { Namespace = ns });
                    serializers.Add(key, serializer);
                }
                return serializer;
            }
        }
    }
}
