// Stand-in for the device maker's impexp_* libraries (not served by any registry): they convert the settings files
// (IEP_*, as ObjectConverter writes them) of one model into those of another. A file is decrypted and decoded into
// its entries as XML, the old device's values are carried into the new device's file, and the result is encoded and
// encrypted again; what could not be carried over or had to change is logged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using ObjectConverter;

namespace impexp_exception
{
    /// <summary>A conversion that cannot go on; the message is shown to the user as it is.</summary>
    public class ImpExpException : Exception
    {
        public ImpExpException(string message) : base(message) { }
    }
}

namespace impexp_encryption_encoding
{
    using impexp_exception;

    public class ImpExpEncryptionEncoding
    {
        private readonly string outputDir;

        public ImpExpEncryptionEncoding(string outputDir)
        {
            this.outputDir = outputDir;
        }

        /// <summary>
        /// Decrypts a settings file of the given model into workDir and decodes its entries into an XML file there.
        /// createIntermediateFile keeps the decrypted file, which encrypt_and_encode_data needs to write the result
        /// (otherwise its path is null).
        /// </summary>
        public (string unencryptedPath, string decodedPath) unencrypt_and_decode_data(string file, string password, string workDir, bool createIntermediateFile, string modelInfoCode)
        {
            byte[] body = null;
            string[] fields = File.Exists(file) ? SettingsFile.Read(file, password ?? "", out body) : null;
            if (fields == null)
                throw new ImpExpException("The file " + Path.GetFileName(file) + " is not a settings file.");
            if (body == null)
                throw new ImpExpException("The password of " + Path.GetFileName(file) + " is not correct.");
            if (SettingsFile.ToHeader(fields).machine_code != modelInfoCode)
                throw new ImpExpException("The file " + Path.GetFileName(file) + " is of another model than the one chosen.");
            Directory.CreateDirectory(workDir);
            string name = Path.GetFileName(file), unencrypted = null, decoded = Path.Combine(workDir, name + ".xml");
            if (createIntermediateFile)
                SettingsFile.Write(unencrypted = Path.Combine(workDir, name), fields, body, null);
            File.WriteAllBytes(decoded, body);
            return (unencrypted, decoded);
        }

        /// <summary>
        /// Writes the converted entries with the header of the decrypted file into the output folder, encrypted when a
        /// password is given.
        /// </summary>
        public void encrypt_and_encode_data(string unencryptedFilePath, string convertedData, string password)
        {
            SettingsFile.Write(Path.Combine(outputDir, Path.GetFileName(unencryptedFilePath)), SettingsFile.ReadHeader(unencryptedFilePath),
                Encoding.UTF8.GetBytes(convertedData), string.IsNullOrEmpty(password) ? null : password);
        }
    }
}

namespace impexp_value_convert
{
    public class ImpexpValueConverter
    {
        /// <summary>"file:setting" → category of every setting that was not carried over as it was.</summary>
        public static Dictionary<string, string> changed_from_original_dict = new Dictionary<string, string>();

        /// <summary>
        /// The value the new device gets for a setting: the old one, unless it is of another kind than the new
        /// device's (number against text: CAT_INC, the new value stays).
        /// </summary>
        internal static string Convert(string oldValue, string newValue, out string category)
        {
            category = "";
            if (oldValue == newValue || IsNumber(oldValue) == IsNumber(newValue))
                return oldValue;
            category = "CAT_INC";
            return newValue;
        }

        private static bool IsNumber(string value)
        {
            double number;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }
    }
}

namespace impexp_data_convert
{
    using impexp_exception;
    using impexp_value_convert;

    public class ImpexpDataConverter
    {
        private readonly string intermediateDir, newUnencrypted, oldDecoded, newDecoded;

        public ImpexpDataConverter(string intermediateDir, string oldUnencrypted, string newUnencrypted, string oldDecoded, string newDecoded)
        {
            this.intermediateDir = intermediateDir;
            this.newUnencrypted = newUnencrypted;
            this.oldDecoded = oldDecoded;
            this.newDecoded = newDecoded;
        }

        /// <summary>
        /// The old device's entries fitted to the new device's file: settings the new model lacks are dropped
        /// (CAT_NOCONV), settings only the new model has keep its values, the others take the old values. Between
        /// two files of one model the old entries are taken as they are. Every setting is listed in diff.csv.
        /// </summary>
        public string convert_data(string sourceModelCode, string targetModelCode)
        {
            XmlDocument old = Load(oldDecoded), target = Load(newDecoded);
            string file = Path.GetFileName(newUnencrypted);
            if (old.DocumentElement.Name != target.DocumentElement.Name)
                throw new ImpExpException("The source and target files " + file + " hold different settings.");
            List<string> rows = new List<string>();
            if (sourceModelCode != targetModelCode)
            {
                HashSet<string> oldShape = new HashSet<string>(Leaves(old.DocumentElement).Select(Definition));
                foreach (XmlElement leaf in Leaves(old.DocumentElement).ToList())
                {
                    string definition = Definition(leaf), category;
                    XmlElement newLeaf = (XmlElement)target.SelectSingleNode(definition);
                    if (newLeaf == null)
                    {
                        leaf.ParentNode.RemoveChild(leaf);
                        Record(rows, file, definition, leaf.InnerText, "", "", "CAT_NOCONV");
                        continue;
                    }
                    string value = ImpexpValueConverter.Convert(leaf.InnerText, newLeaf.InnerText, out category);
                    Record(rows, file, definition, leaf.InnerText, newLeaf.InnerText, value, category);
                    leaf.InnerText = value;
                }
                foreach (XmlElement leaf in Leaves(target.DocumentElement).GroupBy(Definition).Where(g => !oldShape.Contains(g.Key)).Select(g => g.First()))
                    foreach (XmlElement parent in old.SelectNodes(Definition((XmlElement)leaf.ParentNode)))
                    {
                        parent.AppendChild(old.ImportNode(leaf, true));
                        Record(rows, file, Definition(leaf), "", leaf.InnerText, leaf.InnerText, "");
                    }
            }
            File.AppendAllLines(Path.Combine(intermediateDir, "diff.csv"), rows);
            return old.OuterXml;
        }

        private static XmlDocument Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            return doc;
        }

        private static IEnumerable<XmlElement> Leaves(XmlElement element)
        {
            XmlElement[] children = element.ChildNodes.OfType<XmlElement>().ToArray();
            return children.Length == 0 ? new[] { element } : children.SelectMany(Leaves);
        }

        /// <summary>The path of an element without positions, e.g. /UserInformation/USER_INFORMATION_ENTRY/user_name.</summary>
        private static string Definition(XmlElement element)
        {
            return element.ParentNode is XmlElement ? Definition((XmlElement)element.ParentNode) + "/" + element.Name : "/" + element.Name;
        }

        private static void Record(List<string> rows, string file, string definition, string oldValue, string newValue, string value, string category)
        {
            rows.Add(string.Join(",", file, definition, oldValue, newValue, value, category));
            if (category != "")
                ImpexpValueConverter.changed_from_original_dict[file + ":" + definition] = category;
        }
    }
}
