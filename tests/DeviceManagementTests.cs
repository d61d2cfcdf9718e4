using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Fenvevo.Device.Applications.AddDeviceWizard.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommunicationSettings.Gui;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Xunit;

namespace Fenvevo.Tests
{
    public class DeviceManagementTests
    {
        /// <summary>
        /// The workspace directory is set before the database is created, once per test, because
        /// xUnit builds a new instance for every test.
        /// </summary>
        public DeviceManagementTests()
        {
            Configuration.WorkspaceDirectory = WorkbenchStartTests.TempDir();
            DbControllerFactory.CreateDatabase();
        }

        /// <summary>A progress window whose user cancels each question.</summary>
        private class CancelingSender : IProgressSender
        {
            /// <summary>
            /// Never reports a cancel, so the code under test runs on until it asks a question.
            /// </summary>
            public bool IsCanceled { get { return false; } }
            /// <summary>
            /// The code under test sets Result; the login test expects it to hold Cancel after a
            /// refused login.
            /// </summary>
            public object Result { get; set; }
            public int Asked;
            public void CloseProgress() { }
            public void ThreadFinished() { }
            public void ThreadFinished(bool fillProgress) { }
            public void OpenDetails() { }
            public void SetHeaderText(string text) { }
            public void SetWindowCaption(string caption) { }
            public void SetProgressMaximum(int maximum) { }
            public void SetProgressType(ProgressBarStyle style) { }
            public void IncrementProgress() { }
            public void IncrementProgress(int step) { }
            public void SendProgress(int value) { }
            public void AddDetailsRow(string[] columns, ProgressSenderIconList icon) { }
            /// <summary>
            /// Counts each question and returns Cancel without calling the delegate.
            /// </summary>
            public object InvokeMethod(Delegate method, object[] args) { Asked++; return DialogResult.Cancel; }
        }

        /// <summary>
        /// Uses the StandIn's three ports, the community "public" and the user "Admin", and returns
        /// the new device id. The password defaults to "Admin"; passing another one produces a
        /// wrong stored password, as the login test does.
        /// </summary>
        public static string AddStandIn(StandIn standIn, string password = "Admin")
        {
            return AddDeviceWizard.AddDevice("127.0.0.1", standIn.Snmp, standIn.Http, standIn.Tcp, "public", "Admin", password);
        }

        [Fact]
        public void AddingTheStandInStoresItsModelAndSettingsAndGivesItAnAccountingRow()
        {
            // The handler is kept in a local variable so that finally removes the same delegate
            // from the global event manager. Otherwise it would stay registered for later tests.
            GlobalEventHandler onNewDevice = AccountPolling.DiscoveryNewDeviceEvent;
            EventManagerFactory.GetEventManager().AddHandler(DeviceInfoMemoryDB.EVENT_NEW_DEVICE, onNewDevice);
            try
            {
                using (StandIn standIn = new StandIn(AccountControllerTests.SnmpWc2))
                {
                    string id = AddStandIn(standIn);

                    Assert.Equal(standIn.Model, DeviceInfoMemoryDB.GetCorrectModelName(id));
                    Assert.Equal("printer-standin", DeviceInfoMemoryDB.GetPropertyByColumnName(id, "HOST_NAME"));
                    AdaptorParams adaptorParams = DeviceConnection.Instance.GetPrimaryConnection(id).GetAdaptorParams();
                    Assert.Equal(standIn.Snmp, adaptorParams.AdaptorSnmpParams.Port);
                    Assert.Equal("http://127.0.0.1:" + standIn.Http, adaptorParams.AdaptorSoapParams.Uri);
                    Assert.Equal("Admin", adaptorParams.AdaptorLoginParams.UserAccessPasswordForAccounting);
                    // Polls for the accounting row up to 50 times, 100 ms apart, which is at most
                    // 5 s, and stops as soon as a row for the id exists.
                    for (int i = 0; i < 50 && AccountInfoMemoryDB.GetAccountingDevices().Select("DEVICE_ID = '" + id + "'").Length == 0; i++)
                        Thread.Sleep(100);
                    Assert.Single(AccountInfoMemoryDB.GetAccountingDevices().Select("DEVICE_ID = '" + id + "'"));

                    // Adding the same device a second time throws, with the message key
                    // "device_already_exists".
                    InvalidOperationException known = Assert.Throws<InvalidOperationException>(() => AddStandIn(standIn));
                    Assert.Equal("device_already_exists", known.Message);
                }
            }
            finally
            {
                EventManagerFactory.GetEventManager().RemoveHandler(DeviceInfoMemoryDB.EVENT_NEW_DEVICE, onNewDevice);
            }
        }

        /// <summary>Fills a communication settings dialog as a user does and presses OK.</summary>
        private static void Fill(Form dialog, Action<CommunicationSettingsPanel> fill)
        {
            // The using block disposes the dialog after OK. The panel is filled before Show, and
            // Show is needed because PerformClick acts only on a visible form.
            using (dialog)
            {
                fill(dialog.Controls.OfType<CommunicationSettingsPanel>().Single());
                dialog.Show();
                ((Button)dialog.AcceptButton).PerformClick();
            }
        }

        private static string AddInDialog(StandIn standIn, string adminCode)
        {
            Fill(new DiscoveryProgressDlg(), panel =>
            {
                panel.Address = "127.0.0.1";
                panel.SnmpPort = standIn.Snmp;
                panel.HttpPort = standIn.Http;
                panel.TcpPort = standIn.Tcp;
                panel.User = panel.Password = "Admin";
                panel.AdminCode = adminCode;
            });
            // The dialog does not return the new id, so it is looked up by the address.
            return DeviceConnection.Instance.GetDeviceIDByIP("127.0.0.1");
        }

        [Fact]
        public void TheAdministratorCodeOfAddDeviceAndOfTheSettingsDialogIsWhatUnlocksTheDevice()
        {
            using (StandIn standIn = new StandIn(AccountControllerTests.SnmpSf))
            {
                // The device is stored with admin code "9999". The first unlock fails with an
                // authentication error; after the settings dialog stores "1234", the same call
                // succeeds.
                string id = AddInDialog(standIn, "9999");
                // The lambda reads the adaptor parameters afresh on each call, so the second
                // unlock uses the code stored by the dialog.
                Func<bool> unlock = () => AccountController.GetController(DeviceConnection.Instance.GetPrimaryConnection(id).GetAdaptorParams(), standIn.Model, id).UnlockSecurity();
                Assert.Throws<AccountAuthenticationException>(() => unlock());
                Fill(new DeviceCommunicationSettingsDlg(id), panel => panel.AdminCode = "1234");
                Assert.True(unlock());
            }
        }

        [Fact]
        public void AddDeviceStoresTheFeaturesOfTheDevicesModel()
        {
            using (StandIn standIn = new StandIn(AccountControllerTests.SnmpWc2))
            {
                string id = AddInDialog(standIn, "1234");
                // These are the values stored for the SnmpWc2 StandIn's model.
                Assert.Equal(new object[] { "yes", "yes", "Monochrome" },
                    new[] { "SUPPORT_SCANNER", "SUPPORT_FAX", "COLOR_MONO" }.Select(column => DeviceInfoMemoryDB.GetPropertyByColumnName(id, column)));
            }
        }

        [Fact]
        public void AnExportedWorkspaceBringsItsDevicesIntoAnEmptyOne()
        {
            string addIns = Path.Combine(Path.GetDirectoryName(typeof(DeviceInfoMemoryDB).Assembly.Location), "AddIns");
            // Each add-in is loaded only if no loaded add-in has that file name, so running
            // several tests in one process never loads an add-in twice.
            foreach (string name in new[] { "Fenvevo.Account.Data.AccountInfoData", "Fenvevo.Device" }) // as the program reads all
                if (!AddInTree.AddIns.Any(a => Path.GetFileNameWithoutExtension(a.FileName) == name))
                    AddInTree.LoadFile(Path.Combine(addIns, name + ".addin"));
            using (StandIn standIn = new StandIn(AccountControllerTests.SnmpSf))
            {
                string id = AddInDialog(standIn, "1234"), exportDir = WorkbenchStartTests.TempDir();
                // The workspace is exported while it holds the device. Import then runs into a new
                // workspace and a new database, and the same id must bring back the names, the
                // address and the admin code.
                WorkspaceManager.Export(exportDir);
                Configuration.WorkspaceDirectory = WorkbenchStartTests.TempDir();
                DbControllerFactory.CreateDatabase();
                WorkspaceManager.Import(exportDir);
                Assert.Equal(new object[] { "printer-standin", "127.0.0.1", standIn.Model },
                    new[] { "DISPLAY_NAME", "IP_ADDRESS", "MODEL_NAME" }.Select(column => DeviceInfoMemoryDB.GetPropertyByColumnName(id, column)));
                Assert.True(AccountController.GetController(DeviceConnection.Instance.GetPrimaryConnection(id).GetAdaptorParams(), standIn.Model, id).UnlockSecurity());
            }
        }

        [Fact]
        public void TheRefreshAccountsLauncherRunsWithoutADisplay()
        {
            string program = Path.Combine(Path.GetDirectoryName(typeof(DeviceInfoMemoryDB).Assembly.Location), "Fenvevo.exe");
            // Runs the program under mono with --launch RefreshAccounts on a fresh workspace.
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" --launch RefreshAccounts -w \"{1}\"", program, WorkbenchStartTests.TempDir()))
            {
                // UseShellExecute must be false for the changed EnvironmentVariables to take
                // effect.
                UseShellExecute = false
            };
            // Removing DISPLAY makes the launcher run without a display.
            start.EnvironmentVariables.Remove("DISPLAY");
            using (Process launcher = Process.Start(start))
            {
                // WaitForExit returns false after 120000 ms, which is 2 minutes, and that fails
                // the test.
                Assert.True(launcher.WaitForExit(120000));
                Assert.Equal(0, launcher.ExitCode);
            }
        }

        [Fact]
        public void AnAddressWhereNothingAnswersIsRefused()
        {
            InvalidOperationException refused = Assert.Throws<InvalidOperationException>(
                () => AddDeviceWizard.AddDevice("127.0.0.1", 9, 9, 9, "public", "Admin", "Admin"));
            Assert.Equal("device_not_answering", refused.Message);
            Assert.Equal(0, DeviceInfoMemoryDB.CacheDataSet.Tables[DeviceInfoDBConstant.TBL_DEVICE_INFO].Rows.Count);
        }

        [Fact]
        public void CommunicationSettingsSavedInTheDialogAreWhatTheDeviceIsReachedWith()
        {
            using (StandIn standIn = new StandIn(AccountControllerTests.SnmpWc2))
            {
                string id = AddStandIn(standIn);
                using (DeviceCommunicationSettingsDlg dialog = new DeviceCommunicationSettingsDlg(id))
                {
                    CommunicationSettingsPanel panel = dialog.Controls.OfType<CommunicationSettingsPanel>().Single();
                    panel.HttpPort = 8123;
                    panel.Community = "private";
                    panel.Password = "secret";
                    dialog.Show();
                    ((Button)dialog.AcceptButton).PerformClick();
                }
                AdaptorParams adaptorParams = DeviceConnection.Instance.GetPrimaryConnection(id).GetAdaptorParams();
                Assert.Equal("http://127.0.0.1:8123", adaptorParams.AdaptorSoapParams.Uri);
                Assert.Equal("private", adaptorParams.AdaptorSnmpParams.Community);
                Assert.Equal("secret", adaptorParams.AdaptorLoginParams.UserAccessPasswordForAccounting);
                // The SNMP port was not changed in the dialog and must keep the StandIn's port,
                // which shows that only the edited values are replaced.
                Assert.Equal(standIn.Snmp, adaptorParams.AdaptorSnmpParams.Port);
            }
        }

        [Fact]
        public void DeviceLoginPassesWithTheRightStoredPasswordAndAsksWithAWrongOne()
        {
            using (StandIn standIn = new StandIn(AccountControllerTests.Soap))
            {
                CancelingSender sender = new CancelingSender();
                // With the right stored password, the login succeeds without asking a single
                // question.
                Assert.True(GuiCheckLogin.Login(sender, AddStandIn(standIn), GuiCheckLogin.LoginLevel.Admin));
                Assert.Equal(0, sender.Asked);

                // The device is deleted so that the same address can be added again with a wrong
                // password; otherwise AddDevice throws device_already_exists.
                DeviceInfoMemoryDB.DeleteDeviceInfo(DeviceConnection.Instance.GetDeviceIDByIP("127.0.0.1"));
                // The wrong password makes the login ask once; the answer is Cancel, so the login
                // fails.
                Assert.False(GuiCheckLogin.Login(sender, AddStandIn(standIn, "wrong"), GuiCheckLogin.LoginLevel.Admin));
                Assert.Equal(1, sender.Asked);
                Assert.Equal(DialogResult.Cancel, sender.Result);
            }
        }
    }
}
