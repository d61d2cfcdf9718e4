/*
 * Base for handlers that read one XML file stored beside the running assembly. A subclass sets
 * HANDLER_FILENAME in its constructor and calls Init before it reads the protected document. Init
 * loads the file only once per instance.
 */
using System;
using System.Reflection;
using System.IO;
using System.Xml;

using ICSharpCode.Core;
using Fenvevo.Account.Controllers.AccountController.Exceptions;

namespace Fenvevo.Account.Controllers.AccountController.ModelHandling
{
	public class BaseHandler
	{
		public BaseHandler()
		{
		}

		protected XmlDocument document;

		public bool Init()
		{
			// Only the first call reads the file, and both branches return true, so failures
			// arrive only as exceptions.
			if (document == null)
			{
				string modelHandlerAssemblyPath = Assembly.GetExecutingAssembly().Location;
				FileInfo executingDllFile = new FileInfo(modelHandlerAssemblyPath);
				// The path joins the assembly folder and the relative name with a backslash, e.g.
				// <assembly folder>\Conf\AccountSnmpOids.xml for the OID handler.
				FileInfo jobHanlderFile = new FileInfo(executingDllFile.Directory.FullName + "\\" + HANDLER_FILENAME);
				if (!jobHanlderFile.Exists)
				{
					throw new FileNotFoundException(String.Format(ResourceService.GetString("exc_job_model_not_found"), jobHanlderFile.FullName));
				}

				document = new XmlDocument();
				// With a null resolver, loading does not fetch external DTDs or entities.
				document.XmlResolver = null;
				document.Load(jobHanlderFile.FullName);
				return true;
			}
			else
				return true;
		}

		protected void ThrowNotInitedException(BaseHandler handler)
		{
			throw new HandlerNotInitedException(String.Format(ResourceService.GetString("exc_job_not_inited"), handler.GetType()));
		}

		/// <summary>
		/// Field initializers run before any constructor body, so a subclass constructor's
		/// assignment replaces this empty value.
		/// </summary>
		protected string HANDLER_FILENAME = String.Empty;
	}
}
