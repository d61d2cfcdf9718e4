using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using ICSharpCode.Core;
using log4net;

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    /// <summary>
    /// The copiers' log, their template files' checks (schema, checksum, type) and the device login before a job.
    /// </summary>
    public static partial class CoperUtilites
    {
        private const string CHECKSUM_MARK = "<!--checksum:";
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        public static void WriteLog(string message) { log.Info(message); }
        public static void WriteLog(string message, Exception ex) { log.Error(message, ex); }
        public static void WriteDebugLog(string message) { log.Debug(message); }
        public static void WriteErrorLog(string message) { log.Error(message); }

        /// <summary>
        /// Appends to a written template the checksum of its text, as a comment after the root element.
        /// </summary>
        public static void AddChecksum(string path)
        {
            string text = File.ReadAllText(path).TrimEnd();
            File.WriteAllText(path, text + Environment.NewLine + CHECKSUM_MARK + Checksum(text) + "-->" + Environment.NewLine);
        }

        /// <summary>
        /// Throws when the template's checksum does not match its text; a file without one (written by another program) passes.
        /// </summary>
        public static void CheckChecksum(string path, IProgressSender sender)
        {
            string text = File.ReadAllText(path);
            int mark = text.LastIndexOf(CHECKSUM_MARK, StringComparison.Ordinal);
            if (mark < 0)
            {
                WriteDebugLog("MultiSet: CheckChecksum: no checksum in " + path);
                return;
            }
            int end = text.IndexOf("-->", mark, StringComparison.Ordinal);
            string stored = end < 0 ? null : text.Substring(mark + CHECKSUM_MARK.Length, end - mark - CHECKSUM_MARK.Length);
            if (stored != Checksum(text.Substring(0, mark).TrimEnd()))
                throw new InvalidDataException("Wrong checksum: " + path);
        }

        private static string Checksum(string text)
        {
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
        }

        /// <summary>
        /// Checks an XML file against a schema file; a failure is added to the sender's details.
        /// </summary>
        public static bool ValidateXml(string xmlPath, string schemaPath, IProgressSender sender)
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.Schemas.Add(null, schemaPath);
                settings.ValidationType = ValidationType.Schema;
                using (XmlReader reader = XmlReader.Create(xmlPath, settings))
                    while (reader.Read()) { }
                return true;
            }
            catch (Exception ex)
            {
                WriteErrorLog("MultiSet: ValidateXml: " + xmlPath + ": " + ex.Message);
                AddExtendedMessage(sender, xmlPath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"),
                    LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.Error, true);
                return false;
            }
        }

        /// <summary>
        /// Logs in to the device at the level; a refusal is added to the sender's details.
        /// </summary>
        public static bool CheckLoginWithStandardDeviceColumns(IProgressSender sender, string deviceId, GuiCheckLogin.LoginLevel level)
        {
            if (GuiCheckLogin.Login(sender, deviceId, level))
                return true;
            AddExtendedMessage(sender, deviceId, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("Failed"),
                LocalizeManager.GetLocalized("authenticationError"), ProgressSenderIconList.Error, false);
            sender.OpenDetails();
            return false;
        }

        /// <summary>
        /// The template editor's copier that takes the XML file (those of its CSV import too: the user list's), or null.
        /// </summary>
        public static IMultiSetCopier GetTemplateType(string xmlPath)
        {
            foreach (string path in new[] { "/Fenvevo/DeviceMultiSet/Copiers/ForMste", "/Fenvevo/DeviceMultiSet/Copiers/ForMste/CSVImport" })
                foreach (object item in AddInTree.BuildItems(path, null, false))
                {
                    IMultiSetCopier copier = item as IMultiSetCopier;
                    if (copier != null && copier.IsCorrectFileType(xmlPath))
                        return copier;
                }
            return null;
        }
    }
}
