using System;
using System.Collections;
using System.IO;
using Fenvevo.Core.Xml;
using InportExportDataController.EntryParser;
using InportExportDataController.ModelData;
using ObjectConverter;

namespace InportExportDataController
{
    /// <summary>The controller the ID-register tool calls for a settings file ("" when saving).</summary>
    public class IDRegisterManager
    {
        public static IDRegisterInterface GetController(string binPath)
        {
            return DataController.For(binPath);
        }
    }

    /// <summary>The controller the setup tool calls for a settings file ("" when saving).</summary>
    public class SetupTool2Manager
    {
        public static SetupTool2Interface GetController(string binPath)
        {
            return DataController.For(binPath);
        }
    }

    /// <summary>
    /// Opens device settings files as the editor's XML (FileInfomation.XMLTempFilePath) and saves that XML back as
    /// device files (into FileInfomation.SaveFolderPath). Failures are exceptions whose message is a localization key.
    /// </summary>
    internal abstract class DataController : IDRegisterInterface, SetupTool2Interface
    {
        /// <summary>The controller for the file's models; for "" the one of FileInfomation.ModelInfo.</summary>
        internal static DataController For(string path)
        {
            HeaderInfo header = new HeaderInfo();
            bool newer = string.IsNullOrEmpty(path) ? FileInfomation.getInstance().ModelInfo == 17
                : new HeaderAnalyzer().analyze(path, ref header) == ANALYZE_RESULT.ANALYZE_RESULT_OK;
            return newer ? (DataController)new EntryDataController() : new CSVDataController();
        }

        public void newFile()
        {
            FileInfomation.getInstance().setDefautVale();
        }

        public abstract void onOpen(string csvFilePath, string password);
        public abstract void onConvert(string csvFilePath);
        public abstract ArrayList onSave(string xmlFilePath, string password);
    }

    /// <summary>The older models: zipped CSV files, converted by the CSV parsers through the model column maps.</summary>
    internal class CSVDataController : DataController
    {
        /// <summary>The kind of data (FileInfomation.TypeInfo) of each kind of file (TypeInfomation).</summary>
        private static readonly int[] DataOf = { 0, 1, 1, 1, 5, 6, 2, 4, 2, 3, 4, 4, 2 };
        /// <summary>
        /// The files read for a kind of data; those after the '|' may be missing. The card data (UA3) is merged into
        /// the users before the simple logins (UA7) join them.
        /// </summary>
        private static readonly string[] Groups = { "", "AD1 AD2 OT", "UA1|UA3 UA7", "", "", "AC1|AC2", "AC2", "" };

        public override void onOpen(string path, string password)
        {
            int kind = DataOf[SettingsFiles.KindOf(path)];
            if (Groups[kind] == "")
                throw new Exception("binFileIsInvalid");
            string[] parts = Groups[kind].Split('|');
            ArrayList files = new ArrayList();
            string header = "";
            foreach (string name in string.Join(" ", parts).Split(' '))
            {
                string file = SettingsFiles.Sibling(path, Array.IndexOf(SettingsFiles.Kinds, name));
                if (File.Exists(file))
                    files.Add(SettingsFiles.Read(file, out header));
                else if (parts[0].Contains(name))
                    throw new Exception("file_missing");
            }
            FileInfomation info = FileInfomation.getInstance();
            info.TypeInfo = kind;
            info.ModelInfo = ((CSVFile)files[0]).ModelInfo;
            info.HeaderInfo = header;
            Parser(kind).parseCSVData(files);
        }

        /// <summary>Packs a CSV file into the settings file beside it, for the model of FileInfomation.</summary>
        public override void onConvert(string csvFilePath)
        {
            ZipFileClr zip = new ZipFileClr(csvFilePath);
            zip.Header = FileInfomation.getInstance().HeaderInfo;
            zip.Zip(FileInfomation.getInstance().ModelInfo);
        }

        public override ArrayList onSave(string xmlFilePath, string password)
        {
            FileInfomation info = FileInfomation.getInstance();
            string folder = Directory.Exists(info.SaveFolderPath) ? info.SaveFolderPath : Path.GetDirectoryName(info.SaveFolderPath);
            ArrayList saved = new ArrayList();
            foreach (CSVFile file in Parser(info.TypeInfo).parseXMLData(xmlFilePath))
                saved.Add(SettingsFiles.Write(folder, info.HeaderInfo, info.ModelInfo, file));
            return saved;
        }

        private static CSVParser Parser(int kind)
        {
            switch (kind)
            {
                case 1: return new AddressParser();
                case 2: return new UserListParser();
                case 5: return new AccountListParser();
                case 6: return new AccountSettingParser();
                default: throw new Exception("binFileIsInvalid");
            }
        }
    }

    /// <summary>The newer models (ModelInfo 17): the device's entry files, converted by the entry parsers.</summary>
    internal class EntryDataController : DataController
    {
        public override void onOpen(string path, string password)
        {
            HeaderInfo header = new HeaderInfo(), check = new HeaderInfo();
            new HeaderAnalyzer().analyze(path, ref header);
            FileInfomation info = FileInfomation.getInstance();
            info.ModelInfo = 17;
            info.ConvInfo_ModelCode = header.machine_code;
            info.ConvInfo_ModelType = new[] { "4in1", "3in1", "Printer", "" }[(int)header.model];
            info.ConvInfo_ColorType = new[] { "Color", "Mono", "" }[(int)header.color_type];
            EntryConverter converter;
            switch (header.file_type)
            {
                case FILE_TYPE.FILE_TYPE_USER: info.TypeInfo = 2; converter = new ObjectConverter.User.UserInformation(); break;
                case FILE_TYPE.FILE_TYPE_USER_COUNT: info.TypeInfo = 2; converter = new ObjectConverter.User.SimpleLoginInformation(); break;
                case FILE_TYPE.FILE_TYPE_USER_AUTH_GROUP: info.TypeInfo = 3; converter = new ObjectConverter.User.GroupAuthorizationInformation(); break;
                case FILE_TYPE.FILE_TYPE_USER_AUTH_SETTING: info.TypeInfo = 4; converter = new ObjectConverter.User.AuthenticationAuthorizationConfiguration.UserAuthentication(); break;
                case FILE_TYPE.FILE_TYPE_SIMPLE_LOGIN_AUTH_SETTING: info.TypeInfo = 4; converter = new ObjectConverter.User.AuthenticationAuthorizationConfiguration.SimpleLogin(); break;
                case FILE_TYPE.FILE_TYPE_AUTH_NETWORK_SETTING: info.TypeInfo = 4; converter = new ObjectConverter.User.AuthenticationAuthorizationConfiguration.NetworkUserProperty(); break;
                case FILE_TYPE.FILE_TYPE_GROUP_AUTH_SETTING: info.TypeInfo = 4; converter = new ObjectConverter.User.AuthenticationAuthorizationConfiguration.GroupAuthorization(); break;
                case FILE_TYPE.FILE_TYPE_INDIVISUAL_AUTH_SETTING: info.TypeInfo = 4; converter = new ObjectConverter.User.AuthenticationAuthorizationConfiguration.EachFunctionLogin(); break;
                case FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING_LIST: info.TypeInfo = 5; converter = new ObjectConverter.JobAccount.AccountInformation(); break;
                case FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING: info.TypeInfo = 6; converter = new ObjectConverter.JobAccount.AccountConfiguration(); break;
                case FILE_TYPE.FILE_TYPE_FAX_CONFIGURATION: info.TypeInfo = 7; converter = new ObjectConverter.FaxSetting.FaxConfiguration(); break;
                default: throw new Exception("binFileIsInvalid");
            }
            CONVERT_RESULT result = converter.deserialize(path, ref check, password, true);
            if (result != CONVERT_RESULT.SUCCESS)
                throw new Exception(result == CONVERT_RESULT.PASSWORD_ERROR ? "incorrect_password" : "binFileIsInvalid");
            switch (info.TypeInfo)
            {
                case 2: new UserListEntryParser().entryToXML(path, password, header); break;
                case 3: new DeviceNetworkGroupEntryParsser().entryToXML(path, password, header); break;
                case 4: new DeviceAuthSettingEntryParser().entryToXML(path, password, header); break;
                case 5: new AccountListEntryParser().entryToXML(path, password, header); break;
                case 6: new AccountSettingsEntryParser().entryToXML(path, password, header); break;
                default: new DeviceFAXSettingsEntryParser().entryToXML(path, password, header); break;
            }
        }

        public override void onConvert(string csvFilePath)
        {
            throw new Exception("binFileIsInvalid");
        }

        /// <summary>
        /// In the ID Register mode SaveFolderPath is the file chosen: the user list's writer writes it as it is, the
        /// others write into a folder. The account list, the accounting settings and the network groups (Open reads
        /// them from the path given) are written into a new folder and take the chosen name; the other files are
        /// written beside it under their own names (Open reads them so).
        /// </summary>
        public override ArrayList onSave(string xmlFilePath, string password)
        {
            FileInfomation info = FileInfomation.getInstance();
            string chosen = info.SaveFolderPath;
            if (info.TypeInfo == 2 || Directory.Exists(chosen))
                return Save(xmlFilePath, password);
            bool named = info.TypeInfo == 3 || info.TypeInfo == 5 || info.TypeInfo == 6;
            info.SaveFolderPath = named ? Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName : Path.GetDirectoryName(chosen);
            try
            {
                ArrayList saved = Save(xmlFilePath, password);
                if (named && saved.Count == 1)
                {
                    File.Copy((string)saved[0], chosen, true);
                    saved[0] = chosen;
                }
                return saved;
            }
            finally
            {
                if (named)
                    Directory.Delete(info.SaveFolderPath, true);
                info.SaveFolderPath = chosen;
            }
        }

        private static ArrayList Save(string xmlFilePath, string password)
        {
            switch (FileInfomation.getInstance().TypeInfo)
            {
                case 2: return new UserListEntryParser().xmlToEntry(xmlFilePath, password);
                case 3: return new DeviceNetworkGroupEntryParsser().xmlToEntry(xmlFilePath, password);
                case 4: return new DeviceAuthSettingEntryParser().xmlToEntry(xmlFilePath, password);
                case 5: return new AccountListEntryParser().xmlToEntry(xmlFilePath, password);
                case 6: return new AccountSettingsEntryParser().xmlToEntry(xmlFilePath, password);
                case 7: return new DeviceFAXSettingsEntryParser().xmlToEntry(xmlFilePath, password);
                default: throw new Exception("binFileIsInvalid");
            }
        }
    }
}
