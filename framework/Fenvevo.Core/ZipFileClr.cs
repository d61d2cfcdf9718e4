using System.IO;
using System.IO.Compression;
using System.Text;

namespace Fenvevo.Core.Xml
{
    /// <summary>
    /// A settings file of the older device models: a 16-byte header (the model header such as "02H7v103", then the
    /// model number, both as text padded with blanks) followed by a zip archive holding one CSV file.
    /// </summary>
    public class ZipFileClr
    {
        public const int HeaderSize = 16;
        private readonly string path;

        /// <summary>The model header (8 characters).</summary>
        public string Header = "";
        /// <summary>The model number of the header.</summary>
        public int ModelInfo;

        /// <param name="path">the CSV file to pack, or the settings file to unpack</param>
        public ZipFileClr(string path)
        {
            this.path = path;
        }

        /// <summary>Packs the CSV file into the settings file of its name without the extension; returns that path.</summary>
        public string Zip(int modelInfo)
        {
            MemoryStream archive = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(archive, ZipArchiveMode.Create, true))
            using (Stream entry = zip.CreateEntry(Path.GetFileName(path)).Open())
            {
                byte[] csv = File.ReadAllBytes(path);
                entry.Write(csv, 0, csv.Length);
            }
            string target = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path));
            using (FileStream file = File.Create(target))
            {
                file.Write(Encoding.ASCII.GetBytes((Header ?? "").PadRight(8).Substring(0, 8) + modelInfo.ToString().PadRight(8)), 0, HeaderSize);
                archive.WriteTo(file);
            }
            return target;
        }

        /// <summary>Reads the settings file: sets Header and ModelInfo and returns the CSV text.</summary>
        public string Unzip()
        {
            byte[] data = File.ReadAllBytes(path);
            string head = Encoding.ASCII.GetString(data, 0, HeaderSize);
            Header = head.Substring(0, 8).Trim();
            ModelInfo = int.Parse(head.Substring(8).Trim());
            using (ZipArchive zip = new ZipArchive(new MemoryStream(data, HeaderSize, data.Length - HeaderSize)))
            using (StreamReader reader = new StreamReader(zip.Entries[0].Open(), Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
