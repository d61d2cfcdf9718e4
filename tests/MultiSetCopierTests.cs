/*
 * Tests build the multi-set copiers from the add-in tree and use them to copy account lists and
 * device accounting settings between the SNMP and SOAP devices, XML templates and CSV files, both
 * directly and through the multi-set dialog and the device context menu. Helpers write source
 * files into a temp folder, unlock a device controller to read its accounts and always relock it,
 * and poll with AccountWorkbench.Wait wherever a copy finishes after Copy returns. Calls that can
 * open windows run through wb.Run, and the handler passed with them returns true for the dialogs
 * it deals with.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Gui;
using Fenvevo.Account.Applications.DeviceAccounts.Gui;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Applications.MultiSet.Copiers;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.MultiSetService;
using Xunit;

namespace Fenvevo.Tests
{
    /// <summary>
    /// The multi-set copiers of part 011, created from the add-in tree as the program creates them, against the stand-ins
    /// of the accounting workbench (the SNMP one as source, the SOAP one as target) and the database.
    /// </summary>
    [Collection(AccountWorkbench.Collection)]
    public class MultiSetCopierTests
    {
        /// <summary>
        /// The add-in path that the copiers are built from; both the constructor's load check and
        /// the Copier lookup use it.
        /// </summary>
        private const string CopiersPath = "/Fenvevo/DeviceMultiSet/Copiers/ForMste";
        private readonly AccountWorkbench wb;
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test writes its files into its
        /// own temp folder.
        /// </summary>
        private readonly string dir = WorkbenchStartTests.TempDir();

        public MultiSetCopierTests(AccountWorkbench workbench)
        {
            wb = workbench;
            // No items under the path means the copier add-in is not loaded yet, so it is loaded
            // once from the AddIns folder beside the assembly holding CoperUtilites; later
            // instances skip the load.
            if (AddInTree.BuildItems(CopiersPath, null, false).Count == 0)
                AddInTree.LoadFile(Path.Combine(Path.GetDirectoryName(typeof(CoperUtilites).Assembly.Location), "AddIns", "Fenvevo.Account.Applications.MultiSet.Copiers.addin"));
        }

        private static IMultiSetCopier Copier(string name)
        {
            // Single throws if no copier, or more than one, has this name, and the cast throws if
            // an item under the path is not an IMultiSetCopier.
            return AddInTree.BuildItems(CopiersPath, null, false).Cast<IMultiSetCopier>().Single(c => c.Name == name);
        }

        private string File(string name, string text)
        {
            string path = Path.Combine(dir, name);
            // Fully qualified because the File helper method hides System.IO.File inside this
            // class; an existing file with this name is overwritten.
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        private static string AccountsXml(params string[] accounts)
        {
            // Each argument is "id:name", so "5001:New" becomes AccountID 5001, AccountName New
            // and an empty AccountSubName. Only the first two parts are used, and values are not
            // XML-escaped.
            return "<?xml version=\"1.0\"?><DeviceAccountsList_v5_2>" + string.Concat(accounts.Select(a => a.Split(':')).Select(a =>
                "<AccountValue><AccountID value=\"" + a[0] + "\"/><AccountName value=\"" + a[1] + "\"/><AccountSubName value=\"\"/></AccountValue>")) + "</DeviceAccountsList_v5_2>";
        }

        private static Dictionary<string, string> OnDevice(StandIn device)
        {
            IAccountController controller = Unlocked(device);
            try
            {
                // ToDictionary throws if the device reports the same AccountID twice; the finally
                // relocks the controller even then.
                return controller.GetAccountList().ToDictionary(a => a.AccountID, a => a.AccountName);
            }
            finally
            {
                controller.LockSecurity();
            }
        }

        private static IAccountController Unlocked(StandIn device)
        {
            // Waits for the workbench to go idle before unlocking, so the unlock does not overlap
            // work still running.
            AccountWorkbench.Idle();
            return device.Unlocked();
        }

        /// <summary>The account list copier's Copy returns at once: waits until the database holds the account on the target.</summary>
        private static void WaitInDb(string deviceId, string accountId)
        {
            AccountWorkbench.Wait(() => { Fenvevo.Account.Data.AccountInfoData.Account a = AccountInfoMemoryDB.GetAccountObject(deviceId, accountId); return a != null && a.AccountID != null; });
        }

        private static string ReadWhenWritten(string path, string mark)
        {
            string text = null;
            AccountWorkbench.Wait(() =>
            {
                // Opening with FileShare.None fails with IOException while the writer still holds
                // the file, which makes Wait retry. The text is accepted only once it contains the
                // mark, e.g. the trailing "checksum" comment of an XML template.
                try { using (var s = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None)) text = new StreamReader(s).ReadToEnd(); }
                catch (IOException) { return false; }
                return text.Contains(mark);
            });
            return text;
        }

        private void SetSource(IMultiSetCopier copier, string file)
        {
            wb.Run(() => copier.SetSourceFile(file));
        }

        private bool Refused(IMultiSetCopier copier, string file)
        {
            bool refused = false;
            // Only SourceCommunicationException counts as a refusal; any other exception is not
            // caught here.
            wb.Run(() => { try { copier.SetSourceFile(file); } catch (SourceCommunicationException) { refused = true; } });
            return refused;
        }

        [Fact]
        public void AccountListFromADeviceToAnotherDeviceAndToXmlAndCsvFiles()
        {
            IAccountController source = Unlocked(wb.Snmp);
            // Adds account 4001 on the source device so the copy has a known entry to look for on
            // the target and in the files.
            source.AddAccounts(new[] { new AccountsValue("4001") { AccountName = "Copied", AccountSubName = "" } });
            source.LockSecurity();
            // Refreshes all polled account properties of the source device at once before the
            // copier reads from it.
            AccountPolling.RefreshDeviceImmediate(wb.SnmpId, AccountPolling.AccountPollingProperties.All);
            IMultiSetCopier copier = Copier("AccountList");
            wb.Run(() => copier.SetSourceDevice(wb.SnmpId));
            copier.SetDestinationType(wb.Soap.Model);
            Assert.True(copier.IsSupportedByDestination);
            copier.AddDestinationDevice(wb.SoapId);
            string xml = Path.Combine(dir, "accounts.xml"), csv = Path.Combine(dir, "accounts.csv");
            // A device destination and a file destination are both set, so the one Copy writes to
            // the device and to the XML file.
            copier.SetDestinationFile(xml);
            copier.Copy();
            WaitInDb(wb.SoapId, "4001");
            Assert.Equal("Copied", OnDevice(wb.Soap)["4001"]);
            Assert.Contains("<AccountID value=\"4001\" />", ReadWhenWritten(xml, "checksum"));
            // Throws if the checksum appended to the saved template does not match its content.
            CoperUtilites.CheckChecksum(xml, null);
            // Clearing the devices makes the second Copy write only the CSV file.
            copier.ClearDestinationDevices();
            copier.SetDestinationFile(csv);
            copier.Copy();
            // Splitting on both CR and LF with empty entries removed handles either line ending.
            string[] lines = ReadWhenWritten(csv, "4001").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.StartsWith("AccountID", lines[0]);
            Assert.Contains(lines, l => l.StartsWith("4001") && l.Contains("Copied"));
        }

        [Fact]
        public void AccountListFromXmlKeepsTheDevicesAccountsAndAddsTheNewOnes()
        {
            IAccountController target = Unlocked(wb.Soap);
            // 5001 already exists as "Old" while the file says "New"; without
            // DeletePreviousSettings the existing entry must stay and only 5002 is added.
            target.AddAccounts(new[] { new AccountsValue("5001") { AccountName = "Old", AccountSubName = "" } });
            target.LockSecurity();
            IMultiSetCopier copier = Copier("AccountList");
            SetSource(copier, File("keep.xml", AccountsXml("5001:New", "5002:Added")));
            copier.SetDestinationType(wb.Soap.Model);
            copier.SetDestinationDevices(new[] { wb.SoapId });
            copier.Copy();
            WaitInDb(wb.SoapId, "5002");
            Dictionary<string, string> accounts = OnDevice(wb.Soap);
            Assert.Equal("Old", accounts["5001"]);
            Assert.Equal("Added", accounts["5002"]);
        }

        [Fact]
        public void AccountListFromCsvWithDeletePreviousSettingsReplacesTheDevicesAccounts()
        {
            IMultiSetCopier copier = Copier("AccountList");
            string separator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
            // The CSV uses the current culture's list separator, e.g. "," under en-US or ";" under
            // many European cultures, giving a header and the rows 6001 and 6002.
            SetSource(copier, File("replace.csv", "AccountID" + separator + "AccountName\n6001" + separator + "Six\n6002" + separator + "Seven\n"));
            ((IAddableSettingsCopier)copier).DeletePreviousSettings = true;
            copier.SetDestinationType(wb.Soap.Model);
            copier.AddDestinationDevice(wb.SoapId);
            copier.Copy();
            WaitInDb(wb.SoapId, "6002");
            // Apart from the "OTHER" key, which is left out of the comparison, only the two
            // accounts from the file may remain.
            Assert.Equal(new[] { "6001", "6002" }, OnDevice(wb.Soap).Keys.Where(k => k != "OTHER").OrderBy(k => k));
        }

        [Fact]
        public void CsvFilesNeedTheIdAndNameColumnsAndNumericIds()
        {
            IMultiSetCopier copier = Copier("AccountList");
            // Refused cases in turn: no AccountName column, a non-numeric ID "x7", and a data row
            // with fewer fields than the header.
            Assert.True(Refused(copier, File("noname.csv", "AccountID\n7001\n")));
            Assert.True(Refused(copier, File("badid.csv", "AccountID,AccountName\nx7,Name\n".Replace(",", Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator))));
            Assert.True(Refused(copier, File("short.csv", "AccountID,AccountName\n7001,Seven\n7002\n".Replace(",", Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator))));
            // Calls the mapper directly on a single column holding "AccountID" and "7001" and
            // expects a result with 2 entries.
            Assert.Equal(2, ((IMapper)copier).GetMappedContent(new List<List<string>> { new List<string> { "AccountID", "7001" } }).Count);
        }

        [Fact]
        public void TemplatesWithAWrongRootASchemaFailureOrAWrongChecksumAreRefused()
        {
            IMultiSetCopier copier = Copier("AccountList");
            // A well-formed XML file whose root is not DeviceAccountsList_v5_2.
            Assert.True(Refused(copier, File("root.xml", "<?xml version=\"1.0\"?><Accounts/>")));
            // Inserting an element named Unknown before AccountSubName makes the file fail schema
            // validation.
            Assert.True(Refused(copier, File("schema.xml", AccountsXml("8001:A").Replace("<AccountSubName", "<Unknown value=\"\"/><AccountSubName"))));
            string summed = File("summed.xml", AccountsXml("8001:A"));
            CoperUtilites.AddChecksum(summed);
            // The ID is changed after AddChecksum, so the stored checksum no longer matches the
            // content.
            System.IO.File.WriteAllText(summed, System.IO.File.ReadAllText(summed).Replace("8001", "8002"));
            Assert.True(Refused(copier, summed));
            // A template with no checksum comment at all is accepted.
            Assert.False(Refused(copier, File("plain.xml", AccountsXml("8001:A"))));
            // The template type read back from the accepted file is the same copier type that
            // produced it.
            Assert.Same(copier.GetType(), CoperUtilites.GetTemplateType(Path.Combine(dir, "plain.xml")).GetType());
        }

        [Fact]
        public void DeviceAccountingSettingsFromADeviceToAFileAndFromAFileToADevice()
        {
            IMultiSetCopier copier = Copier("DeviceAccountingSettings");
            wb.Run(() => copier.SetSourceDevice(wb.SnmpId));
            string xml = Path.Combine(dir, "settings.xml");
            copier.SetDestinationType(wb.Soap.Model);
            copier.SetDestinationFile(xml);
            // Copy runs through wb.Run here, and the test reads the file straight after it.
            wb.Run(copier.Copy);
            Assert.Contains("AccountingDeviceValue_v5.2", System.IO.File.ReadAllText(xml));
            CoperUtilites.CheckChecksum(xml, null);

            IAccountController target = Unlocked(wb.Soap);
            balancePatterns before = target.GetDeviceAccountSettings().BalancePattern;
            target.LockSecurity();
            // Picks a pattern other than the current one (Total becomes Spilit, any other value
            // becomes Total), so the copy makes a visible change.
            balancePatterns wanted = before == balancePatterns.Total ? balancePatterns.Spilit : balancePatterns.Total;
            string text = System.IO.File.ReadAllText(xml);
            // Cuts off the checksum comment and everything after it; the edit below would break
            // the checksum, and a file without one is accepted.
            text = text.Substring(0, text.IndexOf("<!--checksum", StringComparison.Ordinal));
            // Replaces the BalancePattern value, negative or not, with the wanted enum's integer.
            text = System.Text.RegularExpressions.Regex.Replace(text, "<BalancePattern value=\"-?\\d+\"", "<BalancePattern value=\"" + (int)wanted + "\"");
            IMultiSetCopier fromFile = Copier("DeviceAccountingSettings");
            SetSource(fromFile, File("edited.xml", text));
            fromFile.SetDestinationType(wb.Soap.Model);
            fromFile.AddDestinationDevice(wb.SoapId);
            wb.Run(fromFile.Copy);
            target = Unlocked(wb.Soap);
            Assert.Equal(wanted, target.GetDeviceAccountSettings().BalancePattern);
            target.LockSecurity();

            IMultiSetCopier toAFolder = Copier("DeviceAccountingSettings");
            wb.Run(() => toAFolder.SetSourceDevice(wb.SnmpId));
            toAFolder.SetDestinationType(wb.Soap.Model);
            // The path names an existing folder rather than a file.
            toAFolder.SetDestinationFile(dir); // a folder: access denied, shown in the window, the program goes on
            wb.Run(toAFolder.Copy);
            // The folder must still exist after the failed write.
            Assert.True(Directory.Exists(dir));
        }

        [Fact]
        public void MultiSetOfTheSettingsFromADeviceShowsItsModelsMediaRows()
        {
            int shown = -1;
            DeviceAccountingSettingsTests.LoadAddIns();
            wb.Show(AccountWorkbench.DevicesView, wb.SoapId);
            // The handler fills the multi-set dialog for device-to-file copying of the settings;
            // the settings form it then opens is counted and closed.
            wb.Run(new MultiSetCommand().Run, dialog =>
            {
                if (dialog is DeviceAccountingSettingsForm)
                {
                    // Counts only the MediaTypePanels that are visible in the settings form.
                    shown = AccountWorkbench.All(dialog).OfType<MediaTypePanel>().Count(p => p.Visible);
                    // BeginInvoke closes the form after the handler returns rather than from
                    // inside it.
                    dialog.BeginInvoke(new Action(dialog.Close));
                    return true;
                }
                if (!(dialog is MultiSetDialog))
                    return false;
                // The combo items are read through a public field named Value, found by
                // reflection.
                Func<object, object> value = i => i.GetType().GetField("Value").GetValue(i);
                ComboBox features = DeviceFaxSettingsTests.Get<ComboBox>(dialog, "features"), devices = DeviceFaxSettingsTests.Get<ComboBox>(dialog, "devices");
                features.SelectedIndex = features.Items.Cast<object>().ToList().FindIndex(i => ((IMultiSetCopier)value(i)).Name == "DeviceAccountingSettings");
                devices.SelectedIndex = devices.Items.Cast<object>().ToList().FindIndex(i => wb.SoapId.Equals(value(i)));
                // The chained assignment checks both radio buttons with one statement.
                DeviceFaxSettingsTests.Get<RadioButton>(dialog, "fromDevice").Checked = DeviceFaxSettingsTests.Get<RadioButton>(dialog, "toFile").Checked = true;
                DeviceFaxSettingsTests.Get<TextBox>(dialog, "targetFile").Text = Path.Combine(dir, "media.xml");
                return AccountWorkbench.Click(dialog, "OK");
            });
            // The number of visible media panels must equal the MediaCounters of the SOAP device's
            // model.
            Assert.Equal(AccountController.GetDeviceModel(wb.Soap.Model).MediaCounters, shown);
        }

        [Fact]
        public void ViewAndEditOpensTheDeviceAccountsAndTheSettingsDialogsInMultiSetMode()
        {
            List<Type> opened = new List<Type>();
            Func<Form, bool> close = dialog =>
            {
                // Returning false leaves every other window to wb.Run.
                if (!(dialog is DeviceAccounts) && !(dialog is DeviceAccountingSettingsForm))
                    return false;
                // Each form type is recorded once, however often it opens.
                if (!opened.Contains(dialog.GetType()))
                    opened.Add(dialog.GetType());
                dialog.BeginInvoke(new Action(dialog.Close));
                return true;
            };
            foreach (string name in new[] { "AccountList", "DeviceAccountingSettings" })
            {
                IMultiSetCopier copier = Copier(name);
                copier.SetDestinationType(wb.Soap.Model);
                wb.Run(copier.ViewAndEdit, close);
            }
            // The list order follows the loop, so AccountList must open DeviceAccounts and the
            // settings copier must open the settings form.
            Assert.Equal(new[] { typeof(DeviceAccounts), typeof(DeviceAccountingSettingsForm) }, opened);
        }

        [Fact]
        public void TheMultiSetDialogSavesATemplateCopiesItBackReplacingTheAccountsAndRefusesACsvSayingWhy()
        {
            List<string> details = new List<string>();
            // The source is either a device ID or a file path. A source that matches a device item
            // selects fromDevice, any other selects fromFile, and a null target selects toDevices.
            Action<string, string, bool> multiSet = (source, target, deletePrevious) => wb.Run(new MultiSetCommand().Run, dialog =>
            {
                if (dialog is DeviceAccounts)
                    dialog.BeginInvoke(new Action(dialog.Close));
                // Once the loading window reports finished, the fourth column of its details list
                // is collected, which is where the refusal reason is expected.
                if (dialog is LoadingWindow && DeviceFaxSettingsTests.Get<bool>(dialog, "finished"))
                    details.AddRange(DeviceFaxSettingsTests.Get<ListView>(dialog, "details").Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
                // DeviceAccounts windows, closed above, are reported as handled; every other
                // window that is not the dialog is left alone.
                if (!(dialog is MultiSetDialog))
                    return dialog is DeviceAccounts;
                ComboBox devices = DeviceFaxSettingsTests.Get<ComboBox>(dialog, "devices");
                devices.SelectedIndex = devices.Items.Cast<object>().ToList().FindIndex(i => source.Equals(i.GetType().GetField("Value").GetValue(i)));
                DeviceFaxSettingsTests.Get<RadioButton>(dialog, devices.SelectedIndex < 0 ? "fromFile" : "fromDevice").Checked = true;
                DeviceFaxSettingsTests.Get<TextBox>(dialog, "file").Text = source;
                DeviceFaxSettingsTests.Get<RadioButton>(dialog, target == null ? "toDevices" : "toFile").Checked = true;
                DeviceFaxSettingsTests.Get<TextBox>(dialog, "targetFile").Text = target;
                DeviceFaxSettingsTests.Get<CheckBox>(dialog, "deletePrevious").Checked = deletePrevious;
                return AccountWorkbench.Click(dialog, "OK");
            });
            IAccountController soap = Unlocked(wb.Soap);
            // Account 9101 exists only on the SOAP device, so the replacing copy must remove it.
            soap.AddAccounts(new[] { new AccountsValue("9101") { AccountName = "Replaced", AccountSubName = "" } });
            soap.LockSecurity();
            wb.Show(AccountWorkbench.DevicesView, wb.SoapId);
            string xml = Path.Combine(dir, "saved.xml");
            multiSet(wb.SnmpId, xml, false);
            string[] saved = System.Text.RegularExpressions.Regex.Matches(ReadWhenWritten(xml, "checksum"), "<AccountID value=\"(\\w+)\"")
                .Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).OrderBy(i => i).ToArray();
            Assert.Contains("1001", saved);
            // Copies the saved template back to the selected device with delete-previous set; Wait
            // polls until the SOAP device's IDs, ignoring "OTHER", equal the saved IDs in sorted
            // order.
            multiSet(xml, null, true);
            AccountWorkbench.Wait(() => OnDevice(wb.Soap).Keys.Where(k => k != "OTHER").OrderBy(k => k).SequenceEqual(saved));

            // A CSV without the AccountName column must be refused with the localized wrong-format
            // text in the details.
            multiSet(File("nocolumn.csv", "AccountID\n7001\n"), null, false);
            Assert.Contains(LocalizeManager.GetLocalized("fileHasWrongFormate"), details);
        }

        [Fact]
        public void ASelectionWithADeviceThatDoesNotTakeTheFeatureIsRefused()
        {
            string xml = File("mixed.xml", AccountsXml("9201:Mixed"));
            string message = null;
            bool copied = true;
            // Targets both devices at once; the handler captures the message box text and clicks
            // OK.
            wb.Run(() => copied = MultiSetCommand.Copy(Copier("AccountList"), null, xml, new List<string> { wb.SoapId, wb.SnmpId }, null, false),
                dialog => dialog.GetType().Name == "MessageBoxForm" && (message = DeviceFaxSettingsTests.Get<string>(dialog, "msgbox_text")) != null && AccountWorkbench.Click(dialog, "OK"));
            Assert.False(copied);
            // The message is the localized not-supported text formatted with the localized name of
            // the AccountList feature.
            Assert.Equal(string.Format(LocalizeManager.GetLocalized("msNotSupportedFeature"), LocalizeManager.GetLocalized("AccountList")), message);
        }

        [Fact]
        public void ARightClickOnAManagedDeviceOpensItsContextMenuAndMultiSetCanBeChosen()
        {
            wb.Show(AccountWorkbench.DevicesView, wb.SoapId);
            DataGridView grid = DeviceFaxSettingsTests.Get<DataGridView>(wb.MainForm, "dgvDetail");
            // Right-clicks the DISPLAY_NAME cell of the row whose DEVICE_ID is the SOAP device;
            // wb.Ui reads the grid on the UI thread.
            wb.RightClick("DISPLAY_NAME", wb.Ui(() => grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DEVICE_ID"].Value == wb.SoapId).Index));
            ContextMenuStrip menu = DeviceFaxSettingsTests.Get<ContextMenuStrip>(wb.MainForm, "cmenuDV");
            Assert.True(wb.Ui(() => menu.Visible));
            // Only the remove-from-view entry may be disabled for a managed device.
            Assert.Equal(new[] { LocalizeManager.GetLocalized("cmenu_remove_from_view") }, wb.Ui(() => menu.Items.Cast<ToolStripItem>().Where(i => !i.Enabled).Select(i => i.Text).ToArray()));
            ToolStripItem multiSet = wb.Ui(() => menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Multi-Set..."));
            bool opened = false;
            // opened is set when the multi-set dialog appears, and the dialog is then cancelled.
            wb.Run(multiSet.PerformClick, dialog => opened |= dialog is MultiSetDialog && AccountWorkbench.Click(dialog, "Cancel"));
            Assert.True(opened);
            // Closes the menu so it does not stay open; the 0 is returned only because wb.Ui
            // expects a delegate that yields a value.
            wb.Ui(() => { menu.Close(); return 0; });
        }

        [Fact]
        public void TheMultiSetCommandCopiesTheChosenFeatureFromATemplateToTheSelectedDevices()
        {
            string xml = File("command.xml", AccountsXml("9001:ByCommand"));
            wb.Show(AccountWorkbench.DevicesView, wb.SoapId);
            wb.Run(new MultiSetCommand().Run, dialog =>
            {
                if (dialog is DeviceAccounts)
                    dialog.BeginInvoke(new Action(dialog.Close));
                if (!(dialog is MultiSetDialog))
                    return dialog is DeviceAccounts;
                ComboBox features = DeviceFaxSettingsTests.Get<ComboBox>(dialog, "features");
                // The feature is chosen by its display text here, not by the copier's Name as in
                // the other dialog tests.
                features.SelectedIndex = features.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Account List");
                DeviceFaxSettingsTests.Get<RadioButton>(dialog, "fromFile").Checked = true;
                DeviceFaxSettingsTests.Get<TextBox>(dialog, "file").Text = xml;
                return AccountWorkbench.Click(dialog, "OK");
            });
            // Copy returns before the account is written, so the test waits for it to appear in
            // the database before reading the device.
            WaitInDb(wb.SoapId, "9001");
            Assert.Equal("ByCommand", OnDevice(wb.Soap)["9001"]);
        }
    }
}
