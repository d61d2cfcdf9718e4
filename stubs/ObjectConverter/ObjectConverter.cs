// Stand-in for the device maker's ObjectConverter library (not served by any registry): reads and writes the
// device settings files (IEP_*) as entry objects. A file written here is one header line
//   IEP;<model>;<color>;<machine code>;<file type>;<area code>;<category>;<KCFG header>;<salt>;<check>
// followed by the entry objects as XML. A file written with a password holds that XML encrypted (AES) with a key
// derived from the password; salt and check are empty for a file without one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

[assembly: InternalsVisibleTo("ImpExp")]

namespace ObjectConverter
{
    public enum CONVERT_RESULT { SUCCESS, PASSWORD_ERROR, FILE_NON_EXISTENCE, INCAMPATIBLE }
    public enum ANALYZE_RESULT { ANALYZE_RESULT_OK, ANALYZE_RESULT_NG }
    public enum MODEL_TYPE { MODEL_4IN1, MODEL_3IN1, PRINTER_MODEL, MODEL_ALL }
    public enum COLOR_TYPE { COLOR_MODEL, MONO_MODEL, UNKNOWN_MODEL }
    public enum FILE_TYPE
    {
        FILE_TYPE_JOB_ACCOUNTING, FILE_TYPE_JOB_ACCOUNTING_LIST, FILE_TYPE_ABD_IND, FILE_TYPE_ABD_GRP, FILE_TYPE_ABD_OTHER,
        FILE_TYPE_USER, FILE_TYPE_USER_COUNT, FILE_TYPE_USER_AUTH_SETTING, FILE_TYPE_AUTH_NETWORK_SETTING,
        FILE_TYPE_GROUP_AUTH_SETTING, FILE_TYPE_INDIVISUAL_AUTH_SETTING, FILE_TYPE_SIMPLE_LOGIN_AUTH_SETTING,
        FILE_TYPE_USER_AUTH_GROUP, FILE_TYPE_FAX_CONFIGURATION
    }
    public enum AREA_CODE { ALL, AREA_MPM, Domestic, Invalid_Area, AREA_CODE_KTU, AREA_CODE_NONE }
    public enum CATEGORY_TYPE
    {
        AUTHENTICATION_IDENTIFICATION_AUTHORITY, CATEGORY_DEVICE_FILE_ACCOUN, ECO, BACKUP, Multi_Function_Peripheral_Family, C_SM
    }
    public enum KCFG_HEADER_SETTING { KCFG_HEADER_OFF, KCFG_HEADER_ON }

    /// <summary>
    /// The header of a settings file: the model it is for and what it holds.
    /// </summary>
    public class HeaderInfo
    {
        public MODEL_TYPE model;
        public COLOR_TYPE color_type;
        public string machine_code;
        public FILE_TYPE file_type;
        public AREA_CODE area_code;
        public CATEGORY_TYPE category_type;
    }

    public class SerializeOption
    {
        /// <summary>Whether the file is marked to be sent to the device wrapped in its KCFG command.</summary>
        public KCFG_HEADER_SETTING kcfg_header;
    }

    public class HeaderAnalyzer
    {
        public ANALYZE_RESULT analyze(string path, ref HeaderInfo header)
        {
            string[] fields = SettingsFile.ReadHeader(path);
            if (fields == null)
                return ANALYZE_RESULT.ANALYZE_RESULT_NG;
            header = SettingsFile.ToHeader(fields);
            return ANALYZE_RESULT.ANALYZE_RESULT_OK;
        }
    }

    /// <summary>A converter between one kind of settings file and its entry objects.</summary>
    public abstract class EntryConverter
    {
        /// <param name="withPassword">false refuses a file that has a password (templates have none)</param>
        public abstract CONVERT_RESULT deserialize(string path, ref HeaderInfo header, string password, bool withPassword);
    }

    /// <summary>
    /// A converter whose entry objects are T (the XML root is the converter's name, so a file of another kind is
    /// refused as incompatible).
    /// </summary>
    public abstract class EntryConverter<T> : EntryConverter where T : class
    {
        private static readonly Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();
        private static readonly XmlSerializerNamespaces noNamespaces = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });
        protected T value;

        private XmlSerializer Serializer()
        {
            lock (serializers)
            {
                XmlSerializer s;
                if (!serializers.TryGetValue(GetType(), out s))
                    serializers[GetType()] = s = new XmlSerializer(typeof(T), new XmlRootAttribute(GetType().Name));
                return s;
            }
        }

        public override CONVERT_RESULT deserialize(string path, ref HeaderInfo header, string password, bool withPassword)
        {
            if (!File.Exists(path))
                return CONVERT_RESULT.FILE_NON_EXISTENCE;
            byte[] body;
            string[] fields = SettingsFile.Read(path, withPassword ? password : null, out body);
            if (fields == null)
                return CONVERT_RESULT.INCAMPATIBLE;
            if (body == null)
                return CONVERT_RESULT.PASSWORD_ERROR;
            try
            {
                value = (T)Serializer().Deserialize(new MemoryStream(body));
            }
            catch (InvalidOperationException)
            {
                return CONVERT_RESULT.INCAMPATIBLE;
            }
            header = SettingsFile.ToHeader(fields);
            return CONVERT_RESULT.SUCCESS;
        }

        /// <param name="usePassword">true encrypts the file with the password</param>
        public CONVERT_RESULT serialize(string path, HeaderInfo header, SerializeOption option, string password, bool usePassword)
        {
            MemoryStream body = new MemoryStream();
            Serializer().Serialize(body, value, noNamespaces);
            SettingsFile.Write(path, SettingsFile.FromHeader(header, option), body.ToArray(), usePassword ? password ?? "" : null);
            return CONVERT_RESULT.SUCCESS;
        }
    }

    /// <summary>
    /// The layout of a settings file (see the top of this file).
    /// </summary>
    internal static class SettingsFile
    {
        private const string Magic = "IEP";
        private const int Salt = 7, Check = 8;

        /// <summary>The header fields, or null when the file is missing or is no settings file.</summary>
        internal static string[] ReadHeader(string path)
        {
            byte[] body;
            return File.Exists(path) ? Split(File.ReadAllBytes(path), out body) : null;
        }

        /// <summary>
        /// The header fields (null when the file is no settings file) and the body, decrypted with the password
        /// (body null when the file has a password and the one given is null or wrong).
        /// </summary>
        internal static string[] Read(string path, string password, out byte[] body)
        {
            string[] fields = Split(File.ReadAllBytes(path), out body);
            if (fields == null || fields[Salt] == "")
                return fields;
            byte[] salt = Convert.FromBase64String(fields[Salt]);
            byte[] keys = password == null ? null : Keys(password, salt);
            if (keys == null || Convert.ToBase64String(keys, 48, 16) != fields[Check])
            {
                body = null;
                return fields;
            }
            using (Aes aes = Create(keys))
                body = aes.CreateDecryptor().TransformFinalBlock(body, 0, body.Length);
            return fields;
        }

        /// <summary>Writes a settings file; a password that is not null encrypts the body.</summary>
        internal static void Write(string path, string[] fields, byte[] body, string password)
        {
            fields[Salt] = fields[Check] = "";
            if (password != null)
            {
                byte[] salt = new byte[16];
                using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                    random.GetBytes(salt);
                byte[] keys = Keys(password, salt);
                using (Aes aes = Create(keys))
                    body = aes.CreateEncryptor().TransformFinalBlock(body, 0, body.Length);
                fields[Salt] = Convert.ToBase64String(salt);
                fields[Check] = Convert.ToBase64String(keys, 48, 16);
            }
            using (FileStream file = File.Create(path))
            {
                byte[] head = Encoding.UTF8.GetBytes(Magic + ";" + string.Join(";", fields) + "\n");
                file.Write(head, 0, head.Length);
                file.Write(body, 0, body.Length);
            }
        }

        internal static string[] FromHeader(HeaderInfo h, SerializeOption option)
        {
            return new string[] { h.model.ToString(), h.color_type.ToString(), h.machine_code ?? "", h.file_type.ToString(),
                h.area_code.ToString(), h.category_type.ToString(), option.kcfg_header.ToString(), "", "" };
        }

        internal static HeaderInfo ToHeader(string[] f)
        {
            HeaderInfo h = new HeaderInfo();
            h.model = (MODEL_TYPE)Enum.Parse(typeof(MODEL_TYPE), f[0]);
            h.color_type = (COLOR_TYPE)Enum.Parse(typeof(COLOR_TYPE), f[1]);
            h.machine_code = f[2];
            h.file_type = (FILE_TYPE)Enum.Parse(typeof(FILE_TYPE), f[3]);
            h.area_code = (AREA_CODE)Enum.Parse(typeof(AREA_CODE), f[4]);
            h.category_type = (CATEGORY_TYPE)Enum.Parse(typeof(CATEGORY_TYPE), f[5]);
            return h;
        }

        private static string[] Split(byte[] data, out byte[] body)
        {
            body = null;
            int end = Array.IndexOf(data, (byte)'\n');
            if (end < 0)
                return null;
            string[] f = Encoding.UTF8.GetString(data, 0, end).Split(';');
            if (f.Length != 10 || f[0] != Magic)
                return null;
            body = new byte[data.Length - end - 1];
            Array.Copy(data, end + 1, body, 0, body.Length);
            string[] fields = new string[9];
            Array.Copy(f, 1, fields, 0, 9);
            return fields;
        }

        /// <summary>64 bytes from the password: the AES key (32), its IV (16) and the password check (16).</summary>
        private static byte[] Keys(string password, byte[] salt)
        {
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password), salt, 10000))
                return derive.GetBytes(64);
        }

        private static Aes Create(byte[] keys)
        {
            Aes aes = Aes.Create();
            byte[] key = new byte[32], iv = new byte[16];
            Array.Copy(keys, 0, key, 0, 32);
            Array.Copy(keys, 32, iv, 0, 16);
            aes.Key = key;
            aes.IV = iv;
            return aes;
        }
    }
}
