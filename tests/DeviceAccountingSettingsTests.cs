/*
 * Tests the device accounting settings dialog, run through DeviceAccountingSettingsCommand for the
 * device selected in the workbench's devices view, and its controller built directly. RunDialog
 * selects the device, runs the command, lets the test change the open form once, clicks OK and
 * returns the form's controller. Tests compare the values loaded through that controller with the
 * device's settings read beforehand, then unlock the device again to check what OK saved.
 * LoadAddIns is shared with the other test classes and loads the add-in files and the activator
 * once, before any dialog opens. The administrator-code test puts the SNMP device's old code back
 * on the device and in the stored connection, so later tests log in with it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.DeviceAccountingSettings;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Commands;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Gui;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceSettings;
using Xunit;
using C = Fenvevo.Account.Applications.DeviceAccountingSettings.DeviceAccountingSettingsPropertyController;

namespace Fenvevo.Tests
{
    /// <summary>Part 005's dialog run from the accounting view's command against the stand-ins.</summary>
    [Collection(AccountWorkbench.Collection)]
    public class DeviceAccountingSettingsTests
    {
        /// <summary>
        /// This is the shared collection fixture, so devices and database keep their state across
        /// tests and classes.
        /// </summary>
        private readonly AccountWorkbench wb;

        public DeviceAccountingSettingsTests(AccountWorkbench workbench)
        {
            wb = workbench;
            LoadAddIns();
        }

        /// <summary>
        /// The flag is static, so one load serves every test class in the process that calls
        /// LoadAddIns.
        /// </summary>
        private static bool loaded;

        /// <summary>Adds the add-in files of parts 003 and 005 to the workbench's tree, as the program loads all of them.</summary>
        internal static void LoadAddIns()
        {
            if (loaded)
                return;
            // The flag is set before loading, so a second call returns at once even while the
            // first is still loading.
            loaded = true;
            // The add-in files are read from an AddIns folder next to the AccountInfo assembly.
            string addIns = Path.Combine(Path.GetDirectoryName(typeof(AccountInfo).Assembly.Location), "AddIns");
            foreach (string name in new[] { "Fenvevo.Account.Applications.DeviceAccountingSettings", "Fenvevo.Account.Applications.AccountProperties" })
                if (!AddInTree.AddIns.Any(a => Path.GetFileNameWithoutExtension(a.FileName) == name)) // the setup tool's start may have read it
                    AddInTree.LoadFile(Path.Combine(addIns, name + ".addin"));
            ((Fenvevo.Core.Extension.IActivator)System.Activator.CreateInstance(typeof(C).Assembly.GetType("Fenvevo.Account.Applications.DeviceAccountingSettings.Activator"))).Initialize(null);
        }

        /// <summary>Runs the command for the device; change gets the open dialog, then OK is clicked.</summary>
        private C RunDialog(string deviceId, Action<DeviceAccountingSettingsForm> change)
        {
            // The command acts on the device selected in the devices view, so the device is shown
            // first.
            wb.Show(AccountWorkbench.DevicesView, deviceId);
            C shown = null;
            wb.Run(new DeviceAccountingSettingsCommand().Run, dialog =>
            {
                DeviceAccountingSettingsForm form = dialog as DeviceAccountingSettingsForm;
                // Other windows get false. Once the form has been handled, later reports of it get
                // true without changing anything again.
                if (form == null || shown != null)
                    return form != null;
                // The form's FlowController is the settings controller, which the caller queries
                // after OK.
                shown = (C)form.FlowController;
                change(form);
                return AccountWorkbench.Click(form, "OK");
            });
            // Fails when no settings form was ever reported.
            Assert.NotNull(shown);
            return shown;
        }

        private static IAccountController Unlocked(StandIn device)
        {
            AccountWorkbench.Idle();
            return device.Unlocked();
        }

        private static object Load(IPropertyController controller, int id)
        {
            PropertyEntity property = new PropertyEntity(id);
            controller.LoadSingleProperty(property);
            return property.Value;
        }

        private static T Control<T>(Control form, string name) where T : Control
        {
            // Single throws when two controls of type T share the name, so a duplicated name fails
            // the test instead of picking one.
            return AccountWorkbench.All(form).OfType<T>().Single(c => c.Name == name);
        }

        [Fact]
        public void DialogShowsTheDevicesSettingsAndSavesChangesToTheDeviceThenTheDatabase()
        {
            // The settings are read before the dialog opens, so each expectation uses the device's
            // own values.
            IAccountController device = Unlocked(wb.Soap);
            AccountsDeviceValue before = device.GetDeviceAccountSettings();
            device.LockSecurity();
            C shown = RunDialog(wb.SoapId, form =>
            {
                ComboBox permission = Control<ComboBox>(form, "cmbPermProc");
                // 1 - index swaps the first two items: 0 becomes 1 and 1 becomes 0, so OK always
                // saves a changed permission.
                permission.SelectedIndex = 1 - permission.SelectedIndex;
            });

            // ACCOUNTING_JOB loads as the string "ON" or "OFF", taken from AccountModeMain.
            Assert.Equal(before.AccountModeMain == accountModesMain.ON ? "ON" : "OFF", Load(shown, C.ACCOUNTING_JOB));
            foreach (int job in new[] { C.PRINT_JOB, C.COPY_JOB, C.SCAN_JOB, C.FAX_JOB, C.ERROR_REPORT, C.LIMIT_REPORT })
                Assert.Contains(Load(shown, job), new[] { "ON", "OFF" });
            // These settings load "On_Device" as the management type.
            Assert.Equal("On_Device", Load(shown, C.MANAGEMENT_TYPE));
            Assert.NotNull(Load(shown, C.JOB_ERROR));
            Assert.NotNull(Load(shown, C.JOB_LIMMIT));
            Assert.Equal(before.MediaType, Load(shown, C.MEDIA_TYPE));
            Assert.Equal(before.MediaSize, Load(shown, C.PAPER_SIZE));
            Assert.Equal(Math.Max(1, before.PrintTotalLimit), Load(shown, C.PRINT_TOTAL_LIMIT)); // as its box (1 and up) shows it

            device = Unlocked(wb.Soap);
            AccountsDeviceValue after = device.GetDeviceAccountSettings();
            device.LockSecurity();
            // The device must now hold the toggled permission.
            Assert.NotEqual(before.PrintPermittion, after.PrintPermittion);
            // The database stores the permission as the enum's int value in string form, for
            // example 1 as "1".
            Assert.Equal(((int)after.PrintPermittion).ToString(), AccountInfoMemoryDB.GetDeviceAccountObject(wb.SoapId, true, true).PrintPermittion);
        }
    
        [Fact]
        public void AMediaSlotsPaperSizeChosenInTheDialogGoesToTheDevice()
        {
            object chosen = null;
            RunDialog(wb.SoapId, form =>
            {
                // Finds the media panel whose ConterIndex is 1 and, inside it, the combo box named
                // by MediaTypePanel.PaperSizeControlName.
                ComboBox paper = AccountWorkbench.All(form).OfType<MediaTypePanel>().Single(p => p.ConterIndex == 1).Controls.OfType<ComboBox>().Single(c => c.Name == MediaTypePanel.PaperSizeControlName);
                // Moves to the next size and wraps after the last one. For example, with 3 items,
                // index 2 becomes 0.
                paper.SelectedIndex = (paper.SelectedIndex + 1) % paper.Items.Count;
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted in
                // WinForms, so the panel's handler is invoked directly.
                AccountWorkbench.Invoke(paper, "OnSelectionChangeCommitted", EventArgs.Empty);
                chosen = paper.SelectedValue;
            });
            IAccountController device = Unlocked(wb.Soap);
            AccountsDeviceValue after = device.GetDeviceAccountSettings();
            device.LockSecurity();
            // The panel with ConterIndex 1 writes the first slot of MediaSize.
            Assert.Equal(chosen, after.MediaSize[0]);
        }

        [Fact]
        public void ANewAdministratorCodeOfAnSfModelGoesToTheDeviceAndTheStoredConnection()
        {
            RunDialog(wb.SnmpId, form =>
            {
                // Both codes are saved through the controller rather than typed into boxes. The
                // old code goes first.
                form.FlowController.SaveSingleProperty(new PropertyEntity(C.ADMIN_CODE_OLD) { Value = "1234" });
                form.FlowController.SaveSingleProperty(new PropertyEntity(C.ADMIN_CODE_NEW) { Value = "5678" });
            });
            AccountWorkbench.Idle();
            // After OK, the new code is stored in the device's primary connection login.
            Assert.Equal("5678", DeviceConnection.Instance.GetPrimaryConnection(wb.SnmpId).Login.AccountingAdministratorCode);
            // A controller logging in with the new code must be able to unlock, which proves the
            // device took the code.
            IAccountController device = AccountController.GetController(wb.Snmp.Params(adminCode: "5678"), wb.Snmp.Model, "d");
            Assert.True(device.UnlockSecurity());
            // The code is changed back to 1234 on the device and then in the stored connection, so
            // later tests that log in with 1234 still work.
            device.ChangeAdministratorCode("5678", "1234");
            device.LockSecurity();
            var stored = DeviceConnection.Instance.GetPrimaryConnection(wb.SnmpId);
            stored.Login.AccountingAdministratorCode = "1234";
            DeviceConnection.Instance.UpdateConnection(stored);
        }

        [Fact]
        public void OnlyAnSfModelOutsideMultiSetTakesAnAdministratorCodeAndOnlyBothCodesChangeIt()
        {
            // Builds a controller from a model name, an empty AccountsDeviceValue and a multi-set
            // flag. The access reported for ADMIN_CODE_NEW tells whether the dialog offers the
            // field.
            Func<string, bool, C> controller = (model, multiSet) => new C(ModelHandler.GetModelHandler().GetAccountModelGroupHandler().GetAcconutModel(model), new AccountsDeviceValue(), true, multiSet, "127.0.0.1");
            Func<C, PropertyEntity.PropertyAccess> access = c => { PropertyEntity p = new PropertyEntity(C.ADMIN_CODE_NEW); c.LoadSingleProperty(p); return p.Access; };
            // Set only for the SF SNMP model outside multi-set. Multi-set or the SOAP model give
            // Unknown.
            Assert.Equal(PropertyEntity.PropertyAccess.Set, access(controller(AccountControllerTests.SnmpSf, false)));
            Assert.Equal(PropertyEntity.PropertyAccess.Unknown, access(controller(AccountControllerTests.SnmpSf, true)));
            Assert.Equal(PropertyEntity.PropertyAccess.Unknown, access(controller(AccountControllerTests.Soap, false)));

            C sf = controller(AccountControllerTests.SnmpSf, false);
            sf.SaveSingleProperty(new PropertyEntity(C.ADMIN_CODE_NEW) { Value = "5678" });
            // A new code alone does not count as a change. It counts only once the old code has
            // been saved too.
            Assert.False(sf.IsAdminCodeChanged());
            sf.SaveSingleProperty(new PropertyEntity(C.ADMIN_CODE_OLD) { Value = "1234" });
            Assert.True(sf.IsAdminCodeChanged());
        }
    }
}
