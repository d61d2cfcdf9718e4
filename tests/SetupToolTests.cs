/*
 * Runs the setup tool's main window under xunit and drives its jobs from test code.
 * SetupToolWindow is a collection fixture: its constructor writes the mode profile, starts the
 * program and shows MainForm on its own STA thread, and every test class in the "SetupTool"
 * collection shares that one window. Because the window is shared, tests measure the template
 * pages before and after each step instead of expecting fixed counts. Tests call MainForm's
 * methods by name on the window's thread and pass answer functions (Model, Folder, Password, No,
 * All, Close) that return true for the dialogs they take. Settings files are written from the
 * converters into temporary folders and read back through the same converters to check what the
 * tool saved.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Gui;
using Fenvevo.Account.Applications.DeviceAccounts.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using InportExportDataController;
using MSTE.MultisetTemplateEditorUtilites;
using ObjectConverter;
using ObjectConverter.JobAccount;
using ObjectConverter.User;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.MultiSet.Gui.WizardSteps;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using ICSharpCode.Core;
using WELMEVIO.SetupToolUtilites.Gui.WizardSteps;
using WELMEVIO.SetupToolUtilites;
using WELMEVIO.SetupToolUtilites.Gui;
using Xunit;

namespace Fenvevo.Tests
{
    /// <summary>
    /// The setup tool's window (MainForm, Setup Tool mode) started as bin/SetupTool.exe starts it, on its own thread.
    /// </summary>
    public sealed class SetupToolWindow : IDisposable
    {
        /// <summary>
        /// The name ties the CollectionDefinition to each [Collection] class, so xunit builds a
        /// single SetupToolWindow for all of them and does not run them in parallel with one
        /// another.
        /// </summary>
        public const string Collection = "SetupTool";
        /// <summary>
        /// Mode and the IDRConf checks join file names to this folder by plain concatenation, so
        /// the folder path must end with a directory separator.
        /// </summary>
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Assigned on the UI thread before the window is shown; other threads read it only after
        /// the constructor's wait on Shown has returned.
        /// </summary>
        public MainForm Form;

        public SetupToolWindow()
        {
            // The mode profile is written before the program starts, so the tool comes up in Setup
            // Tool mode.
            Mode("SetupToolConf");
            AccountExportTests.EntryAssembly();
            // The workspace moves to a fresh temporary folder only when log4net has no
            // configuration yet; otherwise the current workspace setting is kept.
            if (!log4net.LogManager.GetRepository().Configured)
                Fenvevo.Core.Services.Configuration.Configuration.WorkspaceDirectory = WorkbenchStartTests.TempDir();
            WELMEVIO.SetupTool.Program.Start(Bin);
            // Set from the form's Shown event, so the constructor does not return until the
            // message loop is running and Form is assigned.
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                Form = MainForm.Instance;
                Form.Shown += delegate { shown.Set(); };
                Application.Run(Form);
            });
            // Windows Forms dialogs and the message loop need a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            // As a background thread it does not keep the test process alive if the loop never
            // ends.
            ui.IsBackground = true;
            ui.Start();
            shown.WaitOne();
        }

        /// <summary>The tool's mode: its profile file in the application folder (SetupToolConf, IDRConf or none).</summary>
        public static void Mode(string flag, string text = "")
        {
            // Both profiles are deleted first so that at most one exists afterwards; File.Delete
            // does not throw when the file is absent.
            foreach (string name in new[] { "SetupToolConf", "IDRConf" })
                File.Delete(Bin + name);
            // A null flag leaves the folder with neither profile.
            if (flag != null)
                File.WriteAllText(Bin + flag, text);
        }

        public T Ui<T>(Func<T> get)
        {
            // Form.Invoke runs the function on the window's thread, blocks until it finishes and
            // returns its result, which is cast back to T.
            return (T)Form.Invoke(get);
        }

        /// <summary>Calls a method of MainForm (as its menu item does) on the window's thread, answering its dialogs.</summary>
        public object Call(string method, Func<Form, bool> answer = null, params object[] args)
        {
            object result = null;
            // The method is chosen among public and non-public instance methods by name and by the
            // number of args. Single throws when no method, or more than one overload, has that
            // count. Because args is a params array placed after answer, callers pass answer
            // explicitly: Call("exitToolStripMenuItem_Click", cancel, null, EventArgs.Empty) gives
            // args {null, EventArgs.Empty}, two arguments, which matches the click handler's
            // (sender, e).
            Run(() => result = typeof(MainForm).GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                .Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(Form, args), answer);
            return result;
        }

        /// <summary>
        /// Runs the job on the window's thread as the workbench tests run theirs: each dialog it opens goes to answer
        /// (true: taken), else a message box gets Yes or OK.
        /// </summary>
        public void Run(Action job, Func<Form, bool> answer = null)
        {
            AccountWorkbench.Run(Form, job, answer);
        }

        /// <summary>The pages (header and page control) of the template list.</summary>
        public MainForm.TemplateListDataSource[] Pages
        {
            // The template list's private dataSource field is read on the window's thread and
            // copied into an array, so later page changes do not alter what the caller holds.
            get { return Ui(() => DeviceFaxSettingsTests.Get<IList>(Form, "dataSource").Cast<MainForm.TemplateListDataSource>().ToArray()); }
        }

        /// <summary>Answers the model (and feature) dialog: the model, the feature (a copier's name) when given, OK.</summary>
        public static Func<Form, bool> Model(string model, string feature = null)
        {
            return dialog =>
            {
                // Returning false for any other dialog lets All pass it on to the next answer.
                if (!(dialog is SelectDeviceGroupDlg))
                    return false;
                ComboBox groups = DeviceFaxSettingsTests.Get<ComboBox>(dialog, "cbxGroups");
                groups.SelectedValue = model;
                if (feature != null)
                {
                    ComboBox features = DeviceFaxSettingsTests.Get<ComboBox>(dialog, "cbxSettingsList");
                    // The feature is found by its copier's name. When no feature has that name,
                    // FindIndex gives -1 and the combo box is left with no selection.
                    features.SelectedIndex = features.Items.Cast<FeatureValue>().ToList().FindIndex(f => f.Value.Name == feature);
                }
                return AccountWorkbench.Click(dialog, "OK");
            };
        }

        /// <summary>Answers a folder dialog (the one whose description is the text's, when given) with the folder.</summary>
        public static Func<Form, bool> Folder(string folder, string description = null)
        {
            return dialog =>
            {
                // A FolderBrowserDialog is not a Form. The form that reaches the answer is a type
                // nested in CommonDialog, and its owner field holds the FolderBrowserDialog. For
                // any other dialog, owner stays null.
                FolderBrowserDialog owner = dialog.GetType().DeclaringType == typeof(CommonDialog) ? DeviceFaxSettingsTests.Get<object>(dialog, "owner") as FolderBrowserDialog : null;
                // The description argument is a resource key such as "selectConvertDirectoryInfo",
                // compared in its localized form. Because && binds tighter than ||, a null
                // description accepts any folder dialog.
                if (owner == null || description != null && owner.Description != LocalizeManager.GetLocalized(description))
                    return false;
                owner.SelectedPath = folder;
                // The result is set through BeginInvoke, so it runs after the answer returns. The
                // selected path is already in place when the dialog closes with OK.
                dialog.BeginInvoke(new Action(() => dialog.DialogResult = DialogResult.OK));
                return true;
            };
        }

        /// <summary>Answers the password box with the password.</summary>
        public static Func<Form, bool> Password(string password)
        {
            return dialog =>
            {
                TextBox box = dialog.Controls.OfType<TextBox>().FirstOrDefault();
                // The password box is recognized only by its shape: the first text box masks with
                // '*' and the form holds exactly three controls.
                if (box == null || box.PasswordChar != '*' || dialog.Controls.Count != 3)
                    return false;
                box.Text = password;
                // Both spellings of the button text are passed, so either one matches.
                return AccountWorkbench.Click(dialog, "Ok", "OK");
            };
        }

        /// <summary>Answers a message box with No.</summary>
        public static bool No(Form dialog)
        {
            // The message box is matched by its type name; any other form gets false.
            return dialog.GetType().Name == "MessageBoxForm" && AccountWorkbench.Click(dialog, "No");
        }

        /// <summary>The answers tried in turn; a dialog none takes gets the default.</summary>
        public static Func<Form, bool> All(params Func<Form, bool>[] answers)
        {
            // Any stops at the first answer that takes the dialog, so the order matters. A dialog
            // that none of them takes returns false and gets Run's default answer.
            return dialog => answers.Any(a => a(dialog));
        }

        public void Dispose()
        {
            // Nothing is closed when the window's handle is already gone. Save prompts on close
            // are answered No, so changed templates are not written.
            if (Form.IsHandleCreated)
                Run(Form.Close, No);
            // Restores the default profile for whatever runs after the fixture.
            Mode("SetupToolConf");
        }
    }

    [CollectionDefinition(SetupToolWindow.Collection)]
    public class SetupToolCollection : ICollectionFixture<SetupToolWindow>
    {
    }

    /// <summary>
    /// The setup tool's jobs through MainForm's own methods (as its menu items call them), on device settings files
    /// the test writes.
    /// </summary>
    [Collection(SetupToolWindow.Collection)]
    public class SetupToolTests
    {
        private readonly SetupToolWindow tool;
        /// <summary>
        /// xunit builds a new instance for each test, so this initializer calls TempDir once per
        /// test.
        /// </summary>
        private readonly string dir = WorkbenchStartTests.TempDir();

        public SetupToolTests(SetupToolWindow tool)
        {
            this.tool = tool;
        }

        private string Folder(string name)
        {
            // CreateDirectory returns the existing directory when it is already there, so calling
            // this twice with the same name gives the same path.
            return Directory.CreateDirectory(Path.Combine(dir, name)).FullName;
        }

        /// <summary>Closes the first dialog of the type (with OK when it has one); true when it took the dialog.</summary>
        private static Func<Form, bool> Close<T>()
        {
            return dialog =>
            {
                if (!(dialog is T))
                    return false;
                // DialogResult and Close run through BeginInvoke, after the answer has returned to
                // the code that offered the dialog.
                dialog.BeginInvoke(new Action(() => { dialog.DialogResult = DialogResult.OK; dialog.Close(); }));
                return true;
            };
        }

        [Fact]
        public void CreateNewEditsTheFeatureAndSavesItToADeviceSettingsFile()
        {
            int pages = tool.Pages.Length;
            // The model dialog is answered first with the model and the feature. The accounting
            // settings editor it opens is then closed with OK.
            tool.Call("CreateNewSettingTemplate", SetupToolWindow.All(SetupToolWindow.Model("FV-M1810 MFP", "DeviceAccountingSettings"), Close<DeviceAccountingSettingsForm>()));
            MainForm.TemplateListDataSource page = tool.Pages.Last();
            Assert.Equal(pages + 1, tool.Pages.Length);
            // A trailing asterisk marks a page with unsaved changes.
            Assert.Equal("Newly Created*", page.Header);

            string folder = Folder("created");
            // Passing a folder and true selects the two-parameter overload of SaveCurrentToFile,
            // which saves without a file dialog.
            tool.Call("SaveCurrentToFile", null, folder, true);
            Assert.True(File.Exists(Path.Combine(folder, "IEP_AC_S1")));
            AccountConfiguration saved = new AccountConfiguration();
            HeaderInfo header = new HeaderInfo();
            Assert.Equal(CONVERT_RESULT.SUCCESS, saved.deserialize(Path.Combine(folder, "IEP_AC_S1"), ref header, "", true));
            Assert.Equal("02XC", header.machine_code);
            // After saving, the page header becomes the name of the folder it was saved into, and
            // the asterisk is gone.
            Assert.Equal("created", page.Header);
        }
        /// <summary>Writes a newer model's device settings file (as the device exports it) into the folder.</summary>
        private string DeviceFile<C>(string folder, string name, FILE_TYPE type, Action<C> change, string code = "02XC", string password = "") where C : EntryConverter, new()
        {
            C converter = new C();
            HeaderInfo header = new HeaderInfo();
            // Starts from the program's dummy file of the same name. Its read result is not
            // checked before the change is applied.
            converter.deserialize(Path.Combine(SetupToolWindow.Bin, "DummyFile", name), ref header, "", false);
            change(converter);
            // A new header replaces the one read, so the model, color type, machine code and file
            // type are fixed by the arguments.
            header = new HeaderInfo { model = MODEL_TYPE.MODEL_4IN1, color_type = COLOR_TYPE.COLOR_MODEL, machine_code = code, file_type = type };
            string path = Path.Combine(Folder(folder), name);
            // serialize is looked up on C by name at run time. The last argument is true only when
            // a password was given.
            typeof(C).GetMethod("serialize").Invoke(converter, new object[] { path, header, new SerializeOption(), password, password != "" });
            return path;
        }

        private string Accounts(string folder, string code = "02XC", string password = "")
        {
            return DeviceFile<AccountInformation>(folder, "IEP_AC_S2", FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING_LIST, c =>
            {
                // The first account gets group code "100" and the name "Sales"; AccountName later
                // finds the account by that code.
                c.getAccountInformation()[0].group.code = "100";
                c.getAccountInformation()[0].group.name = "Sales";
            }, code, password);
        }

        private static string AccountName(string file)
        {
            AccountInformation saved = new AccountInformation();
            HeaderInfo header = new HeaderInfo();
            Assert.Equal(CONVERT_RESULT.SUCCESS, saved.deserialize(file, ref header, "", true));
            // Single throws unless exactly one account has group code "100".
            return saved.getAccountInformation().Single(a => a.group.code == "100").group.name;
        }

        [Fact]
        public void OpenAsksThePasswordOfAProtectedModelThenSavesAndSavesAs()
        {
            // The list is written for machine code "0C2N" with password "1234"; opening it asks
            // for that password.
            string file = Accounts("protected", "0C2N", "1234");
            int pages = tool.Pages.Length;
            // A wrong password ("4321") is answered, and the unchanged page count shows the file
            // was not opened.
            tool.Call("OpenTemlateFile", SetupToolWindow.All(AccountExportTests.SaveAs(file), SetupToolWindow.Password("4321")));
            Assert.Equal(pages, tool.Pages.Length);

            tool.Call("OpenTemlateFile", SetupToolWindow.All(AccountExportTests.SaveAs(file), SetupToolWindow.Password("1234"), SetupToolWindow.Model("FV-M1810 MFP")));
            MainForm.TemplateListDataSource page = tool.Pages.Last();
            Assert.Equal(pages + 1, tool.Pages.Length);
            Assert.Equal("protected", page.Header);
            // Opening the accounts editor and closing it with OK marks the page as changed.
            tool.Run(page.Control.ViewAndEdit, Close<DeviceAccounts>());
            Assert.Equal("protected*", page.Header);

            tool.Call("SaveCurrentToCurrentFile");
            Assert.Equal("protected", page.Header);
            Assert.Equal("Sales", AccountName(file));
            string folder = Folder("saved-as");
            tool.Call("SaveCurrentToFile", null, folder, true);
            Assert.Equal("saved-as", page.Header);
            Assert.Equal("Sales", AccountName(Path.Combine(folder, "IEP_AC_S2")));
        }

        /// <summary>Prohibit chosen as the print permission of a settings file is saved to it and shown again when it is opened anew.</summary>
        [Fact]
        public void AProhibitedPrintPermissionIsSavedAndShownOnReopen()
        {
            string file = DeviceFile<AccountConfiguration>("permission", "IEP_AC_S1", FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING, c => { });
            string shown = null;
            foreach (string choose in new[] { "Prohibit_Accounts", null })
            {
                // The same file is opened again on each pass.
                tool.Call("OpenTemlateFile", SetupToolWindow.All(AccountExportTests.SaveAs(file), SetupToolWindow.Model("FV-M1810 MFP")));
                // First pass: Prohibit_Accounts is chosen and saved. Second pass: choose is null,
                // so the editor is only read. shown keeps the last value read, which is what the
                // reopened file shows.
                tool.Run(tool.Pages.Last().Control.ViewAndEdit, dialog =>
                {
                    if (!(dialog is DeviceAccountingSettingsForm))
                        return false;
                    ComboBox permission = AccountWorkbench.All(dialog).OfType<ComboBox>().Single(c => c.Name == "cmbPermProc");
                    // Original is the untranslated resource key of the item, so the comparison
                    // does not depend on the language.
                    shown = (permission.SelectedItem as LocalizedString)?.Original;
                    if (choose != null)
                        permission.SelectedItem = permission.Items.Cast<LocalizedString>().Single(i => i.Original == choose);
                    return AccountWorkbench.Click(dialog, "OK");
                });
                tool.Call("SaveCurrentToCurrentFile");
                tool.Call("CloseCurrentPage");
            }
            Assert.Equal("Prohibit_Accounts", shown);
        }

        [Fact]
        public void AnOlderModelsAccountListIsSavedBackAsThatModelsFile()
        {
            string file = InportExportTests.OldAccounts(Folder("older"))[0];
            string rows = InportExportTests.Rows(file);
            tool.Call("OpenTemlateFile", SetupToolWindow.All(AccountExportTests.SaveAs(file), SetupToolWindow.Model("KM-5050")));
            // The write time is pushed back to the year 2000, so a later year proves the save
            // rewrote the file.
            File.SetLastWriteTime(file, new DateTime(2000, 1, 1));
            tool.Call("SaveCurrentToCurrentFile");
            Assert.True(File.GetLastWriteTime(file).Year > 2000);
            Assert.Equal(rows, InportExportTests.Rows(file));
            Fenvevo.Core.Xml.ZipFileClr saved = new Fenvevo.Core.Xml.ZipFileClr(file);
            saved.Unzip();
            // The older model's file keeps the header it was read with.
            Assert.Equal("02GRv100", saved.Header);
        }

        [Fact]
        public void AnOlderModelsAccountListSavedAloneOpensAgain()
        {
            string file = InportExportTests.OldAccounts(Folder("with-settings"))[0], folder = Folder("alone");
            tool.Call("OpenTemlateFile", SetupToolWindow.All(AccountExportTests.SaveAs(file), SetupToolWindow.Model("KM-5050")));
            tool.Call("SaveCurrentToFile", null, folder, true);
            tool.Call("CloseCurrentPage");
            int pages = tool.Pages.Length;
            // Saving the older list alone into a folder writes 2GR_AC1_S1, which then opens as a
            // new page.
            tool.Call("OpenTemlateFile", SetupToolWindow.All(AccountExportTests.SaveAs(Path.Combine(folder, "2GR_AC1_S1")), SetupToolWindow.Model("KM-5050")));
            Assert.Equal(pages + 1, tool.Pages.Length);
        }

        [Fact]
        public void AUserListOpensAndIsSavedBackWithItsUsersAndSimpleLogins()
        {
            string folder = Folder("users");
            string users = InportExportTests.OldFile(folder, "2K3_UA1_S1", "02K3v103", 12, "login_name,user_name,furigana,password,mail_addr,account_id,authority,group_id,language,print_permit,copy_permit,send_permit",
                "Admin,Administrator,ADMIN,admin00,,100000000,1,,0,1,1,1", "user1,User One,USERONE,pass1,user1@example.com,200,0,3,1,0,1,1");
            string logins = InportExportTests.OldFile(folder, "2K3_UA7_S1", "02K3v103", 12, "number,name,icon,auth_mode,simple_local_user_name,simple_login_name,simple_login_password,domain_name,password_login",
                "1,Quick,5,0,user1,user1,,,0", "2,Net,6,1,netuser,netuser,netpass,CORP,1");
            // The expected user rows are the original rows with the one edit made below ("User
            // One" to "User 1"); the simple-login rows must come back unchanged.
            string[] rows = { InportExportTests.Rows(users).Replace("User One", "User 1"), InportExportTests.Rows(logins) };
            tool.Call("OpenTemlateFile", SetupToolWindow.All(AccountExportTests.SaveAs(users), SetupToolWindow.Model("FS-6030MFP")));
            tool.Run(tool.Pages.Last().Control.ViewAndEdit, dialog =>
            {
                DataGridView grid = AccountWorkbench.All(dialog).OfType<DataGridView>().FirstOrDefault();
                if (grid == null)
                    return false;
                // Single requires exactly one grid row whose login is user1.
                grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["UserLogin"].Value == "user1").Cells["UserName"].Value = "User 1";
                return AccountWorkbench.Click(dialog, "OK");
            });
            tool.Call("SaveCurrentToCurrentFile");
            Assert.Equal(rows, new[] { InportExportTests.Rows(users), InportExportTests.Rows(logins) });
        }

        /// <summary>The logins (or the column's values) the user list (or address book) editor of the last page shows.</summary>
        private string[] EditorLogins(Action<DataGridView> edit = null, string column = "UserLogin")
        {
            string[] logins = null;
            tool.Run(tool.Pages.Last().Control.ViewAndEdit, dialog =>
            {
                DataGridView grid = AccountWorkbench.All(dialog).OfType<DataGridView>().FirstOrDefault();
                // Only the first grid dialog is read and confirmed with OK. Later grid dialogs are
                // taken without any action, and dialogs without a grid go to the default answer.
                if (grid == null || logins != null)
                    return grid != null;
                if (edit != null)
                    edit(grid);
                // The grid's new row is left out, so only real rows are returned.
                logins = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[column].Value).ToArray();
                return AccountWorkbench.Click(dialog, "OK");
            });
            return logins;
        }

        [Fact]
        public void UsersTypedIntoTheEditorsNewRowAreSavedAndShownOnReopen()
        {
            string csv = Path.Combine(dir, "users.csv"), folder = Folder("typed");
            File.WriteAllText(csv, "UserLogin,UserName\r\nuser1,User One\r\n");
            Assert.True(Import(csv, true, "FV-M1810 MFP"));
            EditorLogins(grid =>
            {
                // For each login, the login cell of the grid's new row is entered first, then the
                // name cell of that same row, and the login is typed into both. So user2 and then
                // user3 each fill a fresh new row.
                foreach (string login in new[] { "user2", "user3" })
                    foreach (string column in new[] { "UserLogin", "UserName" })
                    {
                        // as a click into the cell and typing: entering the new row is what Mono's grid took badly
                        grid.CurrentCell = grid.Rows[column == "UserLogin" ? grid.NewRowIndex : grid.CurrentCell.RowIndex].Cells[column];
                        grid.BeginEdit(false);
                        grid.EditingControl.Text = login;
                    }
                // Moving the current cell back to the first row ends the edit of the last typed
                // cell, so its value is committed.
                grid.CurrentCell = grid.Rows[0].Cells["UserLogin"];
            });
            tool.Call("SaveCurrentToFile", null, folder, true);
            tool.Call("OpenTemlateFile", SetupToolWindow.All(AccountExportTests.SaveAs(Path.Combine(folder, "IEP_UA_S1")), SetupToolWindow.Model("FV-M1810 MFP")));
            Assert.Equal(new[] { "user1", "user2", "user3" }, EditorLogins());
        }

        /// <summary>Letters typed as an address's number end the edit with their error; the addresses stay.</summary>
        [Fact]
        public void AValueItsColumnCannotTakeLeavesTheEditorsRowsInPlace()
        {
            string csv = Path.Combine(dir, "book.csv");
            File.WriteAllText(csv, "Id,DisplayName\r\n1,Front desk\r\n2,Lobby\r\n");
            Assert.True(Import(csv, false, "FV-C4050 MFP"));
            // The letter in the Id column makes the edit throw. The rows are then read from the
            // DisplayName column.
            Assert.ThrowsAny<Exception>(() => EditorLogins(grid => grid.Rows[0].Cells["Id"].Value = "x", "DisplayName"));
            // Reopening the editor still shows both addresses in their original order.
            Assert.Equal(new[] { "Front desk", "Lobby" }, EditorLogins(null, "DisplayName"));
        }

        [Fact]
        public void IdRegisterSaveAsAndSaveWriteTheFileChosen()
        {
            string file = Accounts("idr"), chosen = Path.Combine(Folder("idr-saved"), "accounts.xc");
            // With the IDRConf profile, the tool runs in ID Register mode. The finally block
            // restores the Setup Tool profile even when an assertion fails.
            SetupToolWindow.Mode("IDRConf", "<IDRConf />");
            try
            {
                tool.Call("OpenTemlateFile", SetupToolWindow.All(AccountExportTests.SaveAs(file), SetupToolWindow.Model("FV-M1810 MFP")));
                // With no args, SaveCurrentToFile asks for a file, which is answered with the
                // chosen path.
                tool.Call("SaveCurrentToFile", AccountExportTests.SaveAs(chosen));
                Assert.Equal("Sales", AccountName(chosen));
                // Deleting the file and saving to the current file again shows that the current
                // file is now the chosen one, not the file that was opened.
                File.Delete(chosen);
                tool.Call("SaveCurrentToCurrentFile");
                Assert.Equal("Sales", AccountName(chosen));
            }
            finally
            {
                SetupToolWindow.Mode("SetupToolConf");
            }
        }

        [Fact]
        public void PropertiesOfAnAccountShowItsSections()
        {
            string file = Accounts("properties");
            tool.Call("OpenTemlateFile", SetupToolWindow.All(AccountExportTests.SaveAs(file), SetupToolWindow.Model("FV-M1810 MFP")));
            string name = null;
            bool opened = false;
            tool.Run(tool.Pages.Last().Control.ViewAndEdit, dialog =>
            {
                // The opened flag lets the accounts editor trigger the properties dialog only
                // once. BeginInvoke runs it after the editor's dialog loop has started, and then
                // closes the editor.
                if (dialog is DeviceAccounts && !opened)
                    dialog.BeginInvoke(new Action(() => { opened = true; AccountWorkbench.Invoke(dialog, "ShowAccountProperties"); dialog.Close(); }));
                else if (dialog is Fenvevo.Account.Applications.AccountProperties.Gui.AccountProperties)
                {
                    name = AccountWorkbench.All(dialog).OfType<TextBox>().Where(t => t.Name == "tbName").Select(t => t.Text).FirstOrDefault();
                    AccountWorkbench.Click(dialog, "Cancel");
                }
                // Every dialog is taken, so none of them gets the default answer.
                return true;
            });
            Assert.Equal("Sales", name);
        }

        [Fact]
        public void CloseAndExitAskToSaveAChangedTemplate()
        {
            // The AccountList copier is built from the add-in tree; Single throws unless exactly
            // one copier has that name.
            IMultiSetCopier copier = AddInTree.BuildItems("/Fenvevo/DeviceMultiSet/Copiers/ForMste", null, false).Cast<IMultiSetCopier>().Single(c => c.Name == "AccountList");
            copier.SetDestinationType("FV-M1810 MFP");
            // Importing through the copier adds a page with changes, so closing or exiting must
            // ask to save.
            tool.Run(() => tool.Form.importTemplateFile(copier, null, "FV-M1810 MFP", "FV-M1810 MFP"));
            int pages = tool.Pages.Length;
            bool asked = false;
            // asked is assigned only for a message box, and only becomes true when its Cancel
            // button was clicked.
            Func<Form, bool> cancel = dialog => dialog.GetType().Name == "MessageBoxForm" && (asked = AccountWorkbench.Click(dialog, "Cancel"));
            tool.Call("exitToolStripMenuItem_Click", cancel, null, EventArgs.Empty);
            Assert.True(asked);
            // After the save prompt is cancelled, the window stays visible and no page is removed.
            Assert.True(tool.Ui(() => tool.Form.Visible));
            Assert.Equal(pages, tool.Pages.Length);

            asked = false;
            // Answering No closes the page without saving, so the page count drops by one.
            tool.Call("CloseCurrentPage", dialog => asked = SetupToolWindow.No(dialog));
            Assert.True(asked);
            Assert.Equal(pages - 1, tool.Pages.Length);
        }

        [Fact]
        public void ConvertOpensEachFileOfAFolderAndSavesItIntoAnother()
        {
            string list = Accounts("batch");
            // The batch folder now holds two files, IEP_AC_S2 and IEP_AC_S1, both of which must
            // appear in the output folder.
            DeviceFile<AccountConfiguration>("batch", "IEP_AC_S1", FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING, c => { });
            string output = Folder("converted");
            int pages = tool.Pages.Length;
            // The two folder dialogs are told apart by their description keys: the source folder
            // first, then the output folder.
            tool.Call("setupToolConvertToolStripMenuItem_Click", SetupToolWindow.All(SetupToolWindow.Folder(Path.GetDirectoryName(list), "selectConvertDirectoryInfo"),
                SetupToolWindow.Folder(output, "selectSaveDirectoryInfo"), SetupToolWindow.Model("FV-M1810 MFP")), null, EventArgs.Empty);
            Assert.Equal(new[] { "IEP_AC_S1", "IEP_AC_S2" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("Sales", AccountName(Path.Combine(output, "IEP_AC_S2")));
            // The conversion opens no pages in the window.
            Assert.Equal(pages, tool.Pages.Length);
        }

        /// <summary>Runs the CSV import wizard on the file (address book or user list, for the model); true when it finished.</summary>
        private bool Import(string csv, bool userList, string model)
        {
            bool finished = false;
            // Counts how many times the configuration step was offered. A return to that step
            // after the first visit closes the wizard with finished still false.
            int configured = 0;
            tool.Call("ImportCSV", dialog =>
            {
                MultiSetDlg wizard = dialog as MultiSetDlg;
                if (wizard == null || wizard.Step == null)
                    return false;
                if (wizard.Step is ConfigurationStep && configured++ == 0)
                {
                    DeviceFaxSettingsTests.Get<RadioButton>(wizard.Step, userList ? "rbUserList" : "rbAddressBook").Checked = true;
                    DeviceFaxSettingsTests.Get<TextBox>(wizard.Step, "tbFilePath").Text = csv;
                    DeviceFaxSettingsTests.Get<ComboBox>(wizard.Step, "cbTargetDevice").SelectedValue = model;
                    // Next runs through BeginInvoke, so the step changes only after this answer
                    // has returned.
                    wizard.BeginInvoke(new Action(wizard.Next));
                }
                else if (wizard.Step is ConfigurationStep)
                    wizard.BeginInvoke(new Action(wizard.Close));
                else if (wizard.Step is CofirmationStep)
                {
                    // Reaching the confirmation step counts as finished before the last Next is
                    // given.
                    finished = true;
                    wizard.BeginInvoke(new Action(wizard.Next));
                }
                // Every wizard dialog with a step is taken; other dialogs return false and get the
                // default answer.
                return true;
            });
            return finished;
        }

        [Fact]
        public void ImportReadsACsvFileThroughTheWizardIntoANewTemplateThatSavesToDeviceFiles()
        {
            string csv = Path.Combine(dir, "addresses.csv");
            File.WriteAllText(csv, "Id,DisplayName,MailAddress\r\n2,Bob,bob@example.com\r\n1,Alice,alice@example.com\r\n");
            int pages = tool.Pages.Length;
            Assert.True(Import(csv, false, "FV-M1810 MFP"));
            MainForm.TemplateListDataSource page = tool.Pages.Last();
            Assert.Equal(pages + 1, tool.Pages.Length);
            Assert.Equal("Newly Imported*", page.Header);
            AddressBookCopier copier = Assert.IsType<AddressBookCopier>(DeviceFaxSettingsTests.Get<IMultiSetCopier>(page.Control, "copier"));
            MultiSetAddressBookController book = ((AddressBookService)copier.MultiSetService).SourceController;
            // The records keep the file's order (Bob, then Alice) rather than being sorted by Id;
            // they are read from record 1 up to the device record count.
            Assert.Equal(new[] { "Bob", "Alice" }, Enumerable.Range(1, book.GetPersonalRecordsCountFromDevice()).Select(i => book.GetPersonalTOCRecord(i).DisplayName));

            File.WriteAllText(csv, "UserLogin,UserName,UserEmail\r\nuser1,User One,user1@example.com\r\n");
            Assert.True(Import(csv, true, "FV-M1810 MFP"));
            string folder = Folder("imported");
            tool.Call("SaveCurrentToFile", null, folder, true);
            UserInformation users = new UserInformation();
            HeaderInfo header = new HeaderInfo();
            Assert.Equal(CONVERT_RESULT.SUCCESS, users.deserialize(Path.Combine(folder, "IEP_UA_S1"), ref header, "", true));
            Assert.Contains(users.getUserInformation(), u => u.login_user_name == "user1" && u.user_name == "User One" && u.email_address == "user1@example.com");
            File.WriteAllText(csv, "Id,UserLogin,UserName\r\n5,user1,User One\r\n");
            // A user list with an extra Id column still imports.
            Assert.True(Import(csv, true, "FV-M1810 MFP"));

            File.WriteAllText(csv, "Id,MailAddress\r\n1,alice@example.com\r\n");
            // An address book without DisplayName, and a user list without UserName, end at the
            // configuration step, so Import gives false.
            Assert.False(Import(csv, false, "FV-M1810 MFP"));
            File.WriteAllText(csv, "UserLogin,UserEmail\r\nuser1,user1@example.com\r\n");
            Assert.False(Import(csv, true, "FV-M1810 MFP"));
            // Three imports finished (addresses, users and users with Id) and the two refused ones
            // added no page: pages + 1 + 1 + 1.
            Assert.Equal(pages + 3, tool.Pages.Length);
        }

        [Fact]
        public void ElementalConversionCarriesTheSettingsOfOneModelIntoAnother()
        {
            // The source file has account mode switched on; the target file is written with
            // machine code "02XF".
            string source = Path.GetDirectoryName(DeviceFile<AccountConfiguration>("old", "IEP_AC_S1", FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING, c =>
                c.getAccountManagement().account_mode = telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_ON));
            string target = Path.GetDirectoryName(DeviceFile<AccountConfiguration>("new", "IEP_AC_S1", FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING, c => { }, "02XF"));
            string output = Folder("elemental");
            string cwd = Environment.CurrentDirectory;
            // The conversion runs with the temporary folder as the current directory; the old
            // value is restored right after the call.
            Environment.CurrentDirectory = dir;
            bool started = false;
            tool.Call("elementalConvertToolStripMenuItem_Click", dialog =>
            {
                // Only the first ElementalConvertForm is filled in and executed. Any later one is
                // taken without action, and other dialogs go to the default answer.
                if (!(dialog is ElementalConvertForm) || started)
                    return dialog is ElementalConvertForm;
                started = true;
                DeviceFaxSettingsTests.Get<ComboBox>(dialog, "cmbSourceModel").SelectedValue = "FV-M1810 MFP";
                DeviceFaxSettingsTests.Get<ComboBox>(dialog, "cmbTargetModel").SelectedValue = "FV-C4050 MFP";
                DeviceFaxSettingsTests.Get<TextBox>(dialog, "txtSourcePath").Text = source;
                DeviceFaxSettingsTests.Get<TextBox>(dialog, "txtTargetPath").Text = target;
                DeviceFaxSettingsTests.Get<TextBox>(dialog, "txtOutputPath").Text = output;
                return AccountWorkbench.Click(dialog, "Execute");
            }, null, EventArgs.Empty);
            Environment.CurrentDirectory = cwd;
            AccountConfiguration converted = new AccountConfiguration();
            HeaderInfo header = new HeaderInfo();
            Assert.Equal(CONVERT_RESULT.SUCCESS, converted.deserialize(Path.Combine(output, "IEP_AC_S1"), ref header, "", true));
            Assert.Equal("02XF", header.machine_code);
            // The output carries the target's machine code and the source's account mode.
            Assert.Equal(telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_ON, converted.getAccountManagement().account_mode);
        }

        [Fact]
        public void HelpAndAboutOpen()
        {
            bool about = false;
            // about records whether Close<About> took a dialog, so the assertion shows the About
            // box really opened.
            tool.Call("aboutToolStripMenuItem_Click", dialog => about = Close<About>()(dialog), null, EventArgs.Empty);
            Assert.True(about);
            // Help is called without an answer; any dialog it opens gets the default answer.
            tool.Call("helpToolStripMenuItem_Click", null, null, EventArgs.Empty);
        }

        [Fact]
        public void IdRegisterAsksThePasswordSetWithThePasswordDialogAndRefusesAWrongOne()
        {
            SetupToolWindow.Mode("IDRConf", "<IDRConf />");
            try
            {
                // The password set through the edit dialog is written into the IDRConf profile as
                // a PW element, and the plain text does not appear in the file.
                tool.Run(() => new PasswordEditDlg { Password = "secret", Confirmation = "secret" }.Save());
                Assert.Contains("<PW>", File.ReadAllText(SetupToolWindow.Bin + "IDRConf"));
                Assert.DoesNotContain("secret", File.ReadAllText(SetupToolWindow.Bin + "IDRConf"));
                int tries = 0, refused = 0;
                MainForm second = null;
                // The second window is built through a constructor that may be non-public. Showing
                // it asks for the ID Register password first.
                tool.Run(() => { second = (MainForm)System.Activator.CreateInstance(typeof(MainForm), true); second.Show(); }, dialog =>
                {
                    // Trace: the gate gets "wrong" and tries becomes 1. The refusal message counts
                    // in refused and then gets the default answer. The gate asks again, gets
                    // "secret" and tries becomes 2.
                    if (dialog.GetType().Name == "MessageBoxForm" && tries == 1)
                        refused++;
                    PasswordDlg gate = dialog as PasswordDlg;
                    if (gate == null)
                        return false;
                    if (tries == 0 || tries == 1 && refused > 0)
                    {
                        gate.Password = tries++ == 0 ? "wrong" : "secret";
                        AccountWorkbench.Click(gate, "OK");
                    }
                    // The gate is taken even when it is not answered, so it never gets the default
                    // answer.
                    return true;
                });
                Assert.Equal(2, tries);
                Assert.True(refused > 0);
                // Once the right password is accepted, the second window carries the ID Register
                // title.
                Assert.Equal("ID Register", tool.Ui(() => second.Text));
                tool.Run(second.Close);
            }
            finally
            {
                SetupToolWindow.Mode("SetupToolConf");
            }
        }
    }
}
