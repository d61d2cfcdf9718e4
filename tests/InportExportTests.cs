/*
 * Tests open device settings files through the setup tool's controllers, SetupTool2Manager and
 * IDRegisterManager. Opening writes an editor XML document to FileInfomation's XMLTempFilePath;
 * the tests then save that XML back into device files and compare the results. Older-model files
 * are built by OldFile as CSV rows packed with a header and a model number. Newer-model files are
 * built by NewFile, which edits a template from the DummyFile folder through an EntryConverter.
 * The controllers and the tests share the fields of the FileInfomation instance, so each round
 * trip must run in order: reset, open, set SaveFolderPath, save. The flag file written by Mode
 * selects which tool the code acts as. The last cases cover password checks and
 * ImpExpFacade.convert between machine codes, with its log and diff files.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Fenvevo.Core.Xml;
using gartedor_xml_schemata.xxkoxxkocxx001;
using impexp_exception;
using InportExportDataController;
using ObjectConverter;
using ObjectConverter.FaxSetting;
using ObjectConverter.JobAccount;
using ObjectConverter.User;
using ObjectConverter.User.AuthenticationAuthorizationConfiguration;
using Xunit;

namespace Fenvevo.Tests
{
    /// <summary>
    /// Part 012 as the setup tool calls it: device files opened to the editor's XML and saved back.
    /// </summary>
    public class InportExportTests : IDisposable
    {
        /// <summary>
        /// Each test instance has its own temporary folder, which holds the device, saved and other
        /// folders.
        /// </summary>
        private readonly string dir = WorkbenchStartTests.TempDir();
        /// <summary>
        /// The controllers write their results, such as TypeInfo and XMLTempFilePath, into this
        /// instance, and the tests read them from it.
        /// </summary>
        private readonly FileInfomation info = FileInfomation.getInstance();

        public InportExportTests()
        {
            Mode("SetupToolConf");
        }

        /// <summary>
        /// Restores the SetupToolConf flag after a test that switched to IDRConf.
        /// </summary>
        public void Dispose()
        {
            Mode("SetupToolConf"); // the profile shipped beside the setup tool
        }

        /// <summary>The tool's mode: the flag file in the application folder (SetupToolConf, IDRConf or none).</summary>
        private static void Mode(string flag)
        {
            // Both flag files are deleted first, so at most one remains; File.Delete does not
            // throw when a file is missing.
            foreach (string name in new[] { "SetupToolConf", "IDRConf" })
                File.Delete(AppDomain.CurrentDomain.BaseDirectory + name);
            // A null flag leaves no flag file at all.
            if (flag != null)
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + flag, "");
        }

        private string Folder(string name)
        {
            // CreateDirectory returns the existing folder when it is already there, so repeated
            // calls with "device" write into the same folder.
            return Directory.CreateDirectory(Path.Combine(dir, name)).FullName;
        }

        /// <summary>An older model's settings file as the device writes it.</summary>
        private string OldFile(string name, string header, int model, params string[] rows)
        {
            return OldFile(Folder("device"), name, header, model, rows);
        }

        /// <summary>
        /// Writes the rows joined by CRLF with a final CRLF, packs the CSV with the given header
        /// and model number, and deletes the CSV. It returns the path that Zip produces.
        /// </summary>
        internal static string OldFile(string folder, string name, string header, int model, params string[] rows)
        {
            string csv = Path.Combine(folder, name + ".csv");
            File.WriteAllText(csv, string.Join("\r\n", rows) + "\r\n");
            ZipFileClr zip = new ZipFileClr(csv);
            zip.Header = header;
            string path = zip.Zip(model);
            File.Delete(csv);
            return path;
        }

        /// <summary>Opens a file as the tool does, saves the XML into a new folder and returns the files written.</summary>
        private ArrayList OpenAndSave(string path, string password)
        {
            // Resets the shared info before each open, so nothing left over from an earlier round
            // trip is reused.
            info.setDefautVale();
            SetupTool2Manager.GetController(path).onOpen(path, password);
            // Names each save folder after the count of folders in dir: with only "device" present
            // the first save goes to "saved1", and the next to "saved2".
            info.SaveFolderPath = Folder("saved" + Directory.GetDirectories(dir).Length);
            // Save passes an empty path and the XML that the open wrote.
            return SetupTool2Manager.GetController("").onSave(info.XMLTempFilePath, password);
        }

        /// <summary>The header and the sorted rows of a settings file of an older model.</summary>
        internal static string Rows(string path)
        {
            // Empty lines are dropped, the first line is kept in place and the rest are sorted, so
            // a change in row order does not count. For example, the lines "h", "2,x" and "1,y"
            // give "h|1,y|2,x".
            string[] rows = new ZipFileClr(path).Unzip().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            return rows[0] + "|" + string.Join("|", rows.Skip(1).OrderBy(r => r));
        }

        private void AssertSavedAsOpened(ArrayList saved, params string[] files)
        {
            // The file names must match in the same order; the contents are then compared with
            // Rows.
            Assert.Equal(files.Select(Path.GetFileName), saved.Cast<string>().Select(Path.GetFileName));
            for (int i = 0; i < files.Length; i++)
                Assert.Equal(Rows(files[i]), Rows((string)saved[i]));
        }

        [Fact]
        public void AddressBookOfOlderModelRoundTrips()
        {
            string ad1 = OldFile("2H7_AD1_S1", "02H7v103", 2,
                "addr_id,name,furigana,category_flag,keisyou,mail_addr,fax_number,fax_speed,smb_host,smb_path,smb_port,smb_login,smb_passwd,ftp_host,ftp_path,ftp_port,ftp_login,ftp_passwd,fax_box_id",
                "1,Alice,ALICE,31,2,alice@example.com,,1,,,445,,,,,21,,,0000",
                "2,Bob,BOB,31,1,,0311112222,2,fs01,share,445,bob,\"se,cret\",,,21,,,0012");
            string ad2 = OldFile("2H7_AD2_S1", "02H7v103", 2, "group_id,group_name,group_furigana,member_id,category", "1,Team,TEAM,1,1", "1,Team,TEAM,2,2");
            string ot = OldFile("2H7_OT_S1", "02H7v103", 2, "key_no,addr_id,addr_type,category,name", "1,1,PADDRESS,1,Alice", "2,2,PADDRESS,2,Bob");

            // Only the OT file is opened, yet the save writes all three files, so the open also
            // reads the AD1 and AD2 files beside it.
            ArrayList saved = OpenAndSave(ot, "");

            Assert.Equal(1, info.TypeInfo);
            string xml = File.ReadAllText(info.XMLTempFilePath);
            Assert.Contains("IdMail=\"1\" IdFAX=\"2\"", xml);
            // The SMB password, which contains a comma, must not appear in the XML.
            Assert.DoesNotContain("se,cret", xml);
            AssertSavedAsOpened(saved, ad1, ad2, ot);
        }

        /// <summary>An older model's account list and accounting settings (2GR_AC1_S1, 2GR_AC2_S1) in the folder.</summary>
        internal static string[] OldAccounts(string folder)
        {
            // The method is internal static so that other tests can build the same pair of account
            // files in their own folder.
            return new[] { OldFile(folder, "2GR_AC1_S1", "02GRv100", 1,
                "account_id,account_name,furigana,print_total_mode,print_total_max,print_color_mode,print_color_max,print_single_mode,print_single_max,copy_total_mode,copy_total_max,copy_color_mode,copy_color_max,copy_single_mode,copy_single_max,scan_total_mode,scan_total_max,scan_other_mode,scan_other_max,fax_tx_mode,fax_tx_max,fax_port",
                "100,Sales,SALES,1,500,0,9999999,0,9999999,2,300,0,9999999,0,9999999,0,9999999,1,50,0,9999999,2",
                "200,Lab,LAB,0,9999999,1,20,0,9999999,0,9999999,0,9999999,0,9999999,0,9999999,0,9999999,1,10,0"),
                OldFile(folder, "2GR_AC2_S1", "02GRv100", 1,
                "account_mode,management,error_report,error_cancel,print_permission,balance_pattern,total_printer_max,color_printer_max,total_allprint_max,fullcolor_allprint_max,copy_total_max,copy_color_max,copy_single_max,fax_max,scan_max," +
                "paper_sum_total_1_set,paper_sum_total_1_size,paper_sum_total_2_set,paper_sum_total_2_size,paper_sum_total_3_set,paper_sum_total_3_size,paper_sum_total_4_set,paper_sum_total_4_size,paper_sum_total_5_set,paper_sum_total_5_size," +
                "paper_sum_total_1_type,paper_sum_total_2_type,paper_sum_total_3_type,paper_sum_total_4_type,paper_sum_total_5_type",
                "0,0,1,3,1,2,50000,20000,50000,20000,30000,10000,5000,100,200,1,8,0,0,1,9,0,0,1,13,1,2,0,0,0") };
        }

        [Fact]
        public void AccountsOfOlderModelRoundTrip()
        {
            string[] files = OldAccounts(Folder("device"));
            string ac1 = files[0], ac2 = files[1];
            ArrayList list = OpenAndSave(ac1, "");
            // The account list opens as type 5 and the accounting settings below as type 6.
            Assert.Equal(5, info.TypeInfo);
            string accounts = File.ReadAllText(info.XMLTempFilePath);
            // Sales has print_total_mode 1 and print_total_max 500, which the XML shows as
            // "1(500)".
            Assert.Contains("<PrintTotalR value=\"1(500)\" />", accounts);
            // The accounts keep their file order in the XML.
            Assert.True(accounts.IndexOf("\"Sales\"") < accounts.IndexOf("\"Lab\""));
            AssertSavedAsOpened(list, ac1);

            ArrayList settings = OpenAndSave(ac2, "");
            Assert.Equal(6, info.TypeInfo);
            Assert.Contains("<AccountModeMain value=\"0\" />", File.ReadAllText(info.XMLTempFilePath));
            AssertSavedAsOpened(settings, ac2);
        }

        [Fact]
        public void UsersOfOlderModelRoundTripInBothTools()
        {
            string ua1 = OldFile("2K3_UA1_S1", "02K3v103", 12,
                "login_name,user_name,furigana,password,mail_addr,account_id,authority,group_id,language,print_permit,copy_permit,send_permit",
                "Admin,Administrator,ADMIN,admin00,,100000000,1,,0,1,1,1", "user1,User One,USERONE,pass1,user1@example.com,200,0,3,1,0,1,1");
            string ua7 = OldFile("2K3_UA7_S1", "02K3v103", 12,
                "number,name,icon,auth_mode,simple_local_user_name,simple_login_name,simple_login_password,domain_name,password_login",
                "1,Quick,5,0,user1,user1,,,0", "2,Net,6,1,netuser,netuser,netpass,CORP,1");
            string cards = "login_name,card_type,id_length,card_id,company_code_length,company_code,employee_code_length,employee_code";
            string ua3 = OldFile("2K3_UA3_S1", "02K3v103", 12, cards, "Admin,1,0,,0,,0,", "user1,1,8,12345678,0,,0,");

            // Opening UA1 also reads UA7 from the same folder, and the save writes both files.
            ArrayList setup = OpenAndSave(ua1, "");
            string xml = File.ReadAllText(info.XMLTempFilePath);
            Assert.Contains("UserGroupID=\"3\"", xml);
            // The simple login password is kept out of the XML.
            Assert.DoesNotContain("netpass", xml);
            AssertSavedAsOpened(setup, ua1, ua7);

            // In IDRConf mode, IDRegisterManager opens the card file UA3 and saves the users
            // together with their cards.
            Mode("IDRConf");
            info.setDefautVale();
            IDRegisterManager.GetController(ua3).onOpen(ua3, "");
            Assert.Contains("UserIdCardInformation=\"12345678\"", File.ReadAllText(info.XMLTempFilePath));
            info.SaveFolderPath = Path.Combine(Folder("idr"), "users.bin");
            AssertSavedAsOpened(IDRegisterManager.GetController("").onSave(info.XMLTempFilePath, ""), ua1, ua3);

            // a card of a login that no user has leaves the users and their cards
            OldFile("2K3_UA3_S1", "02K3v103", 12, cards, "ghost,1,8,87654321,0,,0,", "user1,1,8,12345678,0,,0,");
            // OldFile wrote over UA3 in the same device folder, so this opens the new rows.
            IDRegisterManager.GetController(ua3).onOpen(ua3, "");
            Assert.Contains("UserIdCardInformation=\"12345678\"", File.ReadAllText(info.XMLTempFilePath));
        }

        private static string Dummy(string name)
        {
            // Template files are read from the DummyFile folder in the application's base
            // directory.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DummyFile", name);
        }

        /// <summary>Writes a newer model's device file (code 02XC unless given) with its entries.</summary>
        private string NewFile<C>(string name, FILE_TYPE type, Action<C> change, string code = "02XC", string password = "") where C : EntryConverter, new()
        {
            // Loads the template of the same name, applies change, and then writes it under a new
            // header with the given machine code and file type. A non-empty password also sets the
            // last argument of serialize to true. The file is written into the device folder
            // without an extension.
            C converter = new C();
            HeaderInfo header = new HeaderInfo();
            converter.deserialize(Dummy(name), ref header, "", false);
            change(converter);
            header = new HeaderInfo { model = MODEL_TYPE.MODEL_4IN1, color_type = COLOR_TYPE.COLOR_MODEL, machine_code = code, file_type = type };
            string path = Path.Combine(Folder("device"), name);
            typeof(C).GetMethod("serialize").Invoke(converter, new object[] { path, header, new SerializeOption(), password, password != "" });
            return path;
        }

        /// <summary>The XML without the protected passwords (protected anew on each open).</summary>
        private static string NoPasswords(string xml)
        {
            // Removes every Password attribute together with its quoted value, so User
            // Password="abc" turns into User; the same text on both sides of the comparison then
            // matches.
            return Regex.Replace(xml, "Password=\"[^\"]*\"", "");
        }

        /// <summary>Opens, saves, opens the saved file: both XML documents are the same; returns the first.</summary>
        private string NewModelRoundTrip(string path, int typeInfo, params string[] files)
        {
            ArrayList saved = OpenAndSave(path, "");
            string xml = File.ReadAllText(info.XMLTempFilePath);
            // These newer-model files open with model info 17; the names of the saved files are
            // checked in order.
            Assert.Equal(17, info.ModelInfo);
            Assert.Equal(typeInfo, info.TypeInfo);
            Assert.Equal(files, saved.Cast<string>().Select(Path.GetFileName));
            string again = (string)saved[0];
            // The first saved file is opened again, and the new XML must equal the first one once
            // passwords are removed.
            SetupTool2Manager.GetController(again).onOpen(again, "");
            Assert.Equal(NoPasswords(xml), NoPasswords(File.ReadAllText(info.XMLTempFilePath)));
            return xml;
        }

        [Fact]
        public void AccountsOfNewerModelRoundTrip()
        {
            string list = NewFile<AccountInformation>("IEP_AC_S2", FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING_LIST, c =>
            {
                ACCOUNT_INFORMATION_ENTRY a = c.getAccountInformation()[0];
                a.group.code = "100";
                a.group.name = "Sales";
                a.group.furigana = "SALES";
                a.limit.limit_setting = new[] { new RESTRICTION_SETTING_ENTRY { kind = telbelia_account_management.COUNTER_KIND_TYPE.COPY_EXEC, mode = LIMIT_TYPE.LIMITED, count = 300 } };
            });
            // A COPY_EXEC limit of LIMITED with a count of 300 appears as "1(300)".
            Assert.Contains("<CopyTotalR value=\"1(300)\" />", NewModelRoundTrip(list, 5, "IEP_AC_S2"));

            string settings = NewFile<AccountConfiguration>("IEP_AC_S1", FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING, c =>
            {
                c.getAccountManagement().media_counter_setting[1].paper_size = telbelia_account_management.ACCOUNT_PAPER_SIZE_TYPE.A4;
            });
            string xml = NewModelRoundTrip(settings, 6, "IEP_AC_S1");
            Assert.Contains("<AccountModeMain value=\"0\" />", xml);
            Assert.Contains("<MediaSize value=\"A4\" />", xml);

            // a device file without the job accounting mode opens in the default mode
            OpenAndSave(NewFile<AccountConfiguration>("IEP_AC_S1", FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING, c => c.setJobAccountingSetting(null)), "");
            Assert.Contains("<ManagementType value=\"0\" />", File.ReadAllText(info.XMLTempFilePath));
        }

        [Fact]
        public void UsersOfNewerModelRoundTrip()
        {
            string users = NewFile<UserInformation>("IEP_UA_S1", FILE_TYPE.FILE_TYPE_USER, c =>
            {
                telbelia_user_list.USER_INFORMATION_ENTRY u = c.getUserInformation()[0];
                u.login_user_name = "user1";
                u.user_name = "User One";
                u.login_user_password = "pass1";
                u.account_code = "200";
                u.group_id = 3;
                u.group_idSpecified = true;
            });
            // S8 is written into the same folder, so opening S1 also reads it, and the save writes
            // both.
            NewFile<SimpleLoginInformation>("IEP_UA_S8", FILE_TYPE.FILE_TYPE_USER_COUNT, c =>
            {
                c.getSimpleLoginInformation()[0].name = "Quick";
                c.getSimpleLoginInformation()[0].local_user_setting.login_user_name = "user1";
            });
            string xml = NewModelRoundTrip(users, 2, "IEP_UA_S1", "IEP_UA_S8");
            Assert.Contains("UserLogin=\"user1\"", xml);
            Assert.Contains("SimpleLoginName=\"Quick\"", xml);
            // The login password is absent from the XML, yet it is found in the saved file when
            // deserialize is called with true.
            Assert.DoesNotContain("pass1", xml);
            UserInformation saved = new UserInformation();
            HeaderInfo header = new HeaderInfo();
            saved.deserialize(Path.Combine(info.SaveFolderPath, "IEP_UA_S1"), ref header, "", true);
            Assert.Equal("pass1", saved.getUserInformation()[0].login_user_password);
        }

        [Fact]
        public void AuthenticationSettingsAndNetworkGroupsOfNewerModelRoundTrip()
        {
            string auth = NewFile<UserAuthentication>("IEP_UA_S2", FILE_TYPE.FILE_TYPE_USER_AUTH_SETTING, c =>
            {
                c.getUserAuthorizationSetting().authentication_mode = kdc_authentication_authorization_setting.AUTHENTICATION_MODE_TYPE.Network;
                c.getUserAuthorizationSetting().network_authentication_setting.domain_name_list = new[] { new kdc_authentication_authorization_setting.DOMAIN_NAME_LIST_ENTRY { domain_name = "CORP", primary_authentication_server = "dc1" } };
            });
            NewFile<SimpleLogin>("IEP_UA_S5", FILE_TYPE.FILE_TYPE_SIMPLE_LOGIN_AUTH_SETTING, c => c.setSimpleLoginSetting(new kdc_authentication_authorization_setting.SIMPLE_LOGIN_SETTING_ENTRY { simple_login_modeSpecified = true }));
            NewFile<NetworkUserProperty>("IEP_UA_S3", FILE_TYPE.FILE_TYPE_AUTH_NETWORK_SETTING, c => c.getNetworkUserPropertySetting().ldap_setting.server_name = "ldap1");
            NewFile<GroupAuthorization>("IEP_UA_S4", FILE_TYPE.FILE_TYPE_GROUP_AUTH_SETTING, c => c.setGroupAuthorizationSetting(new kdc_authentication_authorization_setting.GROUP_AUTHORIZATION_SETTING_ENTRY { group_authorizationSpecified = true }));
            NewFile<EachFunctionLogin>("IEP_UA_S6", FILE_TYPE.FILE_TYPE_INDIVISUAL_AUTH_SETTING, c => c.getEachFunctionLoginSetting().guest_user_setting.user_name = "Guest");
            // Opening S2 brings along the other four authentication files, and they are saved in
            // this order.
            string xml = NewModelRoundTrip(auth, 4, "IEP_UA_S2", "IEP_UA_S5", "IEP_UA_S3", "IEP_UA_S4", "IEP_UA_S6");
            Assert.Contains("value=\"CORP\"", xml);
            Assert.Contains("<LDAPServerName value=\"ldap1\" />", xml);

            string groups = NewFile<GroupAuthorizationInformation>("IEP_UA_S7", FILE_TYPE.FILE_TYPE_USER_AUTH_GROUP, c =>
            {
                c.getGroupAuthorizationProperty()[0].group_id = 7;
                c.getGroupAuthorizationProperty()[0].group_name = "Design";
            });
            Assert.Contains("id=\"7\" name=\"Design\"", NewModelRoundTrip(groups, 3, "IEP_UA_S7"));
        }

        [Fact]
        public void FaxSettingsOfNewerModelRoundTrip()
        {
            string fax = NewFile<FaxConfiguration>("IEP_FAX_S1", FILE_TYPE.FILE_TYPE_FAX_CONFIGURATION, c =>
            {
                telbelia_fax_setting.FAX_SETTING_ENTRY e = c.getFaxSettingEntry(telbelia_fax_setting.FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_ALL);
                e.fax_setting.local_phone_number.port_1_phone_number = "0311112222";
                e.fax_setting.local_phone_number.port_2_phone_number = "0311113333";
                e.fax_country_setting.country_code = "000";
            });
            string xml = NewModelRoundTrip(fax, 7, "IEP_FAX_S1");
            // Two port phone numbers give a maximum port count of 2.
            Assert.Contains("<MaxPort value=\"2\" />", xml);
            Assert.Contains("<DialinMode value=\"False\" />", xml);
            Assert.Contains("<FAXNumberPort2 value=\"0311113333\" />", xml);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            string path = NewFile<AccountInformation>("IEP_AC_S2", FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING_LIST, c => c.getAccountInformation()[0].group.code = "100", "0C2N", "1234");
            // Machine code "0C2N" is listed among the models whose files carry a password.
            Assert.Contains("0C2N", info.ModelsWithPassword);
            // Opening with "4321" when the file was written with "1234" throws, with the message
            // "incorrect_password".
            Assert.Equal("incorrect_password", Assert.Throws<Exception>(() => SetupTool2Manager.GetController(path).onOpen(path, "4321")).Message);
            Assert.Equal(1, OpenAndSave(path, "1234").Count);

            File.Copy(path, Path.Combine(Folder("target"), "IEP_AC_S2"));
            // Converting the same file with 4321 given where 1234 is needed throws
            // ImpExpException.
            Assert.Throws<ImpExpException>(() =>
                new ImpExpFacade().convert(Path.GetDirectoryName(path), Path.Combine(dir, "target"), "4321", "1234", "0C2N", "0C2N"));
        }

        [Fact]
        public void ElementalConversionWritesConvertedFilesAndLog()
        {
            string old = NewFile<AccountConfiguration>("IEP_AC_S1", FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING, c =>
                c.getAccountManagement().account_mode = telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_ON);
            NewFile<UserInformation>("IEP_UA_S1", FILE_TYPE.FILE_TYPE_USER, c => c.getUserInformation()[0].ic_card_information = new telbelia_user_list.IC_CARD_INFORMATION_ENTRY { unique_id = "99" });
            // The 02XC files are moved to "old", and the next calls write 02XF files into a new
            // "device" folder.
            Directory.Move(Path.Combine(dir, "device"), Path.Combine(dir, "old"));
            NewFile<AccountConfiguration>("IEP_AC_S1", FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING, c => { }, "02XF");
            NewFile<UserInformation>("IEP_UA_S1", FILE_TYPE.FILE_TYPE_USER, c => { }, "02XF");
            string fax = NewFile<FaxConfiguration>("IEP_FAX_S1", FILE_TYPE.FILE_TYPE_FAX_CONFIGURATION, c => { }, "02XF");
            string cwd = Environment.CurrentDirectory;
            // Log.txt is read from dir afterwards, so convert runs with dir as the current
            // directory.
            Environment.CurrentDirectory = dir;

            ImpExpFacade facade = new ImpExpFacade();
            string output = facade.convert(Path.Combine(dir, "old"), Path.GetDirectoryName(fax), "", "", "02XC", "02XF");
            Environment.CurrentDirectory = cwd;

            // The output holds one converted file for each of the three file types.
            Assert.Equal(new[] { "IEP_AC_S1", "IEP_FAX_S1", "IEP_UA_S1" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
            AccountConfiguration converted = new AccountConfiguration();
            HeaderInfo header = new HeaderInfo();
            Assert.Equal(CONVERT_RESULT.SUCCESS, converted.deserialize(Path.Combine(output, "IEP_AC_S1"), ref header, "", true));
            Assert.Equal("02XF", header.machine_code);
            // The account mode switched on in the old file is kept in the converted 02XF file.
            Assert.Equal(telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_ON, converted.getAccountManagement().account_mode);
            // The log records that the IC card unique_id could not be carried over.
            Assert.Contains("IEP_UA_S1:/UserInformation/USER_INFORMATION_ENTRY/ic_card_information/unique_id,Unable", File.ReadAllLines(Path.Combine(dir, "Log.txt")));
            // The diff in the intermediate folder lists the path of each field with its value in
            // each of the three files.
            Assert.Contains("IEP_AC_S1,/AccountConfiguration/account_management/account_mode,ON_OFF_TYPE_ON,ON_OFF_TYPE_OFF,ON_OFF_TYPE_ON,", File.ReadAllLines(Path.Combine(facade.intermediate_dir, "diff.csv")));
            facade.delete_intermediate_dir();
            facade.delete_output_dir();
        }
    }
}
