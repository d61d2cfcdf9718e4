/*
 * Runs the accounting views' export commands and counter summary through the shared workbench
 * fixture. Each test shows a view and runs an export command on the workbench's thread while
 * SaveAs fills in the save dialog. It then parses the written file with XmlRows or CsvRows. The
 * header row is compared with localized column captions, and the row count with the view or the
 * counter database. Tests inherit the selections and quick views left by earlier tests in the
 * collection, so each one shows the view it needs first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using ICSharpCode.Core;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountInfoExport;
using Fenvevo.Account.Applications.AccountInfoExport.Commands;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Xunit;
using CounterSummaryForm = Fenvevo.Account.Applications.AccountInfoExport.CounterSummary.CounterSummary;

namespace Fenvevo.Tests
{
    /// <summary>
    /// The exports and the counter summary of the accounting views (part 002), run from the workbench's
    /// views as its menu runs them, from the counters the polling read from the stand-ins.
    /// </summary>
    [Collection(AccountWorkbench.Collection)]
    public class AccountExportTests
    {
        /// <summary>
        /// Namespace of the spreadsheet XML format. XmlRows finds Row and Cell elements only when
        /// their names are qualified with it.
        /// </summary>
        private static readonly XNamespace Ss = "urn:schemas-microsoft-com:office:spreadsheet";
        private readonly AccountWorkbench wb;

        public AccountExportTests(AccountWorkbench workbench)
        {
            wb = workbench;
            ((Fenvevo.Core.Extension.IActivator)System.Activator.CreateInstance(typeof(Export).Assembly.GetType("Fenvevo.Account.Applications.AccountInfoExport.Activator"))).Initialize(null);
            // The add-in tree lives for the whole process, so the export add-in file is loaded
            // only when no loaded add-in already has that file name.
            if (!AddInTree.AddIns.Any(a => Path.GetFileName(a.FileName) == "Fenvevo.Account.Applications.AccountInfoExport.addin"))
                AddInTree.LoadFile(Path.Combine(Path.GetDirectoryName(typeof(Export).Assembly.Location), "AddIns", "Fenvevo.Account.Applications.AccountInfoExport.addin"));
        }

        /// <summary>
        /// The account ID list names the program's entry assembly, which the test runner's domain lacks:
        /// an exe of the build (the stand-in, run without arguments, so it only prints its usage) becomes it.
        /// </summary>
        public static void EntryAssembly()
        {
            // Once an entry assembly exists, later calls skip this. ExecuteAssembly runs the exe's
            // entry point in the current domain and returns when it ends.
            if (System.Reflection.Assembly.GetEntryAssembly() == null)
                AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(Path.GetDirectoryName(typeof(StandIn).Assembly.Location), "PrinterStandIn.exe"), new string[0]);
        }

        public static string TempFile(string name)
        {
            // Every exported file goes into the temporary directory that
            // WorkbenchStartTests.TempDir returns.
            return Path.Combine(WorkbenchStartTests.TempDir(), name);
        }

        /// <summary>Answers a save file dialog with the file (and the filter's index when given).</summary>
        public static Func<Form, bool> SaveAs(string file, int filter = -1)
        {
            // AccountWorkbench.Run hands every open form to this answer. Returning false for any
            // form other than a file dialog lets Run's own handling of message boxes and progress
            // windows go on.
            return dialog =>
            {
                // The dialog form is a type nested in CommonDialog, and its private owner field
                // holds the FileDialog whose controls are set below. Any other form yields null.
                FileDialog owner = dialog.GetType().DeclaringType == typeof(CommonDialog) ? DeviceFaxSettingsTests.Get<object>(dialog, "owner") as FileDialog : null;
                if (owner == null)
                    return false;
                // The default of -1 leaves the dialog's file type as it is.
                // ExportAccountIdListInTheDriversLayout passes no index.
                if (filter >= 0)
                    DeviceFaxSettingsTests.Get<ComboBox>(owner, "fileTypeComboBox").SelectedIndex = filter;
                DeviceFaxSettingsTests.Get<ComboBox>(owner, "fileNameComboBox").Text = file;
                // The click is posted instead of performed inline. The save, and the export that
                // follows it, then run after this answer has returned to Run's polling loop rather
                // than inside that loop's Invoke.
                dialog.BeginInvoke(new Action(DeviceFaxSettingsTests.Get<Button>(owner, "openSaveButton").PerformClick));
                // True tells Run the dialog was taken, so Run skips its message-box and
                // progress-window handling for this form.
                return true;
            };
        }

        /// <summary>The rows of a spreadsheet file's table, each as its cells' texts.</summary>
        public static List<string[]> XmlRows(string file)
        {
            // Every Row descendant in the document counts, in document order. The header becomes
            // item 0, and the tests expect the view's rows plus one.
            return XDocument.Load(file).Descendants(Ss + "Row").Select(r => r.Elements(Ss + "Cell").Select(c => c.Value).ToArray()).ToList();
        }

        public static List<string[]> CsvRows(string file)
        {
            // CSV cells are split on the current thread culture's list separator. The tests rely
            // on the export writing with that same separator. Under a culture whose separator is
            // ";", the line a;"b" gives the cells a and b.
            string separator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
            // Quotes are only trimmed from the ends of each piece after splitting. Every cell of
            // one line stays in its column position.
            return File.ReadAllLines(file).Select(l => l.Split(new[] { separator }, StringSplitOptions.None).Select(c => c.Trim('"')).ToArray()).ToList();
        }

        private static string[] Captions(IEnumerable<string> columns)
        {
            // Builds the expected header row. It drops the two status-icon columns, DEVICE_ID and
            // MANAGE, then localizes the remaining column IDs in their given order.
            return columns.Where(c => !new[] { "ACCOUNT_STATUS_ICON", "DEVICE_STATUS_ICON", "DEVICE_ID", "MANAGE" }.Contains(c)).Select(LocalizeManager.GetLocalized).ToArray();
        }

        [Fact]
        public void ExportViewAndListWriteTheViewsRows()
        {
            wb.Show(AccountWorkbench.DevicesView);
            // The row count is read on the UI thread before the export, so both files can be
            // checked against the same count plus their header line.
            int rows = wb.Ui(() => AccountInfo.Instance.ViewingAccountsList.Count);
            string xml = TempFile("view.xml"), csv = TempFile("list.csv");
            // The view export is checked against AccountInfo.Instance.Columns, the view's shown
            // columns. The list export is checked against AvailableColumnIds instead.
            wb.Run(new ExportViewCommand().Run, SaveAs(xml, 0));
            List<string[]> view = XmlRows(xml);
            Assert.Equal(Captions(AccountInfo.Instance.Columns), view[0]);
            Assert.Equal(rows + 1, view.Count);
            Assert.Contains(view, r => r.Contains(AccountInfo.Instance.GetPropertyById(wb.SoapId, "DISPLAY_NAME")));

            wb.Run(new ExportListCommand().Run, SaveAs(csv, 1));
            List<string[]> list = CsvRows(csv);
            Assert.Equal(Captions(AccountInfo.Instance.AvailableColumnIds), list[0]);
            Assert.Equal(rows + 1, list.Count);
            // Columns are located by their localized captions, because the list file's column
            // order follows AvailableColumnIds rather than the view.
            int model = Array.IndexOf(list[0], LocalizeManager.GetLocalized("MODEL_NAME"));
            Assert.Contains(list, r => r[model] == AccountControllerTests.SnmpSf);
            int name = Array.IndexOf(list[0], LocalizeManager.GetLocalized("DISPLAY_NAME"));
            // The display names of both files, read row by row past the header, must match in the
            // same order. Both exports must therefore keep the view's row order.
            Assert.Equal(view.Skip(1).Select(r => r[Array.IndexOf(view[0], list[0][name])]), list.Skip(1).Select(r => r[name]));
        }

        [Fact]
        public void ExportAccountAndCounterInformationOfEveryAccountOnEveryDevice()
        {
            wb.Show(AccountWorkbench.AccountsView);
            // Fetches one counter row per account per device for every account ID the view lists.
            // Each export below is expected to write exactly one line per such row.
            DataRow[] counters = AccountInfoMemoryDB.GetCountersByAccountIDs(wb.Ui(() => AccountInfo.Instance.AllIds)).Select();
            string csv = TempFile("accounts.csv"), xml = TempFile("counters.xml");
            wb.Run(new ExportAccountInformationCommand().Run, SaveAs(csv, 1));
            List<string[]> accounts = CsvRows(csv);
            Assert.Equal(Export.ExportAccountInformation.Select(LocalizeManager.GetLocalized), accounts[0]);
            Assert.Equal(counters.Length + 1, accounts.Count);
            // The Soap device's line for account 1001 must exist. It is recognized by column 0
            // equal to AccountControllerTests.Soap, its address in column 1 and the account ID in
            // column 3.
            Assert.Contains(accounts, r => r[0] == AccountControllerTests.Soap && r[1] == "127.0.0.1" && r[3] == "1001");
            // The lines must already be in the order that GenerateSortingValueByAccountID gives
            // their account IDs. OrderBy is stable, so equal keys keep their places and only a
            // real reordering fails the check.
            Assert.Equal(accounts.Skip(1).Select(r => r[3]).OrderBy(AccountInfo.GenerateSortingValueByAccountID), accounts.Skip(1).Select(r => r[3]));

            wb.Run(new ExportCounterInformationCommand().Run, SaveAs(xml, 0));
            List<string[]> rows = XmlRows(xml);
            Assert.Equal(Export.ExportCounterInformation.Select(LocalizeManager.GetLocalized), rows[0]);
            Assert.Equal(counters.Length + 1, rows.Count);
        }

        [Fact]
        public void ExportAccountIdListInTheDriversLayout()
        {
            // Must run before the export, because the ID list reads the entry assembly.
            EntryAssembly();
            wb.Show(AccountWorkbench.DevicesView);
            string csv = TempFile("ids.csv");
            wb.Run(new ExportAccountIDListCommand().Run, SaveAs(csv));
            string[] lines = File.ReadAllLines(csv);
            // Expected layout: a name line, a line starting with "Version ", a count line on index
            // 4, then a "Description,Code" header on index 5, then one line per code. A file of 10
            // lines must therefore state 4 codes.
            Assert.Equal("JALROVIK Net Viewer,", lines[0]);
            Assert.StartsWith("Version ", lines[1]);
            Assert.Equal("Description,Code", lines[5]);
            Assert.Equal("Management Codes:," + (lines.Length - 6), lines[4]);
            // Each code line quotes both the account name and the ID behind a leading apostrophe,
            // for example "'name","'1001".
            Assert.Contains("\"'" + AccountInfoMemoryDB.GetAccountObject(wb.SoapId, "1001").AccountName + "\",\"'1001\"", lines);
            Assert.DoesNotContain(lines, l => l.Contains("'Other\""));
        }

        [Fact]
        public void CounterSummaryIsOfferedForAQuickViewOnly()
        {
            // A fresh ToolStrip is built from the add-in's toolbar path with MainForm as its
            // owner. This lets the CounterSummary item's condition be evaluated for whatever view
            // is shown at the time.
            ToolStrip toolbar = wb.Ui(() => new ToolStrip(ToolbarService.CreateToolStripItems(wb.MainForm, AddInTree.GetTreeNode("/Fenvevo/AccountInfo/Toolbar"))));
            // UpdateToolbar re-evaluates every item's condition before Enabled is read. Without
            // it, the state from when the toolbar was created would be read.
            Func<bool> offered = () => wb.Ui(() => { ToolbarService.UpdateToolbar(toolbar); return toolbar.Items["CounterSummary"].Enabled; });
            // Show reselects the manager view whenever a quick view is selected, so here no quick
            // view is active. AddManualViewToolCommand then creates one and selects it.
            wb.Show(AccountWorkbench.DevicesView, wb.SoapId);
            Assert.False(offered());
            wb.Run(new AddManualViewToolCommand().Run);
            Assert.True(offered());
        }

        [Fact]
        public void CounterSummarySumsTheDevicesOfTheSelectedQuickViewAndExportsTheSelectedRows()
        {
            wb.Show(AccountWorkbench.DevicesView, wb.SoapId, wb.SnmpId);
            wb.Run(new AddManualViewToolCommand().Run);
            // The summary form is modal, so Open returns it while the command still waits inside
            // it. The finally block closes it so the command returns and later tests find no
            // dialog left open.
            CounterSummaryForm summary = wb.Open<CounterSummaryForm>(new CounterSummaryCommand().Run);
            try
            {
                DataGridView grid = DeviceFaxSettingsTests.Get<DataGridView>(summary, "dGVCounterSummary");
                // A copy is taken on the UI thread so the asserted table can't change under
                // polling updates to the grid.
                DataTable table = wb.Ui(() => ((DataTable)((BindingSource)grid.DataSource).DataSource).Copy());
                DataRow total = table.Select("DEVICE_ID = 'Total'").Single();
                // The expected total adds both devices' PRINT_TOTAL from the accounting device
                // table, counting null as 0. For example, 300 and null give 300.
                decimal sum = AccountInfoMemoryDB.GetAccountingDevices().Select().Where(r => r["DEVICE_ID"].Equals(wb.SoapId) || r["DEVICE_ID"].Equals(wb.SnmpId))
                    .Sum(r => r.IsNull("PRINT_TOTAL") ? 0m : (decimal)r["PRINT_TOTAL"]);
                // The table holds the two devices of the quick view plus the Total row.
                Assert.Equal(3, table.Rows.Count);
                // A non-zero sum keeps a Total of 0 from passing by chance.
                Assert.NotEqual(0m, sum);
                Assert.Equal(sum, (decimal)total["PRINT_TOTAL"]);

                string csv = TempFile("summary.csv");
                // SelectAll selects every grid row before the export. Ui takes a Func, so the
                // lambda returns a dummy 0.
                wb.Ui(() => { grid.SelectAll(); return 0; });
                // btExport_Click is the form's private handler, called through reflection while
                // SaveAs answers the save dialog it opens.
                wb.Run(() => AccountWorkbench.Invoke(summary, "btExport_Click", null, EventArgs.Empty), SaveAs(csv, 0));
                List<string[]> rows = CsvRows(csv);
                Assert.Equal(3, rows.Count);
                Assert.Contains(rows, r => r.Contains(AccountInfo.Instance.GetPropertyById(wb.SnmpId, "DISPLAY_NAME")));
            }
            finally
            {
                wb.Ui(() => { summary.Close(); return 0; });
            }
        }
    }
}
