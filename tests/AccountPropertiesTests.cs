/*
 * Tests the account properties dialog for one account, opened through
 * AccountProperties.ShowDialogForDeviceAccount on the workbench's SOAP device, and the property
 * controller behind it. UI tests go through RunDialog, which passes each AccountProperties form
 * the workbench reports to a step callback until that callback returns true. Afterwards the test
 * unlocks the device, reads the account, locks the device again, and compares the result with what
 * the dialog showed and with AccountInfoMemoryDB. The constructor calls
 * DeviceAccountingSettingsTests.LoadAddIns so the add-in files and activator are loaded before any
 * dialog opens. The last two tests build or inspect AccountPropertyController directly, without a
 * form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Account.Applications.AccountProperties;
using Fenvevo.Account.Applications.AccountProperties.Data;
using Fenvevo.Account.Applications.AccountProperties.Gui;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Device.Services.DeviceSettings;
using Xunit;
using C = Fenvevo.Account.Applications.AccountProperties.AccountPropertyController;

namespace Fenvevo.Tests
{
    /// <summary>Part 003's dialog for one account of a stand-in, opened as the device accounts list opens it.</summary>
    [Collection(AccountWorkbench.Collection)]
    public class AccountPropertiesTests
    {
        /// <summary>
        /// xUnit hands every class in the AccountWorkbench.Collection collection the same fixture,
        /// so these tests run one after another against shared device and database state.
        /// </summary>
        private readonly AccountWorkbench wb;

        public AccountPropertiesTests(AccountWorkbench workbench)
        {
            wb = workbench;
            // LoadAddIns returns at once after its first call, so building this class for each
            // test loads nothing twice.
            DeviceAccountingSettingsTests.LoadAddIns();
        }

        /// <summary>
        /// First with a name match throws InvalidOperationException when no control of type T has
        /// that name, and takes the earliest in All's order when several do.
        /// </summary>
        private static T Control<T>(Control form, string name) where T : Control
        {
            return AccountWorkbench.All(form).OfType<T>().First(c => c.Name == name);
        }

        /// <summary>
        /// Callers must call LockSecurity on the returned controller once they have read or written
        /// the device.
        /// </summary>
        private static IAccountController Unlocked(StandIn device)
        {
            AccountWorkbench.Idle();
            return device.Unlocked();
        }

        /// <summary>
        /// Fills a fresh PropertyEntity for the id through the controller's LoadSingleProperty and
        /// returns its Value, reaching values that have no visible control.
        /// </summary>
        private static object Load(IPropertyController controller, int id)
        {
            PropertyEntity property = new PropertyEntity(id);
            controller.LoadSingleProperty(property);
            return property.Value;
        }

        /// <summary>Opens the dialog for the account; step gets it until it returns true (it has been closed).</summary>
        private void RunDialog(string accountId, Func<AccountProperties, bool> step)
        {
            // Once step returns true, closed stays true and later reports of the same form skip
            // step.
            bool closed = false;
            // The callback returns true for any AccountProperties form and false for every other
            // window the dialog opens.
            wb.Run(() => AccountProperties.ShowDialogForDeviceAccount(wb.SoapId, accountId), dialog =>
            {
                AccountProperties form = dialog as AccountProperties;
                if (form != null && !closed)
                    closed = step(form);
                return form != null;
            });
            // Fails when no step call returned true, for example when the dialog never opened.
            Assert.True(closed);
        }

        [Fact]
        public void DialogShowsTheAccountAndSavesNameAndLimitToTheDevice()
        {
            AccountWorkbench.Idle();
            // Read before the dialog opens, so the assertions compare the dialog with the database
            // copy it was loaded from.
            var account = AccountInfoMemoryDB.GetAccountObject(wb.SoapId, "1002");
            RunDialog("1002", form =>
            {
                // FlowController is the dialog's property controller, so the Load calls below
                // check the same values the form binds.
                IPropertyController shown = form.FlowController;
                Assert.Equal("1002", Control<TextBox>(form, "tbID").Text);
                Assert.Equal(account.AccountName, Control<TextBox>(form, "tbName").Text);
                Assert.Equal(account.AccountSubName, Load(shown, C.ACCOUNT_SUBNAME));
                // Convert.ToInt64 makes the loaded value comparable with the database's long
                // PrintTotal, whatever numeric type the controller returns.
                Assert.Equal(account.PrintTotal, Convert.ToInt64(Load(shown, C.PRINT_TOTAL)));
                Assert.NotNull(Load(shown, C.FAX_TRANSMISSION_PAGES));
                Assert.NotNull(Load(shown, C.PS_1));
                Assert.NotNull(Load(shown, C.TIMESTAMP));
                Assert.NotNull(Load(shown, C.FAX_TRANSMISSION_ITEM));
                Control<TextBox>(form, "tbName").Text = "Design";
                Control<RadioButton>(form, "rbCounterLimitPT").Checked = true;
                Control<NumericUpDown>(form, "numPrintTotalLimit").Value = 500;
                // Click returns true once OK has been pressed, which ends RunDialog.
                return AccountWorkbench.Click(form, "OK");
            });
            AccountWorkbench.Idle();
            // The device is read directly to prove that OK wrote there and did not only update the
            // database.
            IAccountController device = wb.Soap.Unlocked();
            AccountsValue saved = device.GetAccount("1002");
            device.LockSecurity();
            Assert.Equal("Design", saved.AccountName);
            // The test accepts the limit of 500 in either of the two print-total item fields.
            Assert.Contains(500, new[] { saved.BalItemValue.BalItem_TotalPrint, saved.BalItemValue.BalItem_PrinterTotal });
            // The database copy must carry the new name too, so OK updates both stores.
            Assert.Equal("Design", AccountInfoMemoryDB.GetAccountObject(wb.SoapId, "1002").AccountName);
        }

        /// <summary>A limit below the box's range (0 on the device) is shown as 1, and OK gives the device what the box shows.</summary>
        [Fact]
        public void ALimitBoxShowsWhatOkSavesToTheDevice()
        {
            // Prepares account 1001 on the device with a full-color counter limit whose item value
            // is 0, below the box's minimum.
            IAccountController device = Unlocked(wb.Soap);
            AccountsValue account = device.GetAccount("1001");
            account.BalLimitValue.BalLim_PrinterFullColor = balanceLimits.CounterLimit;
            account.BalItemValue.BalItem_PrinterColor = 0;
            device.EditAccount(account);
            device.LockSecurity();
            // Polling is refreshed at once so the database holds the edited account before the
            // dialog loads it.
            AccountPolling.RefreshDeviceImmediate(wb.SoapId, AccountPolling.AccountPollingProperties.All);
            // -1 marks "not read"; if step never runs, the assertion that expects 1 fails.
            decimal shown = -1;
            RunDialog("1001", form =>
            {
                shown = Control<NumericUpDown>(form, "numPrintFullLimit").Value;
                return AccountWorkbench.Click(form, "OK");
            });
            device = Unlocked(wb.Soap);
            AccountsValue saved = device.GetAccount("1001");
            device.LockSecurity();
            // Worked case: the device holds 0, the box cannot show less than 1, so the box shows
            // 1.
            Assert.Equal(1, shown);
            Assert.Equal(balanceLimits.CounterLimit, saved.BalLimitValue.BalLim_PrinterFullColor);
            // After OK the device holds 1, the value the box showed, instead of the original 0.
            Assert.Equal((int)shown, saved.BalItemValue.BalItem_PrinterColor);
        }

        /// <summary>FAX Port shows Off for an account without a port limit; a port and then Off again reach the device.</summary>
        [Fact]
        public void FaxPortShowsAndSavesOffAndEachPort()
        {
            // Records which port button was checked each time the dialog opened, before the test
            // changes it.
            var shown = new System.Collections.Generic.List<faxPortRestrictions>();
            // Three rounds, each opening the dialog, reading the checked button and choosing the
            // next one. Round 1 reads the initial state, round 2 reads rbPort1 and round 3 reads
            // rbPort2.
            foreach (string next in new[] { "rbPort1", "rbPort2", "rbOffCF" })
            {
                AccountWorkbench.Idle();
                RunDialog("1003", form =>
                {
                    // Single throws unless exactly one of the three buttons is checked. The
                    // checked button's Tag string is parsed as an int and cast to
                    // faxPortRestrictions.
                    shown.Add((faxPortRestrictions)int.Parse((string)new[] { "rbOffCF", "rbPort1", "rbPort2" }.Select(n => Control<RadioButton>(form, n)).Single(r => r.Checked).Tag));
                    Control<RadioButton>(form, next).Checked = true;
                    return AccountWorkbench.Click(form, "OK");
                });
            }
            IAccountController device = Unlocked(wb.Soap);
            AccountsValue saved = device.GetAccount("1003");
            device.LockSecurity();
            // The expected order says rbPort1 reads back as Inhibition_Port2 and rbPort2 as
            // Inhibition_Port1.
            Assert.Equal(new[] { faxPortRestrictions.No_Restriction, faxPortRestrictions.Inhibition_Port2, faxPortRestrictions.Inhibition_Port1 }, shown.ToArray());
            // The last round chose rbOffCF, so the device ends with No_Restriction.
            Assert.Equal(faxPortRestrictions.No_Restriction, saved.FaxPortRestriction);
        }

        [Fact]
        public void ResetCounterButtonResetsTheAccountsCountersOnTheDevice()
        {
            // clicked means the reset click has been queued, and done means PerformClick has
            // returned. The two flags split step into read-and-click, wait, and read-and-cancel.
            bool clicked = false, done = false;
            string media = null, mediaAfterReset = null;
            RunDialog("1003", form =>
            {
                // On the first report after the reset finished, the label is read again and Cancel
                // closes the dialog, so nothing else is saved.
                if (done)
                {
                    mediaAfterReset = Control<Label>(form, "lblMedia1").Text;
                    return AccountWorkbench.Click(form, "Cancel");
                }
                if (!clicked)
                {
                    media = Control<Label>(form, "lblMedia1").Text;
                    Button reset = Control<Button>(form, "btResetCounters");
                    // BeginInvoke posts the click to the form's message loop, so step returns
                    // before the reset runs. done is set only after PerformClick has returned.
                    form.BeginInvoke(new Action(() => { reset.PerformClick(); done = true; }));
                    clicked = true;
                }
                // Returning false keeps step being called for later reports of the form.
                return false;
            });
            AccountWorkbench.Idle();
            IAccountController device = wb.Soap.Unlocked();
            AccountsValue reset = device.GetAccount("1003");
            device.LockSecurity();
            // Count_PrinterTotal is cast to int for the comparison with 0.
            Assert.Equal(0, (int)reset.Count_PrinterTotal);
            Assert.Equal(0L, AccountInfoMemoryDB.GetAccountObject(wb.SoapId, "1003").PrintTotal);
            // The media counter label is expected to read the same before and after the reset.
            Assert.Equal(media, mediaAfterReset);
        }

        [Fact]
        public void ARestrictionIsReadFromItsModeAndCountString()
        {
            // The account model of the SOAP model name is obtained from the model handler.
            // GetAcconutModel is used as spelled.
            var model = Fenvevo.Account.Controllers.AccountController.ModelHandling.ModelHandler.GetModelHandler().GetAccountModelGroupHandler().GetAcconutModel(AccountControllerTests.Soap);
            // The controller is built from a database Account whose PrintTotalR is "1(500)": 1
            // before the parentheses is the mode and 500 inside them is the limit.
            C controller = new C(model, new Fenvevo.Account.Data.AccountInfoData.Account { AccountID = "1002", PrintTotalR = "1(500)" }, false, true, true);
            // The mode loads as the string "1", not as a number.
            Assert.Equal("1", Load(controller, C.PRINT_TOTAL_ITEM));
            Assert.Equal(500, Convert.ToInt32(Load(controller, C.PRINT_TOTAL_LIMIT)));
            // ValueToSave already carries the parsed 500 in one of the two print-total item
            // fields, before any dialog edits.
            Assert.Contains(500, new[] { controller.ValueToSave.BalItemValue.BalItem_TotalPrint, controller.ValueToSave.BalItemValue.BalItem_PrinterTotal });
        }

        [Fact]
        public void MediaCounterIdsAreTheControllersOnes()
        {
            // The controller's PS_ ids must equal the PropertyID enum values, so either can be
            // used to load the same media counter property.
            Assert.Equal(AccountPropertyController.PS_1, (int)PropertyID.Media1CI);
            Assert.Equal(AccountPropertyController.PS_5, (int)PropertyID.Media5CI);
            Assert.Equal(AccountPropertyController.PS_OTHER, (int)PropertyID.MediaOTHERCI);
            Assert.Equal(AccountPropertyController.PS_MEDIAS, (int)PropertyID.MediaCounters);
            Assert.Equal(AccountPropertyController.PS_MEDIALIST, (int)PropertyID.AvailableCiMediaCounters);
            Assert.Equal(5, AccountPropertyController.MEDIA_COUNTERS.Count);
        }
    }
}
