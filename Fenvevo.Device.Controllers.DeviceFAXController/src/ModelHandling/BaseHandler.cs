/*
 * Loads, once per handler instance, the XML file named by the subclass in HANDLER_FILENAME,
 * looking for it in the folder that holds this library. Init keeps the parsed document, so later
 * calls return true without reading the disk. A missing file throws FileNotFoundException carrying
 * the full expected path.
 */
using log4net;
using System.Xml;
using System.IO;
using System.Reflection;
using Fenvevo.Device.Controllers.DeviceFAXController.Exceptions;

namespace Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling
{
    internal class BaseHandler
    {
        private static ILog logger = LogManager.GetLogger("fenvevo.log");

        protected string HANDLER_FILENAME = string.Empty;

        protected System.Xml.XmlDocument document;

        public bool Init()
        {
            bool isDataLoaded = false;

            if (document == null)
            {
                string location = Assembly.GetExecutingAssembly().Location;
                FileInfo fi = new FileInfo(location);
                FileInfo fileShouldBe = new FileInfo(fi.Directory.FullName
                    + "\\" + HANDLER_FILENAME);
                if (!fileShouldBe.Exists)
                {
                    throw new FileNotFoundException("exc_user_file_not_found", fileShouldBe.FullName);
                }


                document = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities the file
                // refers to.
                document.XmlResolver = null;
                document.Load(fileShouldBe.FullName);
                isDataLoaded = true;
            }
            else
            {
                isDataLoaded = true;
            }
            return isDataLoaded;
        }

        protected void ThrowNotInitedException(BaseHandler handler)
        {
            throw new HandlerNotInitedException("exc_not_inited");
        }
    }
}
