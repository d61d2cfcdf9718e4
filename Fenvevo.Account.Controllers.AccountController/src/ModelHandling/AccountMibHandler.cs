/*
 * Reads an XML file of OIDs, named by the constructor and loaded by the inherited Init, and
 * flattens every element under the "/account-snmp-oid" root into one dictionary that maps element
 * name to its "oid" attribute. The public GetOids checks the document and finds the root, and the
 * private overload walks the tree depth-first. Init must run before GetOids.
 */
using System.Collections.Generic;

using System.Xml;

namespace Fenvevo.Account.Controllers.AccountController.ModelHandling
{
	internal class AccountMibHandler : BaseHandler
	{
		public AccountMibHandler()
		{
			HANDLER_FILENAME = "Conf\\AccountSnmpOids.xml";
		}

		private const string OID = "oid";


		public Dictionary<string, string> GetOids()
		{
			Dictionary<string, string> result = null;
			// Without a prior Init the document is null and this throws HandlerNotInitedException.
			if (document == null)
			{
				ThrowNotInitedException(this);
			}

			XmlNode dnSection = document.SelectSingleNode("/account-snmp-oid");
			// A file without this root element yields null, not an empty dictionary.
			if (dnSection != null)
			{
				result = new Dictionary<string, string>();
				result = GetOids(dnSection, result);
			}

			return result;
		}

		private Dictionary<string, string> GetOids(XmlNode node, Dictionary<string, string> result)
		{
			XmlNodeList childNodes = node.ChildNodes;
			if (childNodes != null)
			{
				foreach (XmlNode childNode in childNodes)
				{
					// Comment nodes are skipped, and each other child is expected to carry an oid
					// attribute.
					if (childNode.NodeType == XmlNodeType.Comment)
					{
						continue;
					}

					string oidName = childNode.Name;
					string oidValue = childNode.Attributes[OID].Value;

					// Element names are the keys, so one name appearing twice anywhere in the tree
					// makes Add throw ArgumentException.
					result.Add(oidName, oidValue);

					// Nested elements land in the same flat dictionary after their parent, e.g. <a
					// oid="1"><b oid="2"/></a> gives a→1 then b→2.
					if (childNode.HasChildNodes == true)
					{
						result = GetOids(childNode, result);
					}
				}
			}

			return result;
		}
	}
}
