using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Fenvevo.Core.Xml;

namespace InportExportDataController.ModelData
{
    /// <summary>
    /// The settings files of the older models: "&lt;model code&gt;_&lt;kind&gt;_S1", each one CSV file packed by
    /// ZipFileClr behind the model header.
    /// </summary>
    internal static class SettingsFiles
    {
        /// <summary>The kinds by TypeInfomation.</summary>
        internal static readonly string[] Kinds = { "", "AD1", "AD2", "OT", "AC1", "AC2", "UA1", "UA2", "UA3", "UA4", "UA5", "UA6", "UA7" };

        /// <summary>The kind (TypeInfomation) of a file by its name; 0 for none.</summary>
        internal static int KindOf(string path)
        {
            string[] parts = Path.GetFileName(path).Split('_');
            return parts.Length == 3 ? Math.Max(0, Array.IndexOf(Kinds, parts[1])) : 0;
        }

        /// <summary>The file of another kind beside a settings file.</summary>
        internal static string Sibling(string path, int kind)
        {
            string[] parts = Path.GetFileName(path).Split('_');
            return Path.Combine(Path.GetDirectoryName(path), parts[0] + "_" + Kinds[kind] + "_" + parts[2]);
        }

        internal static CSVFile Read(string path, out string header)
        {
            ZipFileClr zip = new ZipFileClr(path);
            CSVFile file = new CSVFile();
            file.CSVDataList.AddRange(Parse(zip.Unzip()));
            file.ModelInfo = zip.ModelInfo;
            file.TypeInfo = KindOf(path);
            header = zip.Header;
            return file;
        }

        /// <summary>Writes the file into the folder for the model of the header; returns its path.</summary>
        internal static string Write(string folder, string header, int modelInfo, CSVFile file)
        {
            string csv = Path.Combine(folder, header.Substring(1, 3) + "_" + Kinds[file.TypeInfo] + "_S1.csv");
            File.WriteAllText(csv, string.Join("\r\n", file.CSVDataList.Cast<IEnumerable>().Select(row => string.Join(",", row.Cast<string>().Select(Quote)))) + "\r\n");
            ZipFileClr zip = new ZipFileClr(csv);
            zip.Header = header;
            string path = zip.Zip(modelInfo);
            File.Delete(csv);
            return path;
        }

        private static string Quote(string field)
        {
            field = field ?? "";
            return field.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? field : "\"" + field.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>The rows of CSV text (fields in double quotes may hold commas, quotes and line breaks).</summary>
        private static List<string[]> Parse(string text)
        {
            List<string[]> rows = new List<string[]>();
            List<string> row = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted && c == '"' && i + 1 < text.Length && text[i + 1] == '"')
                    field.Append(text[++i]);
                else if (c == '"')
                    quoted = !quoted;
                else if (quoted || (c != ',' && c != '\r' && c != '\n'))
                    field.Append(c);
                else if (c == ',')
                {
                    row.Add(field.ToString());
                    field.Clear();
                }
                else if (c == '\n' || text.Length == i + 1 || text[i + 1] != '\n')
                {
                    row.Add(field.ToString());
                    field.Clear();
                    rows.Add(row.ToArray());
                    row.Clear();
                }
            }
            if (field.Length > 0 || row.Count > 0)
            {
                row.Add(field.ToString());
                rows.Add(row.ToArray());
            }
            return rows;
        }
    }
}
