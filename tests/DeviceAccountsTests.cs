/*
 * Tests the accounts list window of one device, opened by a simulated double-click on the SOAP
 * device's row in the devices view, and the jobs started from its toolbar and menu handlers. Each
 * test goes through Test, which opens the window, runs the body and closes the window on the UI
 * thread even when the body fails. Job first selects the given account IDs and then invokes a
 * handler by name through wb.Run, passing answer the dialogs the job opens. Rows reads the
 * window's binding source, so checks see the filtered and sorted list with the total row first.
 * Results are confirmed on the device through OnDevice and in AccountInfoMemoryDB.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Applications.AccountInfoExport;
using Fenvevo.Account.Applications.AccountInfoExport.Commands;
using Fenvevo.Account.Applications.AccountProperties.Gui;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Gui;
using Fenvevo.Account.Applications.DeviceAccounts;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommunicationSettings.Gui;
using Xunit;
using CounterSummaryForm = Fenvevo.Account.Applications.AccountInfoExport.CounterSummary.CounterSummary;
using DeviceAccountsForm = Fenvevo.Account.Applications.DeviceAccounts.Gui.DeviceAccounts;

namespace Fenvevo.Tests
{
    /// <summary>
    /// The accounts list of one device (part 006), opened by a double-click on the device in the
    /// Accounting Devices view; its jobs go through part 001's UIController to the SOAP stand-in.
    /// </summary>
    [Collection(AccountWorkbench.Collection)]
    public class DeviceAccountsTests
    {
        /// <summary>
        /// This is the shared collection fixture, so accounts created or reset here remain for
        /// later tests.
        /// </summary>
        private readonly AccountWorkbench wb;

        public DeviceAccountsTests(AccountWorkbench workbench)
        {
            wb = workbench;
            // No static flag is kept here. Each construction checks the tree and loads only the
            // three add-in files not yet present.
            string addIns = Path.Combine(Path.GetDirectoryName(typeof(AccountInfo).Assembly.Location), "AddIns");
            foreach (string name in new[] { "Fenvevo.Account.Applications.AccountProperties", "Fenvevo.Account.Applications.DeviceAccountingSettings", "Fenvevo.Account.Applications.DeviceAccounts" })
                if (!AddInTree.AddIns.Any(a => Path.GetFileNameWithoutExtension(a.FileName) == name))
                    AddInTree.LoadFile(Path.Combine(addIns, name + ".addin"));
            // Single picks the one type named Activator in each of the two assemblies. Each
            // activator is created and initialized with null on every construction.
            foreach (Type activator in new[] { typeof(Export), typeof(DeviceAccountingSettingsForm) }.Select(t => t.Assembly.GetTypes().Single(a => a.Name == "Activator")))
                ((Fenvevo.Core.Extension.IActivator)System.Activator.CreateInstance(activator)).Initialize(null);
        }

        /// <summary>Double-clicks the SOAP stand-in's row in the Accounting Devices view; returns the window it opens.</summary>
        private DeviceAccountsForm Open()
        {
            wb.Show(AccountWorkbench.DevicesView, wb.SoapId);
            DataGridView grid = DeviceFaxSettingsTests.Get<DataGridView>(wb.MainForm, "dgvDetail");
            return wb.Open<DeviceAccountsForm>(() =>
            {
                // The device row is found by its DEVICE_ID cell, and the double-click targets its
                // DISPLAY_NAME cell.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DEVICE_ID"].Value == wb.SoapId);
                int column = grid.Columns["DISPLAY_NAME"].Index;
                Rectangle cell = grid.GetCellDisplayRectangle(column, row.Index, false);
                // The real cursor is placed 5 pixels inside the cell before the handler runs,
                // matching the event's offsets.
                Cursor.Position = grid.PointToScreen(new Point(cell.X + 5, cell.Y + 5));
                // The mouse args carry a click count of 2, as a double-click does.
                AccountWorkbench.Invoke(wb.MainForm, "dgvDetail_CellMouseDoubleClick", grid,
                    new DataGridViewCellMouseEventArgs(column, row.Index, 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)));
            });
        }

        private void Job(DeviceAccountsForm form, string handler, Func<Form, bool> answer = null, params string[] selected)
        {
            // The selection is applied on the UI thread before the handler runs, so the job works
            // on those accounts.
            wb.Ui(() => AccountWorkbench.Invoke(form, "SelectDetailview", new List<string>(selected)));
            // The handler gets a null sender. answer may be null when the job opens no dialog.
            wb.Run(() => AccountWorkbench.Invoke(form, handler, null, EventArgs.Empty), answer);
        }

        private void Test(Action<DeviceAccountsForm> test)
        {
            DeviceAccountsForm form = Open();
            try
            {
                test(form);
            }
            finally
            {
                // wb.Ui takes a function, so closing returns a dummy 0.
                wb.Ui(() => { form.Close(); return 0; });
            }
        }

        private static List<DataRow> Rows(DeviceAccountsForm form)
        {
            // The binding source's List follows its filter and sort, unlike the underlying table.
            return DeviceFaxSettingsTests.Get<BindingSource>(form, "deviceAccountsBS").List.Cast<DataRowView>().Select(r => r.Row).ToList();
        }

        private AccountsValue[] OnDevice()
        {
            AccountWorkbench.Idle();
            IAccountController controller = wb.Soap.Unlocked();
            try
            {
                // LockSecurity runs in the finally, so the device is locked even when reading the
                // list throws.
                return controller.GetAccountList().Cast<AccountsValue>().ToArray();
            }
            finally
            {
                controller.LockSecurity();
            }
        }

        private void AddOnDevice(string accountId)
        {
            AccountWorkbench.Idle();
            IAccountController controller = wb.Soap.Unlocked();
            // Name and sub-name are derived from the ID: "5201" gives "N5201" and "S5201".
            controller.AddAccounts(new[] { new AccountsValue(accountId) { AccountName = "N" + accountId, AccountSubName = "S" + accountId } });
            controller.LockSecurity();
        }

        [Fact]
        public void ADoubleClickedDeviceListsItsAccountsWithFilterSortAndTotalRow()
        {
            Test(form =>
            {
                List<DataRow> rows = wb.Ui(() => Rows(form));
                Assert.Equal("Total", rows[0]["ACCOUNT_ID"]);
                // Every row after the total row is one account with counters in the database.
                Assert.Equal(AccountInfoMemoryDB.GetDeviceCounters(wb.SoapId).Rows.Count, rows.Count - 1);
                // Empty PRINT_TOTAL cells count as 0. For example, rows of 10, empty and 5 need a
                // total of 15.
                Assert.Equal(rows.Skip(1).Sum(r => r.IsNull("PRINT_TOTAL") ? 0m : (decimal)r["PRINT_TOTAL"]), (decimal)rows[0]["PRINT_TOTAL"]);

                wb.Ui(() => DeviceFaxSettingsTests.Get<ToolStripTextBox>(form, "tSTBFilterValue").Text = "1002");
                Assert.Equal(new object[] { "Total", "1002" }, wb.Ui(() => Rows(form)).Select(r => r["ACCOUNT_ID"]));
                // The filter is cleared so the sort check below sees every account.
                wb.Ui(() => DeviceFaxSettingsTests.Get<ToolStripTextBox>(form, "tSTBFilterValue").Text = "");

                DataGridView grid = DeviceFaxSettingsTests.Get<DataGridView>(form, "dataGridViewAccounts");
                for (int click = 0; click < 2; click++) // the list starts sorted by account ID: the second click turns the order
                    wb.Ui(() => AccountWorkbench.Invoke(form, "dataGridViewAccounts_ColumnHeaderMouseClick", grid,
                        new DataGridViewCellMouseEventArgs(grid.Columns["ACCOUNT_ID"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0))));
                List<object> ids = wb.Ui(() => Rows(form)).Select(r => r["ACCOUNT_ID"]).ToList();
                Assert.Equal("Total", ids[0]);
                // After two clicks the IDs run in descending order, so 1003 comes before 1001.
                Assert.True(ids.IndexOf("1003") < ids.IndexOf("1001"));
            });
        }

        [Fact]
        public void NewAccountIsCreatedOnTheDevice()
        {
            Test(form => Job(form, "tSBNew_Click", dialog =>
            {
                // Other windows, such as progress windows, are left alone.
                if (!(dialog is NewAccount))
                    return false;
                DeviceFaxSettingsTests.Get<TextBox>(dialog, "tbAccID").Text = "5001";
                DeviceFaxSettingsTests.Get<TextBox>(dialog, "tbAccName").Text = "New";
                return AccountWorkbench.Click(dialog, "OK");
            }));
            Assert.Contains(OnDevice(), a => a.AccountID == "5001" && a.AccountName == "New");
            // The new account must also reach the database's device membership.
            Assert.True(AccountInfoMemoryDB.IsAccountExistOnDevice(wb.SoapId, "5001"));
        }

        [Fact]
        public void AddRemoveAccountsAddsAnAccountOfAnotherDevice()
        {
            // The account exists only on the SNMP device. Polling that device at once lets the
            // database, and so the add/remove dialog, list it.
            IAccountController controller = wb.Snmp.Unlocked();
            controller.AddAccounts(new[] { new AccountsValue("5101") { AccountName = "A", AccountSubName = "A" } });
            controller.LockSecurity();
            AccountPolling.RefreshDeviceImmediate(wb.SnmpId, AccountPolling.AccountPollingProperties.All);
            Test(form => Job(form, "tSBAdd_Click", dialog =>
            {
                if (!(dialog is AddAccounts))
                    return dialog is AddAccountsConfirmationDialog && AccountWorkbench.Click(dialog, "Yes");
                foreach (ListViewItem item in AccountWorkbench.All(dialog).OfType<ListView>().SelectMany(l => l.Items.Cast<ListViewItem>()))
                    item.Checked = item.Checked || ((AccountContent)item.Tag).AccountId == "5101";
                return AccountWorkbench.Click(dialog, "OK");
            }));
            Assert.Contains(OnDevice(), a => a.AccountID == "5101");
            Assert.True(AccountInfoMemoryDB.IsAccountExistOnDevice(wb.SoapId, "5101"));
        }

        [Fact]
        public void AccountPropertiesRenameTheAccountOnTheDevice()
        {
            Test(form =>
            {
                DataGridView grid = DeviceFaxSettingsTests.Get<DataGridView>(form, "dataGridViewAccounts");
                // The current cell moves to account 1003, which Job also selects, so the
                // properties dialog opens for that account.
                wb.Ui(() => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => "1003".Equals(r.Cells["ACCOUNT_ID"].Value)).Cells["ACCOUNT_ID"]);
                Job(form, "tSBAccProp_Click", dialog =>
                {
                    if (!(dialog is AccountProperties))
                        return false;
                    GeneralSection general = AccountWorkbench.All(dialog).OfType<GeneralSection>().Single();
                    DeviceFaxSettingsTests.Get<TextBox>(general, "tbName").Text = "Renamed";
                    DeviceFaxSettingsTests.Get<TextBox>(general, "tbSubName").Text = "Renamed sub";
                    return AccountWorkbench.Click(dialog, "OK");
                }, "1003");
            });
            Assert.Contains(OnDevice(), a => a.AccountID == "1003" && a.AccountName == "Renamed");
            Assert.Equal("Renamed", AccountInfoMemoryDB.GetAccountObject(wb.SoapId, "1003").AccountName);
        }

        [Fact]
        public void RefreshReadsTheDevicesAccounts()
        {
            AddOnDevice("5201");
            Test(form =>
            {
                Job(form, "tSBRefresh_Click", null, "1001");
                // The refresh completes later, so the test waits until account 5201 appears in the
                // bound rows.
                AccountWorkbench.Wait(() => wb.Ui(() => Rows(form)).Any(r => "5201".Equals(r["ACCOUNT_ID"])));
            });
            // The refresh also adds 5201 to the database's device membership.
            Assert.True(AccountInfoMemoryDB.IsAccountExistOnDevice(wb.SoapId, "5201"));
        }

        [Fact]
        public void CtrlClickAddsARowAndARightClickKeepsTheSelectionOrSelectsAnotherRowAlone()
        {
            Test(form =>
            {
                DataGridView grid = DeviceFaxSettingsTests.Get<DataGridView>(form, "dataGridViewAccounts");
                // Sends one click on an account's row and closes any context menu a right click
                // opened. It returns the selected IDs in sorted order.
                Func<MouseButtons, Keys, string, string[]> click = (button, key, id) => wb.Ui(() =>
                {
                    AccountWorkbench.Invoke(grid, "OnMouseClick", AccountWorkbench.Press(grid, "ACCOUNT_ID", id, "ACCOUNT_ID", button, key));
                    DeviceFaxSettingsTests.Get<ContextMenuStrip>(form, "contextMenuStrip").Close();
                    return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ACCOUNT_ID"].Value).OrderBy(i => i).ToArray();
                });
                // Trace: a left click selects 1001 alone, and Ctrl adds 1003. A right click on
                // selected 1001 keeps both rows, while a right click on unselected 1002 selects it
                // alone.
                click(MouseButtons.Left, Keys.None, "1001");
                Assert.Equal(new[] { "1001", "1003" }, click(MouseButtons.Left, Keys.ControlKey, "1003"));
                Assert.Equal(new[] { "1001", "1003" }, click(MouseButtons.Right, Keys.None, "1001"));
                Assert.Equal(new[] { "1002" }, click(MouseButtons.Right, Keys.None, "1002"));
            });
        }

        [Fact]
        public void ResetCountersResetsTheSelectedAccountsOnly()
        {
            // Only 1002 is selected when the reset job runs.
            Test(form => Job(form, "tSMIResCoun_Click", null, "1002"));
            AccountsValue[] accounts = OnDevice();
            Assert.Equal(0, (int)accounts.Single(a => a.AccountID == "1002").Count_PrinterTotal);
            // Account 1001 must keep a non-zero count, which shows the reset touched only the
            // selection.
            Assert.NotEqual(0, (int)accounts.Single(a => a.AccountID == "1001").Count_PrinterTotal);
            Assert.Equal(0L, AccountInfoMemoryDB.GetAccountObject(wb.SoapId, "1002").PrintTotal);
        }

        [Fact]
        public void DeviceAccountingSettingsAreSavedToTheDevice()
        {
            List<string> results = new List<string>();
            bool shown = false;
            Test(form => Job(form, "tSBDevAccSettings_Click", dialog =>
            {
                // shown becomes true once OK is clicked on the settings form.
                if (dialog is DeviceAccountingSettingsForm)
                    return shown = AccountWorkbench.Click(dialog, "OK");
                // The loading window's detail texts are collected once its finished field is true.
                if (dialog is LoadingWindow && DeviceFaxSettingsTests.Get<bool>(dialog, "finished"))
                    results.AddRange(DeviceFaxSettingsTests.Get<ListView>(dialog, "details").Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(i => i.Text));
                return false;
            }));
            Assert.True(shown);
            // No result text may equal the localized "Failed".
            Assert.DoesNotContain(LocalizeManager.GetLocalized("Failed"), results);
        }

        [Fact]
        public void TheThreeExportsWriteTheSelectedAccounts()
        {
            string info = AccountExportTests.TempFile("info.csv"), counters = AccountExportTests.TempFile("counters.xml"), ids = AccountExportTests.TempFile("ids.csv");
            AccountExportTests.EntryAssembly();
            Test(form =>
            {
                // Each export runs with 1001 and 1002 selected. SaveAs answers its save dialog
                // with the temp file's path.
                Job(form, "tSMIAccInf_Click", AccountExportTests.SaveAs(info), "1001", "1002");
                Job(form, "tSMICountInf_Click", AccountExportTests.SaveAs(counters), "1001", "1002");
                Job(form, "tSMIAccID_Click", AccountExportTests.SaveAs(ids), "1001", "1002");
            });
            List<string[]> rows = AccountExportTests.CsvRows(info);
            // The header has one column per ExportAccountInformation entry. The fourth column of
            // each data row holds the account ID.
            Assert.Equal(Export.ExportAccountInformation.Length, rows[0].Length);
            Assert.Equal(new[] { "1001", "1002" }, rows.Skip(1).Select(r => r[3]));
            // Three rows are expected, the first as long as ExportCounterInformation, which fits a
            // header plus one row for each of the two selected accounts.
            Assert.Equal(3, AccountExportTests.XmlRows(counters).Count);
            Assert.Equal(Export.ExportCounterInformation.Length, AccountExportTests.XmlRows(counters)[0].Length);
            string[] lines = File.ReadAllLines(ids);
            // The fifth line counts the two exported management codes.
            Assert.Equal("Management Codes:,2", lines[4]);
            // The eighth line holds the name and the ID of 1002, each quoted and prefixed with an
            // apostrophe.
            Assert.Equal("\"'" + AccountInfoMemoryDB.GetAccountObject(wb.SoapId, "1002").AccountName + "\",\"'1002\"", lines[7]);
        }

        /// <summary>Counter Summary, the device's accounts list (modal) and the communication settings (modeless) close with Escape, i.e. their Close / Cancel button.</summary>
        [Fact]
        public void WindowsOfTheAccountingViewsCloseWithEscape()
        {
            wb.Show(AccountWorkbench.DevicesView, wb.SoapId);
            // Adds a manual view before the windows are opened.
            wb.Run(new AddManualViewToolCommand().Run);
            foreach (Func<Form> open in new Func<Form>[] { () => wb.Open<CounterSummaryForm>(new CounterSummaryCommand().Run), Open,
                () => { wb.Run(new CommunicationMenuCommand().Run); return wb.Ui(() => Application.OpenForms.OfType<DeviceCommunicationSettingsDlg>().Single()); } })
            {
                Form form = open();
                // ProcessDialogKey is invoked with Escape directly, as the form would receive it
                // from the key pipeline.
                wb.Ui(() => AccountWorkbench.Invoke(form, "ProcessDialogKey", Keys.Escape));
                // Waits until the form has left Application.OpenForms, which shows that Escape
                // closed it.
                AccountWorkbench.Wait(() => wb.Ui(() => !Application.OpenForms.Cast<Form>().Contains(form)));
            }
        }
    }
}
