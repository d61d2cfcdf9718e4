/*
 * Starts one workbench shared by the test collection. It sets up a temporary workspace and
 * database, loads the core and accounting add-ins, starts the polling activator, and adds and
 * manages two devices through AddDeviceWizard. The WorkbenchForm runs on its own STA thread. Tests
 * reach the UI only through Ui, Run and Open, which marshal onto the form's thread; Run and Open
 * first wait with Idle until the polling scheduler is quiet, and Run answers each dialog that
 * opens while the job runs. Checks on a device unlock its controller, read or change its accounts,
 * lock it again, then use Wait until the database catches up. Accounts, quick views and column
 * choices persist between tests, so each test uses its own account IDs and shows the view it
 * needs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Core.Common.Localization;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Launcher;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;
using Fenvevo.Core.Workspace;
using Fenvevo.Core.Workspace.Migration;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommunicationSettings.Gui;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Quartz;
using Quartz.Impl.Matchers;
using Xunit;

namespace Fenvevo.Tests
{
    /// <summary>
    /// The workbench with the add-in files of the framework and of part 001, run on its own thread, with
    /// two printer stand-ins (a SOAP and an SNMP model; the SNMP one an SF model, whose jobs keep the
    /// connection's timeouts where a WC2 model waits two minutes for a lost answer) added as the Add
    /// Device dialog adds them.
    /// Dialogs that the jobs open are answered from the test thread.
    /// </summary>
    public sealed class AccountWorkbench : IDisposable
    {
        /// <summary>The test classes that share the one workbench a test run can start (part 001's form is static).</summary>
        public const string Collection = "AccountWorkbench";

        /// <summary>
        /// Manager view IDs, passed to Form.SelectManagerView through Show.
        /// </summary>
        public const string DevicesView = "Account|AccountInfo_MV_Accounting_Devices", AccountsView = "Account|AccountInfo_MV_Accounts";
        /// <summary>
        /// The two devices whose controllers the tests unlock. SoapId and SnmpId are the IDs
        /// AddDeviceWizard returned for them, used for selection and database lookups.
        /// </summary>
        public readonly StandIn Soap, Snmp;
        public readonly string SoapId, SnmpId;
        /// <summary>
        /// Set on the UI thread before the Shown event releases the constructor, and read from the
        /// test thread afterwards.
        /// </summary>
        public WorkbenchForm Form;
        /// <summary>
        /// Kept so Dispose can stop the polling it started.
        /// </summary>
        private readonly IActivator polling;
        /// <summary>
        /// Shows an error that a window let through, and the workbench goes on (as WinForms does under .NET): Mono
        /// ended the window's loop on an error no handler took, and every later test found the workbench closed.
        /// </summary>
        private readonly ThreadExceptionEventHandler onUiError = (s, e) => Console.WriteLine("workbench error: " + e.Exception);

        public AccountWorkbench()
        {
            // The workspace is set before the settings load and the database is created, so both
            // use the new directory.
            Configuration.WorkspaceDirectory = WorkbenchStartTests.TempDir();
            PropertyService.Load(Path.Combine(Configuration.WorkspaceDirectory, WorkbenchStartup.SETTINGS_FILE));
            DbControllerFactory.CreateDatabase();
            string addIns = Path.Combine(Path.GetDirectoryName(typeof(AccountInfo).Assembly.Location), "AddIns");
            // The neutral strings and both doozers are registered before the add-in files load.
            // This makes ToolbarItem and ManagerView entries buildable when the tree creates them.
            ResourceService.RegisterNeutralStrings(CommonStringResourceManager.StringResourceManager);
            AddInTree.Doozers["ToolbarItem"] = new ToolbarItemDoozer();
            AddInTree.Doozers["ManagerView"] = new ManagerViewDoozer();
            AddInTree.LoadFile(Path.Combine(addIns, "Fenvevo.Core.addin"));
            AddInTree.LoadFile(Path.Combine(addIns, "Fenvevo.Account.Applications.AccountInfo.addin"));
            new Fenvevo.Account.Applications.AccountInfo.Activator().Initialize(null);
            // The polling Activator is found by its full type name and kept in the field for
            // Dispose.
            polling = (IActivator)System.Activator.CreateInstance(typeof(AccountPolling).Assembly.GetType("Fenvevo.Account.Services.AccountInfoPolling.Activator"));
            polling.Initialize(null);
            Soap = new StandIn(AccountControllerTests.Soap);
            Snmp = new StandIn(AccountControllerTests.SnmpSf);
            // The devices are added after polling starts. Add returns only once the accounting
            // database has an entry for the new device.
            SoapId = Add(Soap);
            SnmpId = Add(Snmp);
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                // The handler is attached on the UI thread itself, before Application.Run starts
                // that thread's loop.
                Application.ThreadException += onUiError;
                Form = new WorkbenchForm();
                Form.Shown += delegate { shown.Set(); };
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true; // a window left open keeps no test run from ending
            ui.Start();
            // Blocks until the form is shown, so no test invokes on a form without a window
            // handle.
            shown.WaitOne();
            // Both devices are managed one at a time through Run, which waits for polling to go
            // quiet before and after each call.
            foreach (string id in new[] { SoapId, SnmpId })
                Run(() => AccountInfo.Instance.ManageUnmanageDevices(new List<string> { id }, true));
        }

        private static string Add(StandIn device)
        {
            // Returns the new device's ID, which the waits and all later lookups use.
            string id = AddDeviceWizard.AddDevice("127.0.0.1", device.Snmp, device.Http, device.Tcp, "public", "Admin", "Admin", "1234");
            Wait(() => AccountInfoMemoryDB.GetDeviceAccountObject(id, true, false) != null);
            return id;
        }

        /// <summary>
        /// Waits until no polling job has run or waited to run for half a second (a job's own threads
        /// schedule its refresh a moment after it ends): the device has one security lock, so a
        /// job of the test and one of the scheduler would unlock and lock it under each other.
        /// </summary>
        public static void Idle()
        {
            IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
            int quiet = 0;
            // quiet counts consecutive checks where no job is executing and every trigger is a
            // cron trigger; any other check resets it to 0. Checks reading quiet, quiet, busy,
            // then six quiet give 1, 2, 0, 1 ... 6, and the wait ends at 6. Wait's 40-second limit
            // still applies.
            Wait(() => (quiet = scheduler.GetCurrentlyExecutingJobs().Count == 0
                && scheduler.GetTriggerKeys(GroupMatcher<TriggerKey>.AnyGroup()).All(k => scheduler.GetTrigger(k) is ICronTrigger) ? quiet + 1 : 0) > 5);
        }

        /// <summary>Waits 40 s at most, however long each look takes.</summary>
        public static void Wait(Func<bool> done)
        {
            // After each false check, the elapsed time is asserted and then the loop sleeps 100
            // ms. A failing assert throws out of the loop with "timed out".
            for (DateTime start = DateTime.Now; !done(); Thread.Sleep(100))
                Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(40), "timed out");
        }

        /// <summary>The form of part 001 whose panel (grid, toolbar, quick search) the views show.</summary>
        public object MainForm
        {
            // Reads AccountInfo's private static frmMain field through reflection, so the value is
            // whatever that field holds at the time.
            get { return typeof(AccountInfo).GetField("frmMain", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        public T Ui<T>(Func<T> get)
        {
            // Form.Invoke runs get on the UI thread and blocks until it returns. Its object result
            // is cast back to T.
            return (T)Form.Invoke(get);
        }

        /// <summary>
        /// Shows the view (or quick view) and selects the items; returns the manager view.
        /// </summary>
        public IManagerView Show(string viewId, params string[] ids)
        {
            // Keeps reselecting the view until every wanted ID is listed, because a new device or
            // account reaches the view only after polling. With no IDs, All is true on the first
            // check.
            Wait(() => ids.All(Ui(() => { Show(viewId); return AccountInfo.Instance.AllIds; }).Contains));
            IManagerView view = Show(viewId);
            Select(ids);
            return view;
        }

        private IManagerView Show(string viewId)
        {
            return Ui(() =>
            {
                // The view is reselected only when another view is active or a quick view is
                // selected. Repeated calls therefore don't rebuild a view already shown, and any
                // call leaves a selected quick view.
                if (Form.ActiveManagerView == null || Form.ActiveManagerView.ViewId != viewId || Form.SelectedQuickView != null)
                    Form.SelectManagerView(viewId);
                return Form.ActiveManagerView;
            });
        }

        public void Select(params string[] ids)
        {
            // SelectDetailview is the form's own method, called through reflection with a new list
            // of the IDs.
            Ui(() => { Invoke(MainForm, "SelectDetailview", new List<string>(ids)); return 0; });
        }

        /// <summary>Starts the job on the workbench's thread, once no polling job runs; returns the window of type T it shows (modal: the job waits in it).</summary>
        public T Open<T>(Action job) where T : Form
        {
            Idle();
            // Posted with BeginInvoke, because the job blocks in its modal window and a blocking
            // Invoke would never return.
            Form.BeginInvoke(job);
            T form = null;
            // Waits for the first visible open form of type T.
            Wait(() => (form = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null);
            return form;
        }

        /// <summary>Runs the job on the workbench's thread (see the static Run), once no polling job runs.</summary>
        public void Run(Action job, Func<Form, bool> answer = null)
        {
            // The first Idle keeps a scheduler job from holding the device lock while the command
            // runs. The second lets refreshes the command started finish before the test asserts.
            Idle();
            Run(Form, job, answer);
            Idle();
        }

        /// <summary>
        /// Runs the job on the thread of the main window; each dialog it opens goes to answer (which returns true
        /// when it took the dialog), else a message box gets Yes (or OK) and a progress window is closed once done.
        /// </summary>
        public static void Run(Form main, Action job, Func<Form, bool> answer)
        {
            // The job is posted, and this thread wakes every 300 ms until it ends. Each time, it
            // scans the visible forms on the UI thread, which a modal dialog's loop keeps serving
            // while the job waits inside it.
            IAsyncResult done = main.BeginInvoke(job);
            DateTime start = DateTime.Now;
            bool late = false;
            while (!done.AsyncWaitHandle.WaitOne(300))
                main.Invoke(new Action(() =>
                {
                    // After 60 seconds, every open dialog is logged and closed. The late flag then
                    // fails the test once the job has returned.
                    late = DateTime.Now - start > TimeSpan.FromSeconds(60);
                    // The open forms are copied to a list first, so closing dialogs can't change
                    // the collection being walked.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible).ToList())
                    {
                        if (late)
                        {
                            Console.WriteLine("left open: " + dialog.GetType().Name + " " + string.Join(" ", All(dialog).Select(c => c.Text)));
                            dialog.BeginInvoke(new Action(dialog.Close));
                        }
                        else if (answer != null && answer(dialog))
                            continue;
                        // A progress window is closed only after its finished field turns true.
                        // Its detail rows are printed first.
                        if (dialog is LoadingWindow && DeviceFaxSettingsTests.Get<bool>(dialog, "finished"))
                        {
                            foreach (ListViewItem row in DeviceFaxSettingsTests.Get<ListView>(dialog, "details").Items)
                                Console.WriteLine(string.Join(" | ", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text)));
                            dialog.BeginInvoke(new Action(dialog.Close));
                        }
                        else if (dialog.GetType().Name == "MessageBoxForm" && Click(dialog, "Yes", "OK"))
                            Console.WriteLine("message: " + string.Join(" ", All(dialog).Select(c => c.Text)) + DeviceFaxSettingsTests.Get<string>(dialog, "msgbox_text"));
                    }
                }));
            // The late check comes after EndInvoke, so the job returns before the test is failed.
            main.EndInvoke(done);
            Assert.False(late, "a dialog was left open");
        }

        /// <summary>A right click on the list's cell (row -1: the column's header) as Mono's grid takes it.</summary>
        public void RightClick(string column, int row)
        {
            DataGridView grid = DeviceFaxSettingsTests.Get<DataGridView>(MainForm, "dgvDetail");
            Ui(() =>
            {
                // Row -1 gives the column header's rectangle. The point is 5 px inside the cell's
                // top-left corner.
                Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
                // The cursor is moved to the same point in screen coordinates, while the event
                // gets grid coordinates.
                Cursor.Position = grid.PointToScreen(new Point(cell.X + 5, cell.Y + 5));
                return Invoke(grid, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, cell.X + 5, cell.Y + 5, 0));
            });
        }

        /// <summary>
        /// A press and release of the button on the row whose key column holds the id, with the key held as Mono's
        /// keyboard keeps it (its Control.ModifierKeys reads its key states).
        /// </summary>
        public static MouseEventArgs Press(DataGridView grid, string keyColumn, string id, string column, MouseButtons button, Keys key = Keys.None)
        {
            // XplatUIX11 and its Keyboard field belong to Mono's X11 backend, so Press needs that
            // backend.
            object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            byte[] keys = DeviceFaxSettingsTests.Get<byte[]>(keyboard, "key_state_table");
            // The ID must appear in exactly one row of the key column.
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[keyColumn].Value as string == id).Index;
            Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            MouseEventArgs e = new MouseEventArgs(button, 1, cell.X + 5, cell.Y + 5, 0);
            // The table is indexed by the key's code, and 0x80 marks it as down. For example,
            // Keys.ShiftKey sets entry 16.
            keys[(int)key] = 0x80;
            Invoke(grid, "OnMouseDown", e);
            Invoke(grid, "OnMouseUp", e);
            // Cleared after the release, so later clicks aren't read as modified.
            keys[(int)key] = 0;
            return e;
        }

        public static bool Click(Control form, params string[] texts)
        {
            // Mnemonic ampersands are removed first, so a button labeled &Yes matches "Yes". The
            // first match in control-tree order is clicked.
            Button button = All(form).OfType<Button>().FirstOrDefault(b => texts.Contains(b.Text.Replace("&", "")));
            if (button != null)
                form.BeginInvoke(new Action(button.PerformClick));
            return button != null;
        }

        public static IEnumerable<Control> All(Control parent)
        {
            // Yields controls depth-first: each child comes before its own descendants.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        public static object Invoke(object target, string method, params object[] args)
        {
            // Looks up the method by name among instance methods, public or not. A name with
            // several overloads makes GetMethod throw AmbiguousMatchException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public void Dispose()
        {
            // Closing the form on its own thread ends the Application.Run loop started in the
            // constructor.
            Form.Invoke(new Action(Form.Close));
            Application.ThreadException -= onUiError;
            // After stopping polling, the four event handlers it registered are removed from the
            // event manager.
            polling.Stop(null);
            IEventManager events = EventManagerFactory.GetEventManager();
            events.RemoveHandler("EVENT_DEVICE_MANAGE", AccountPolling.HandleManagedChangedEvent);
            events.RemoveHandler("EVENT_TYPE_ADD_EXISTING_DEVICE", AccountPolling.DiscoveryNewDeviceEvent);
            events.RemoveHandler("EVENT_DEVICE_INFO_DATA_NEW_DEVICE", AccountPolling.DiscoveryNewDeviceEvent);
            events.RemoveHandler("delete_devices_event", AccountPolling.HandleDeleteDevicesEvent);
            Soap.Dispose();
            Snmp.Dispose();
        }
    }

    /// <summary>
    /// xUnit creates one AccountWorkbench for every test class in this collection and disposes it
    /// after the last test. Tests in one collection don't run in parallel.
    /// </summary>
    [CollectionDefinition(AccountWorkbench.Collection)]
    public class AccountWorkbenchCollection : ICollectionFixture<AccountWorkbench>
    {
    }
}

namespace Fenvevo.Tests
{
    /// <summary>
    /// The jobs of the accounting views (part 001), each run as the workbench runs it, against the stand-ins.
    /// </summary>
    [Collection(AccountWorkbench.Collection)]
    public class AccountInfoTests
    {
        private const string Devices = AccountWorkbench.DevicesView, Accounts = AccountWorkbench.AccountsView;
        private readonly AccountWorkbench wb;

        public AccountInfoTests(AccountWorkbench workbench)
        {
            wb = workbench;
        }

        private DataRow[] Rows()
        {
            // Reads the view's current rows on the UI thread, as DataRows of the view's table.
            return wb.Ui(() => AccountInfo.Instance.ViewingAccountsList.Cast<DataRowView>().Select(r => r.Row).ToArray());
        }

        private List<string> Shown()
        {
            return wb.Ui(() => AccountInfo.Instance.AllIds);
        }

        /// <summary>The stand-in's controller, unlocked once no polling job holds the device's lock.</summary>
        private static IAccountController Unlocked(StandIn device)
        {
            // Waits for polling first, because the device has a single security lock.
            AccountWorkbench.Idle();
            return device.Unlocked();
        }

        private static string[] OnDevice(StandIn device)
        {
            IAccountController controller = Unlocked(device);
            try
            {
                return controller.GetAccountList().Select(a => a.AccountID).ToArray();
            }
            finally
            {
                // Locked again in finally, even when reading fails, so polling can unlock the
                // device later.
                controller.LockSecurity();
            }
        }

        /// <summary>Adds the account on the device itself, then has the database read the device.</summary>
        private void AddOnDevice(StandIn device, string deviceId, string accountId)
        {
            IAccountController controller = Unlocked(device);
            // The account is created on the device through its controller, bypassing the
            // workbench.
            controller.AddAccounts(new[] { new Fenvevo.Account.Controllers.AccountController.ValueObjects.AccountsValue(accountId) { AccountName = "N" + accountId, AccountSubName = "S" + accountId } });
            controller.LockSecurity();
            // An immediate refresh of all properties brings the new account into the database.
            AccountPolling.RefreshDeviceImmediate(deviceId, AccountPolling.AccountPollingProperties.All);
        }

        private static T Field<T>(object owner, string name)
        {
            return DeviceFaxSettingsTests.Get<T>(owner, name);
        }

        private static Func<Form, bool> Check<TDialog>(Func<ListViewItem, bool> item) where TDialog : Form
        {
            // In a TDialog, every list item is checked or unchecked by the predicate, then OK is
            // clicked. Confirmation dialogs get Yes. Any other form returns false and is left to
            // Run's default handling.
            return dialog =>
            {
                if (!(dialog is TDialog))
                    return dialog is AddAccountsConfirmationDialog || dialog is AddDevicesConfirmationDialog ? AccountWorkbench.Click(dialog, "Yes") : false;
                foreach (ListView list in AccountWorkbench.All(dialog).OfType<ListView>())
                    foreach (ListViewItem entry in list.Items)
                        entry.Checked = item(entry);
                return AccountWorkbench.Click(dialog, "OK");
            };
        }

        [Fact]
        public void ViewsListDevicesAndAccountsWithATotalRowStatusIconsAndCounters()
        {
            wb.Show(Devices);
            DataRow[] rows = Rows();
            // In the devices view, the first row is the Total row.
            Assert.Equal("Total", rows[0]["DISPLAY_NAME"]);
            Assert.Contains(wb.SoapId, Shown());
            Assert.Contains(wb.SnmpId, Shown());
            foreach (string counter in new[] { "PRINT_TOTAL", "COPY_TOTAL" })
                Assert.Equal(rows.Skip(1).Sum(r => r.IsNull(counter) ? 0m : (decimal)r[counter]), (decimal)rows[0][counter]);
            DataGridView grid = Field<DataGridView>(wb.MainForm, "dgvDetail");
            // Row 1 is the first device row. Its status cell must format to an image.
            Assert.IsAssignableFrom<System.Drawing.Image>(wb.Ui(() => grid.Rows[1].Cells["DEVICE_STATUS_ICON"].FormattedValue));

            wb.Show(Accounts);
            rows = Rows();
            Assert.Equal("Total", rows[0]["ACCOUNT_ID"]);
            Assert.Contains("1003", Shown());
            Assert.Equal(rows.Skip(1).Sum(r => r.IsNull("PRINT_TOTAL") ? 0m : (decimal)r["PRINT_TOTAL"]), (decimal)rows[0]["PRINT_TOTAL"]);
        }

        [Fact]
        public void SwitchingViewsLeavesEachItsOwnStatusColumnAndFormatting()
        {
            DataGridView grid = Field<DataGridView>(wb.MainForm, "dgvDetail");
            // Switches twice, so the return to a view is checked as well as the first switch.
            for (int i = 0; i < 2; i++)
            {
                wb.Show(Accounts);
                Assert.Equal(new[] { "ACCOUNT_STATUS_ICON" }, wb.Ui(() => grid.Columns.OfType<DataGridViewImageColumn>().Select(c => c.Name).ToArray()));
                wb.Show(Devices);
                Assert.Equal(new[] { "DEVICE_STATUS_ICON" }, wb.Ui(() => grid.Columns.OfType<DataGridViewImageColumn>().Select(c => c.Name).ToArray()));
            }
            // After the switches, the sort-key address column must still format to the device's
            // plain address.
            Assert.Equal("127.0.0.1", wb.Ui(() => grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DEVICE_ID"].Value == wb.SoapId).Cells["IP_ADDRESS_FOR_SORTING"].FormattedValue));
        }

        [Fact]
        public void UnmanageAndManageADevice()
        {
            wb.Show(Devices, wb.SnmpId);
            wb.Run(new UnmanageDevicesCommand().Run);
            Assert.False(AccountInfoMemoryDB.IsDeviceManaged(wb.SnmpId));
            // The view updates after the database does, so this waits until the view reports
            // MANAGE as "0".
            AccountWorkbench.Wait(() => wb.Ui(() => AccountInfo.Instance.GetPropertyById(wb.SnmpId, "MANAGE")) == "0");

            wb.Show(Devices, wb.SnmpId);
            wb.Run(new ManageDevicesCommand().Run);
            Assert.True(AccountInfoMemoryDB.IsDeviceManaged(wb.SnmpId));
            AccountWorkbench.Wait(() => wb.Ui(() => AccountInfo.Instance.GetPropertyById(wb.SnmpId, "MANAGE")) == "1");
        }

        [Fact]
        public void RefreshSelectedAndRefreshAllReadTheDevices()
        {
            // The account exists only on the device until a refresh command reads it.
            IAccountController controller = Unlocked(wb.Soap);
            controller.AddAccounts(new[] { new Fenvevo.Account.Controllers.AccountController.ValueObjects.AccountsValue("2501") { AccountName = "R", AccountSubName = "R" } });
            controller.LockSecurity();
            wb.Show(Devices, wb.SoapId);
            wb.Run(new RefreshDeviceToolCommand().Run);
            AccountWorkbench.Wait(() => AccountInfoMemoryDB.IsAccountExistOnDevice(wb.SoapId, "2501"));
            controller = Unlocked(wb.Snmp);
            controller.AddAccounts(new[] { new Fenvevo.Account.Controllers.AccountController.ValueObjects.AccountsValue("2502") { AccountName = "R", AccountSubName = "R" } });
            controller.LockSecurity();
            // Show with no IDs leaves the selection to the view, and
            // RefreshAllAccountingDeviceCommand covers every device anyway.
            wb.Show(Devices);
            wb.Run(new RefreshAllAccountingDeviceCommand().Run);
            AccountWorkbench.Wait(() => AccountInfoMemoryDB.IsAccountExistOnDevice(wb.SnmpId, "2502"));
        }

        [Fact]
        public void NewAccountOnOneAndOnSeveralDevices()
        {
            // Builds a dialog answer for one account ID: it fills the ID and name boxes of
            // NewAccount and clicks OK.
            Func<string, Func<Form, bool>> fill = id => dialog =>
            {
                if (!(dialog is NewAccount))
                    return false;
                Field<TextBox>(dialog, "tbAccID").Text = id;
                Field<TextBox>(dialog, "tbAccName").Text = "Name" + id;
                return AccountWorkbench.Click(dialog, "OK");
            };
            wb.Show(Devices, wb.SoapId);
            wb.Run(new NewAccountCommand().Run, fill("3001"));
            // The new account must reach the device first, then the database.
            AccountWorkbench.Wait(() => OnDevice(wb.Soap).Contains("3001"));
            AccountWorkbench.Wait(() => AccountInfoMemoryDB.IsAccountExistOnDevice(wb.SoapId, "3001"));

            // With two devices selected, one dialog adds the account to both.
            wb.Show(Devices, wb.SoapId, wb.SnmpId);
            wb.Run(new NewAccountCommand().Run, fill("3002"));
            AccountWorkbench.Wait(() => OnDevice(wb.Soap).Contains("3002"));
            AccountWorkbench.Wait(() => OnDevice(wb.Snmp).Contains("3002"));
            AccountWorkbench.Wait(() => AccountInfoMemoryDB.IsAccountExistOnDevice(wb.SnmpId, "3002"));
        }

        [Fact]
        public void AddAccountsToADevice()
        {
            AddOnDevice(wb.Soap, wb.SoapId, "3101");
            wb.Show(Devices, wb.SnmpId);
            // The dialog's items carry AccountContent tags. Only 3101 is checked; Check unchecks
            // every other item.
            wb.Run(new AddRemoveAccountsCommand().Run, Check<AddAccounts>(item => ((AccountContent)item.Tag).AccountId == "3101"));
            AccountWorkbench.Wait(() => OnDevice(wb.Snmp).Contains("3101"));
            AccountWorkbench.Wait(() => AccountInfoMemoryDB.IsAccountExistOnDevice(wb.SnmpId, "3101"));
        }

        [Fact]
        public void AddDevicesToAnAccount()
        {
            AddOnDevice(wb.Snmp, wb.SnmpId, "3201");
            wb.Show(Accounts, "3201");
            // Here the items carry DeviceContent tags, and only the Soap device is checked.
            wb.Run(new AddRemoveDevicesCommand().Run, Check<AddDevices>(item => ((DeviceContent)item.Tag).DeviceId == wb.SoapId));
            AccountWorkbench.Wait(() => OnDevice(wb.Soap).Contains("3201"));
            AccountWorkbench.Wait(() => AccountInfoMemoryDB.IsAccountExistOnDevice(wb.SoapId, "3201"));
        }

        [Fact]
        public void DeleteAnAccountFromEveryDevice()
        {
            AddOnDevice(wb.Soap, wb.SoapId, "3301");
            AddOnDevice(wb.Snmp, wb.SnmpId, "3301");
            wb.Show(Accounts, "3301");
            // Deleting from the accounts view removes the account from every device that has it.
            wb.Run(new DeleteAccountCommand().Run);
            AccountWorkbench.Wait(() => !OnDevice(wb.Soap).Contains("3301"));
            AccountWorkbench.Wait(() => !OnDevice(wb.Snmp).Contains("3301"));
            AccountWorkbench.Wait(() => !AccountInfoMemoryDB.IsAccountExistOnDevice(wb.SoapId, "3301"));
        }

        [Fact]
        public void ResetCountersOfADeviceAndOfAnAccount()
        {
            wb.Show(Accounts, "1002");
            wb.Run(new ResetCountersCommand().Run);
            // Resetting in the accounts view, with 1002 selected, zeroes only that account.
            // Account 1001 on the same device keeps its counter.
            Assert.Equal(0L, AccountInfoMemoryDB.GetAccountObject(wb.SnmpId, "1002").PrintTotal);
            Assert.NotEqual(0L, AccountInfoMemoryDB.GetAccountObject(wb.SnmpId, "1001").PrintTotal);

            wb.Show(Devices, wb.SnmpId);
            wb.Run(new ResetCountersCommand().Run);
            Assert.Equal(0L, AccountInfoMemoryDB.GetAccountObject(wb.SnmpId, "1001").PrintTotal);
            IAccountController controller = Unlocked(wb.Snmp);
            // Resetting in the devices view zeroes every account on the device itself, not just in
            // the database.
            Assert.All(controller.GetAccountList(), a => Assert.Equal(0, (int)a.Count_PrinterTotal));
            controller.LockSecurity();
        }

        /// <summary>A device of the device table that no stand-in plays; it is added unmanaged.</summary>
        private static string AddEntry(string model)
        {
            // The "N" format gives 32 hex digits without hyphens. This provides a new ID on every
            // call, so repeated entries never clash.
            ObjectEntry entry = new ObjectEntry(Guid.NewGuid().ToString("N"));
            entry.Properties[DeviceInfoDBConstant.GetPropertyName("DISPLAY_NAME")] = "offline";
            entry.Properties[DeviceInfoDBConstant.GetPropertyName("MODEL_NAME")] = model;
            // The device is written only to the device info table; its accounting entry follows
            // later.
            DeviceInfoMemoryDB.InsertUpdateDeviceInfo(entry);
            return entry.ID;
        }

        private string AddOffline()
        {
            string id = AddEntry("FV-M2530 MFP");
            // Waits for the accounting entry, then for the devices view to list the new ID.
            AccountWorkbench.Wait(() => AccountInfoMemoryDB.GetDeviceAccountObject(id, true, false) != null);
            AccountWorkbench.Wait(() => { wb.Show(Devices); return Shown().Contains(id); });
            return id;
        }

        [Fact]
        public void DeleteADeviceFromTheDatabase()
        {
            string id = AddOffline();
            wb.Show(Devices, id);
            wb.Run(new AccDeleteDeviceFromDBCommand().Run);
            // The device info entry is gone once the command returns. The accounting entry and the
            // view row are removed later.
            Assert.Null(DeviceInfoMemoryDB.GetDeviceInfoEntry(id));
            AccountWorkbench.Wait(() => AccountInfoMemoryDB.GetDeviceAccountObject(id, true, false) == null);
            AccountWorkbench.Wait(() => !Shown().Contains(id));
        }

        [Fact]
        public void AfterADialogTheDeviceMenuOffersToDeleteTheSelectedDevice()
        {
            string id = AddOffline();
            wb.Show(Devices, id);
            DataGridView grid = Field<DataGridView>(wb.MainForm, "dgvDetail");
            ToolStripMenuItem menu = wb.Ui(() => wb.Form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "&Device"));
            // The drop-down is shown before each lookup so its items are built and updated for the
            // current selection.
            Func<string, ToolStripItem> item = text => wb.Ui(() => { menu.ShowDropDown(); return menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text); });
            wb.Ui(() => { grid.Select(); return 0; }); // as a click on the row
            // Opens the Add Device dialog and cancels it. The test then checks that the Device
            // menu still offers to delete the selected row afterwards.
            wb.Run(item("Add Device...").PerformClick, dialog => AccountWorkbench.Click(dialog, "Cancel"));
            wb.Ui(() => { grid.Select(); return 0; });
            ToolStripItem delete = item("Edit/Delete device...");
            Assert.True(wb.Ui(() => delete.Visible));
            wb.Run(delete.PerformClick);
            Assert.Null(DeviceInfoMemoryDB.GetDeviceInfoEntry(id));
        }

        [Fact]
        public void ARightClickKeepsTheShiftClickedRowsAndCtrlClickAddsOne()
        {
            AddOffline();
            wb.Show(Devices);
            DataGridView grid = Field<DataGridView>(wb.MainForm, "dgvDetail");
            // Takes the first three grid rows whose DEVICE_ID is among AllIds. AddOffline ensures
            // there are at least three devices.
            string[] ids = wb.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["DEVICE_ID"].Value as string).Where(AccountInfo.Instance.AllIds.Contains).Take(3).ToArray());
            Action<MouseButtons, Keys, string> click = (button, key, id) => wb.Ui(() => AccountWorkbench.Press(grid, "DEVICE_ID", id, "DISPLAY_NAME", button, key));
            click(MouseButtons.Left, Keys.None, ids[0]);
            // A shift-click on the second row extends the selection from the first.
            click(MouseButtons.Left, Keys.ShiftKey, ids[1]);
            // A right-click on a row already selected must keep both rows selected.
            click(MouseButtons.Right, Keys.None, ids[0]);
            Assert.Equal(ids.Take(2).OrderBy(i => i), wb.Ui(() => AccountInfo.Instance.SelectedIds).OrderBy(i => i));
            // A ctrl-click adds the third row to the two already selected.
            click(MouseButtons.Left, Keys.ControlKey, ids[2]);
            Assert.Equal(ids.OrderBy(i => i), wb.Ui(() => AccountInfo.Instance.SelectedIds).OrderBy(i => i));
        }

        [Fact]
        public void HideAndShowUnmanagedDevices()
        {
            string id = AddOffline();
            wb.Show(Accounts);
            // Switching to the accounts view and back rebuilds the devices grid before the test
            // begins.
            wb.Show(Devices);
            DataGridView grid = Field<DataGridView>(wb.MainForm, "dgvDetail");
            Func<bool> visible = () => wb.Ui(() => grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DEVICE_ID"].Value == id).Visible);
            // WinForms can't hide a row that holds the grid's current cell, so this sets up the
            // case the hide command must handle.
            wb.Ui(() => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DEVICE_ID"].Value == id).Cells["DISPLAY_NAME"]); // as after a start
            wb.Run(new HideUnmanagedDevicesCommand().Run);
            Assert.True(AccountInfo.Instance.IsUnmanagedDevicesHidden);
            Assert.False(visible());
            // Running the command a second time toggles back and shows the row again.
            wb.Run(new HideUnmanagedDevicesCommand().Run);
            Assert.False(AccountInfo.Instance.IsUnmanagedDevicesHidden);
            Assert.True(visible());
        }

        private void SelectNode(QuickView quickView)
        {
            wb.Ui(() =>
            {
                // The quick view's tree node is found by its Tag. Setting it as the selected node
                // shows that quick view.
                TreeNode node = quickView.ManagerView.TreeNodeData.Nodes.Cast<TreeNode>().Single(n => n.Tag == quickView);
                node.TreeView.SelectedNode = node;
                return 0;
            });
        }

        [Fact]
        public void QuickViewsKeepTheirDevicesAndCriteria()
        {
            IManagerView view = wb.Show(Devices, wb.SoapId);
            // Creates a manual quick view from the current selection. It becomes the selected
            // quick view, listing only Soap.
            wb.Run(new AddManualViewToolCommand().Run);
            QuickView manual = wb.Ui(() => wb.Form.SelectedQuickView);
            Assert.Equal(QuickViewType.Manual, manual.ViewType);
            Assert.Equal(new[] { wb.SoapId }, Shown());

            wb.Show(Devices, wb.SnmpId);
            // Show left the quick view, so the Snmp selection is made in the full view.
            // AddItemsToQV then adds that selection to the manual quick view.
            wb.Ui(() => { ((DefaultManagerView)view).AddItemsToQV(manual); return 0; });
            SelectNode(manual);
            Assert.Equal(new[] { wb.SnmpId, wb.SoapId }.OrderBy(i => i), Shown().OrderBy(i => i));

            wb.Select(wb.SnmpId);
            Assert.True(wb.Ui(() => ((DefaultManagerView)view).IsRemoveFromViewEnabled));
            wb.Run(new RemoveDeviceFromViewCommand().Run);
            Assert.Equal(new[] { wb.SoapId }, Shown());
            // The quick view's AccountingDevices property holds the remaining device ID.
            Assert.Equal(wb.SoapId, manual.Properties["AccountingDevices"]);
            wb.Run(new UpdateViewToolCommand().Run);
            Properties saved = Configuration.WorkspaceProperty.Properties;
            // UpdateViewToolCommand saves the quick views as workspace properties QV0 to QV9. One
            // of them must have this view's Id and device list.
            Assert.Contains(Enumerable.Range(0, 10).Select(i => saved.Get<Properties>("QV" + i, null)), p => p != null && p["Id"] == manual.Properties["Id"] && p["AccountingDevices"] == wb.SoapId);

            wb.Show(Accounts);
            // Sets a filter criteria on the accounts view. AddDynamicViewToolCommand stores it as
            // the new quick view's Criteria.
            wb.Ui(() => { ((DefaultManagerView)wb.Form.ActiveManagerView).Search("ACCOUNT_ID = '1001'"); return 0; });
            wb.Run(new AddDynamicViewToolCommand().Run);
            QuickView dynamic = wb.Ui(() => wb.Form.SelectedQuickView);
            Assert.Equal(QuickViewType.Dynamic, dynamic.ViewType);
            Assert.Equal("ACCOUNT_ID = '1001'", dynamic.Properties["Criteria"]);
            Assert.Equal(new[] { "1001" }, Shown());
        }

        [Fact]
        public void QuickSearchAndTheColumnChooser()
        {
            wb.Show(Devices);
            ToolStripTextBox search = Field<ToolStripTextBox>(wb.MainForm, "toolStripTextBoxSearch");
            wb.Ui(() => search.Text = "C2540");
            // The search text matches a field of the Snmp device only.
            Assert.Equal(new[] { wb.SnmpId }, Shown());
            wb.Ui(() => search.Text = "");
            Assert.Contains(wb.SoapId, Shown());

            ContextMenuStrip chooser = Field<ContextMenuStrip>(wb.MainForm, "cmenuDVHeader");
            DataGridView grid = Field<DataGridView>(wb.MainForm, "dgvDetail");
            Func<bool> shown = () => wb.Ui(() => grid.Columns.Contains("HOST_NAME") && grid.Columns["HOST_NAME"].Visible);
            // Each call opens the header menu afresh with a right-click on the header cell, then
            // returns the item for that column ID.
            Func<string, ToolStripMenuItem> item = id =>
            {
                wb.RightClick("DISPLAY_NAME", -1);
                Assert.True(wb.Ui(() => chooser.Visible));
                return wb.Ui(() => (ToolStripMenuItem)chooser.Items[id]);
            };
            // DISPLAY_NAME can't be hidden, so its item is disabled.
            Assert.False(item("DISPLAY_NAME").Enabled);
            Assert.True(shown());
            // Clicking the item toggles HOST_NAME off, and the column also leaves AccountInfo's
            // Columns.
            wb.Ui(() => { item("HOST_NAME").PerformClick(); return 0; });
            Assert.False(shown());
            Assert.DoesNotContain("HOST_NAME", AccountInfo.Instance.Columns);
            // The remaining columns still show values, for example Soap's model name.
            Assert.Equal(wb.Soap.Model, wb.Ui(() => grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DEVICE_ID"].Value == wb.SoapId).Cells["MODEL_NAME"].Value));
            wb.Ui(() => { item("HOST_NAME").PerformClick(); return 0; });
            Assert.True(shown());
            // The menu is closed so it doesn't stay open for later tests.
            wb.Ui(() => { chooser.Close(); return 0; });
        }

        [Fact]
        public void HomePageIsOfferedForOneSelectedDevice()
        {
            ToolStrip toolbar = Field<ToolStrip>(wb.MainForm, "tbAccountInfo");
            // UpdateToolbar re-evaluates conditions before Enabled is read.
            Func<bool> enabled = () => wb.Ui(() => { ToolbarService.UpdateToolbar(toolbar); return toolbar.Items["Homepage"].Enabled; });
            wb.Show(Devices, wb.SoapId);
            Assert.True(enabled());
            wb.Show(Devices, wb.SoapId, wb.SnmpId);
            Assert.False(enabled());
        }

        [Fact]
        public void CommunicationSettingsOfOneAndOfSeveralDevices()
        {
            ConnectionInfo soap = DeviceConnection.Instance.GetPrimaryConnection(wb.SoapId), snmp = DeviceConnection.Instance.GetPrimaryConnection(wb.SnmpId);
            // The TCP port box is the third TextBox in control-tree order in the multi-device
            // dialog and the fourth in the single-device one.
            Action<Form, string> tcpPort = (dialog, port) => AccountWorkbench.All(dialog).OfType<TextBox>().ElementAt(dialog is MultiDeviceCommunicationSettingsDlg ? 2 : 3).Text = port;
            wb.Show(Devices, wb.SoapId);
            wb.Run(new CommunicationMenuCommand().Run);
            // The single-device dialog is still open after Run returns, so it is found and
            // answered here rather than through an answer.
            Form single = wb.Ui(() => Application.OpenForms.OfType<DeviceCommunicationSettingsDlg>().Single());
            wb.Ui(() => { tcpPort(single, "1111"); return AccountWorkbench.Click(single, "OK"); });
            AccountWorkbench.Wait(() => DeviceConnection.Instance.GetPrimaryConnection(wb.SoapId).TcpPort == 1111);

            wb.Show(Devices, wb.SoapId, wb.SnmpId);
            wb.Run(new CommunicationMenuCommand().Run, dialog => { tcpPort(dialog, "2222"); return AccountWorkbench.Click(dialog, "OK"); });
            Assert.Equal(2222, DeviceConnection.Instance.GetPrimaryConnection(wb.SoapId).TcpPort);
            Assert.Equal(2222, DeviceConnection.Instance.GetPrimaryConnection(wb.SnmpId).TcpPort);
            foreach (ConnectionInfo own in new[] { soap, snmp }) // the fields left alone stay each device's own
                Assert.Equal(own.HttpPort, DeviceConnection.Instance.GetPrimaryConnection(own.DeviceId).HttpPort);
            // Both devices get their original connections back so later tests reach them on their
            // own ports.
            DeviceConnection.Instance.UpdateConnection(soap);
            DeviceConnection.Instance.UpdateConnection(snmp);
        }

        [Fact]
        public void TheRefreshAccountsLauncherRefreshesTheDevicesOfAView()
        {
            ILauncher launcher = AddInTree.BuildItems(LauncherManager.LAUNCHERS_PATH, null, false).Cast<ILauncher>().Single(l => l.Name == "RefreshAccounts");
            // A non-null validation result means the arguments are rejected.
            Assert.NotNull(launcher.ValidateParam(LauncherManager.ParseArguments(new[] { "-a", "127.0.0.1" }, 0)));
            wb.Show(Devices, wb.SnmpId);
            wb.Run(new AddManualViewToolCommand().Run);
            string name = wb.Ui(() => wb.Form.SelectedQuickView.Properties["Name"]);
            IAccountController controller = Unlocked(wb.Snmp);
            controller.AddAccounts(new[] { new Fenvevo.Account.Controllers.AccountController.ValueObjects.AccountsValue("3401") { AccountName = "L", AccountSubName = "L" } });
            controller.LockSecurity();

            Dictionary<string, string[]> args = LauncherManager.ParseArguments(new[] { "--launch", "RefreshAccounts", "-w", Configuration.WorkspaceDirectory, "-v", name }, 2);
            Assert.Null(launcher.ValidateParam(args));
            // A null result means the launch succeeded. The account added only on the device must
            // then appear in the database, because the launcher refreshed the quick view's
            // devices.
            Assert.Null(launcher.Launch(args, new LauncherAppContext()));
            AccountWorkbench.Wait(() => AccountInfoMemoryDB.IsAccountExistOnDevice(wb.SnmpId, "3401"));
        }

        [Fact]
        public void TheWorkspaceRefreshAddsDevicesMissingFromAccounting()
        {
            string id = AddOffline();
            // Only the accounting entry is deleted; the device info entry stays for
            // RefreshWorkspaceCommand to find.
            AccountInfoMemoryDB.DeleteDevice(id);
            AccountWorkbench.Wait(() => { wb.Show(Devices); return !Shown().Contains(id); });
            wb.Run(new RefreshWorkspaceCommand().Run);
            AccountWorkbench.Wait(() => AccountInfoMemoryDB.GetDeviceAccountObject(id, true, false) != null);
        }

        [Fact]
        public void QuickSearchCriteriaOfEachView()
        {
            wb.Show(Devices);
            // Empty search text gives an empty criteria.
            Assert.Equal("", AccountInfo.Instance.GenerateQuickSearchCriteria(""));
            // In "a'b*", the quote is doubled and the * is bracketed as a literal. The result is
            // wrapped in * wildcards and ORed over the devices view's four columns.
            Assert.Equal("DISPLAY_NAME like '*a''b[*]*' OR IP_ADDRESS like '*a''b[*]*' OR HOST_NAME like '*a''b[*]*' OR MODEL_NAME like '*a''b[*]*'",
                AccountInfo.Instance.GenerateQuickSearchCriteria("a'b*"));
            wb.Show(Accounts);
            // The accounts view searches ACCOUNT_ID only, and % is bracketed like *.
            Assert.Equal("ACCOUNT_ID like '*10[%]*'", AccountInfo.Instance.GenerateQuickSearchCriteria("10%"));
        }

        [Fact]
        public void TheTotalRowSumsTheCountersButNotThePageTotals()
        {
            wb.Show(Devices);
            DataTable table = new DataTable();
            table.Columns.Add("DEVICE_ID", typeof(string));
            table.Columns.Add("DISPLAY_NAME", typeof(string));
            table.Columns.Add("PRINT_TOTAL", typeof(decimal));
            table.Columns.Add("PRINTED_PAGE_TOTAL", typeof(decimal));
            table.Rows.Add("a", "A", 5m, 7m);
            table.Rows.Add("b", "B", DBNull.Value, 9m);
            table.Rows.Add("c", "C", 3m, 1m);
            object flow = typeof(AccountInfo).GetField("flowController", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The private flowController's AddingTotalRow appends the total as row 3 of the
            // three-row table.
            AccountWorkbench.Invoke(flow, "AddingTotalRow", table);
            DataRow total = table.Rows[3];
            Assert.Equal("Total", total["DISPLAY_NAME"]);
            // PRINT_TOTAL sums 5 + null + 3 = 8, with null counted as 0.
            Assert.Equal(8m, total["PRINT_TOTAL"]);
            // PRINTED_PAGE_TOTAL stays null, although its rows hold 7, 9 and 1.
            Assert.True(total.IsNull("PRINTED_PAGE_TOTAL"));
        }

        private TextBoxValueChecker IdChecker(params string[] devices)
        {
            Type type = typeof(AccountInfo).Assembly.GetType("Fenvevo.Account.Applications.AccountInfo.AccountIdTextBoxValueChecker");
            // The checker type is looked up by its full name and built with the list of device IDs
            // to check against.
            return (TextBoxValueChecker)System.Activator.CreateInstance(type, new List<string>(devices));
        }

        [Fact]
        public void TheAccountIdCheckerRules()
        {
            string noModel = AddEntry(null);
            TextBoxValueChecker checker = IdChecker(noModel, wb.SnmpId);
            // Text of only spaces counts as empty.
            Assert.False(checker.CheckValue(" "));
            Assert.Equal(LocalizeManager.GetLocalized("StringCannotBeEmpty"), checker.ValueDescription);
            // 1001 already exists on the Snmp device, one of the checked devices.
            Assert.False(checker.CheckValue("1001"));
            Assert.Equal(LocalizeManager.GetLocalized("account_already_exists_on_selected_devices"), checker.ValueDescription);
            // An ID with a non-ASCII letter is rejected.
            Assert.False(checker.CheckValue("40\u00e901"));
            Assert.True(checker.CheckValue("4001"));
            Assert.False(IdChecker(wb.SoapId, wb.SnmpId).CheckValue("1001"));
        }

        [Fact]
        public void ADeviceAtItsModelsMaximumOfAccountsIsFull()
        {
            Assert.True(IdChecker(wb.SnmpId).CheckValue("4002"));
            ObjectE device = new ObjectE(new object[] { wb.SnmpId }) { TableName = AccountInfoDBConstant.TableToUpdate.ACC_DEVICE.ToString() };
            device.Properties.Add(AccountInfoDBConstant.TableFields.NUMBER_ACCOUNTS.ToString(), 20);
            // Records 20 accounts for the Snmp device directly in the database. That device is
            // then reported full, and so is a device of an unknown model name.
            AccountInfoMemoryDB.InsertUpdateAccountingEntry(wb.SnmpId, device, false);
            string maximum = LocalizeManager.GetLocalized("selected_devices_already_have_maximum_accounts");
            foreach (string id in new[] { wb.SnmpId, AddEntry("No Such Model") })
            {
                TextBoxValueChecker checker = IdChecker(id);
                Assert.False(checker.CheckValue("4002"));
                Assert.Equal(maximum, checker.ValueDescription);
            }
            // A refresh reads the real account count back from the device, so later tests can add
            // accounts again.
            AccountPolling.RefreshDeviceImmediate(wb.SnmpId, AccountPolling.AccountPollingProperties.All);
            Assert.True(IdChecker(wb.SnmpId).CheckValue("4002"));
        }

        [Fact]
        public void TheAccountsViewsToolbarOffersNoEmptyCommand()
        {
            ToolStrip toolbar = Field<ToolStrip>(wb.MainForm, "tbAccountInfo");
            wb.Show(Accounts);
            // Reads the class attribute of each available button's codon through its private
            // field.
            string[] offered = wb.Ui(() => { ToolbarService.UpdateToolbar(toolbar); return toolbar.Items.OfType<ToolbarButton>().Where(b => b.Available).Select(b => Field<Codon>(b, "codon").Properties["class"]).ToArray(); });
            Assert.Contains(typeof(AddDynamicViewToolCommand).FullName, offered);
            Assert.DoesNotContain(typeof(AddAccountToolCommand).FullName, offered);
        }

        [Fact]
        public void AnErrorOfAMenuCommandIsShownAndTheWorkbenchGoesOn()
        {
            string empty = WorkbenchStartTests.TempDir(), message = null;
            // The item is found by its text among the drop-down items of every top-level menu.
            ToolStripItem import = wb.Ui(() => wb.Form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Text == "&Import Workspace..."));
            // Import Workspace from a folder without an export; its error handed to the handler the program's start sets
            wb.Run(() =>
            {
                try { import.PerformClick(); }
                catch (Exception ex) { WorkbenchStartup.ShowError(import, new ThreadExceptionEventArgs(ex)); }
            }, dialog => dialog.GetType().Name == "MessageBoxForm" ? AccountWorkbench.Click(dialog, "OK") && (message = Field<string>(dialog, "msgbox_text")) != null : SetupToolWindow.Folder(empty)(dialog));
            // The error message must name the Workspace.xml file that the empty folder lacks.
            Assert.Contains("Workspace.xml", message);
            // The workbench window must still be visible after the error.
            Assert.True(wb.Ui(() => wb.Form.Visible));
        }
    }
}
