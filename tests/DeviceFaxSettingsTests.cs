/*
 * Tests drive the fax settings dialog and the generic sections dialog the way a user would,
 * reading and setting their private fields and calling private methods by reflection. Each
 * DeviceFaxSettingsTests case starts with a fresh temporary workspace, builds a
 * DeviceFAXSettingsDlg for a device id and model through Open, and then reaches controls through
 * Get and Control. Validation is checked through Validate and ErrorOf. TestSection and
 * TestPropertyController supply one section and a controller backed by dictionaries.
 * SectionsDialogTests uses them to load a section from an add-in path and to check which values OK
 * saves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceFAXSettings;
using Fenvevo.Device.Applications.DeviceFAXSettings.Gui;
using Fenvevo.Device.Controllers.DeviceFAXController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceSettings;
using Xunit;

namespace Fenvevo.Tests
{
    public class DeviceFaxSettingsTests
    {
        /// <summary>
        /// The test names show what each model is expected to do: NorthAmerican and European start
        /// on different regions, TwoPorts enables the second port fields, and Japanese offers only
        /// the region "000".
        /// </summary>
        private const string NorthAmerican = "FV-C2540 MFP", European = "FV-M2530 MFP", TwoPorts = "FV-C4050 MFP",
            Japanese = "FV-M2530 MFP(J)";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own workspace folder
        /// and cannot read a settings file saved by another test.
        /// </summary>
        public DeviceFaxSettingsTests()
        {
            Configuration.WorkspaceDirectory = WorkbenchStartTests.TempDir();
        }

        /// <summary>
        /// Builds the dialog without showing it. The controller constructor throws
        /// NotSupportedException for a model it does not support, as
        /// ModelFileGivesPortsAndTheDefaultsOfEachRegion shows.
        /// </summary>
        private static DeviceFAXSettingsDlg Open(string deviceId, string model)
        {
            return new DeviceFAXSettingsDlg(new DeviceFAXSettingsPropertyController(deviceId, model), deviceId, "new");
        }

        /// <summary>
        /// GetField with NonPublic and Instance does not return private fields declared on a base
        /// class, so the loop walks from the runtime type up through each BaseType. When no type in
        /// the chain has the field it throws MissingFieldException, so a renamed field fails the
        /// test instead of yielding null. The cast throws if the field holds another type.
        /// </summary>
        internal static T Get<T>(object owner, string field)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
                if (info != null)
                    return (T)info.GetValue(owner);
            }
            throw new MissingFieldException(field);
        }

        /// <summary>
        /// Looks up in two steps: first the section field of the dialog, such as "commonSection",
        /// then the control field inside that section, such as "txtNamePort2".
        /// </summary>
        private static Control Control(DeviceFAXSettingsDlg dialog, string section, string control)
        {
            return Get<Control>(Get<object>(dialog, section), control);
        }

        /// <summary>
        /// Each check has its own checker object in the section, named after the check and the
        /// control, as in "checkerEmptytxtNumericRetryTimes". The message comes from that checker's
        /// ErrorProvider and is empty when no error is set on the control.
        /// </summary>
        private static string ErrorOf(DeviceFAXSettingsDlg dialog, string section, string checker, string control)
        {
            object check = Get<object>(Get<object>(dialog, section), checker);
            return Get<ErrorProvider>(check, "errorProvider").GetError(Control(dialog, section, control));
        }

        /// <summary>
        /// Calling the private ValidateControls directly runs every check without pressing OK, so
        /// the dialog stays open and nothing is saved.
        /// </summary>
        private static bool Validate(DeviceFAXSettingsDlg dialog)
        {
            return (bool)typeof(DeviceFAXSettingsDlg).GetMethod("ValidateControls", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, null);
        }

        [Fact]
        public void ModelFileGivesPortsAndTheDefaultsOfEachRegion()
        {
            Assert.True(DeviceFAXController.CheckSupportedModel(European));
            Assert.False(DeviceFAXController.CheckSupportedModel("Unknown printer"));
            Assert.Null(DeviceFAXController.GetFAXSettingsModel("Unknown printer"));

            var model = DeviceFAXController.GetFAXSettingsModel(TwoPorts);
            Assert.Equal(2, model.NoOfPorts);
            // The model defines default values for 14 regions; Single below also fails if country
            // code "253" is listed twice.
            Assert.Equal(14, model.AreaDefaultValues.Count);
            var europe = model.AreaDefaultValues.Single(area => area.CountryCode == "253");
            Assert.Equal("3", europe.BellRingAuto.Default);
            Assert.Equal(10, europe.BellRingAuto.Maximum);
            Assert.Equal("2", model.AreaDefaultValues.Single(area => area.CountryCode == "181").BellRingAuto.Default);
            // Models without a definition are refused when the controller is built, not later when
            // the dialog opens.
            Assert.Throws<NotSupportedException>(() => new DeviceFAXSettingsPropertyController("dev", "Unknown printer"));
        }

        /// <summary>
        /// The view always reports exactly one selected item, the static Id, which the test sets
        /// before the command runs.
        /// </summary>
        private class DeviceView : DefaultManagerView
        {
            public static string Id;
            public override List<string> SelectedItemIds { get { return new List<string> { Id }; } }
        }

        [Fact]
        public void FaxSettingsOnTheSelectedDeviceOpensTheDialogForItsModel()
        {
            DbControllerFactory.CreateDatabase();
            using (StandIn standIn = new StandIn(TwoPorts))
            {
                DeviceView.Id = DeviceManagementTests.AddStandIn(standIn);
                // The command finds its device through the workbench's active manager view, so
                // that view must be set before Run.
                new WorkbenchForm().ActiveManagerView = new DeviceView();

                new FAXSettingsCommand().Run();
            }

            // Single also asserts that the command opened exactly one dialog; the dialog outlives
            // the using block and the StandIn.
            var dialog = Application.OpenForms.OfType<DeviceFAXSettingsDlg>().Single();
            Assert.Equal(2, dialog.DeviceFAXSettingsPropertyControllers.Model.NoOfPorts);
            Assert.Equal("181", dialog.SelectedCountryCode);
            Get<Button>(dialog, "buttonCancel").PerformClick(); // Cancel closes the dialog, shown modeless
            Assert.True(dialog.IsDisposed);
            WorkbenchForm.Instance.Dispose();
        }

        [Fact]
        public void DialogStartsOnTheRegionTheCodeDecides()
        {
            var dialog = Open("na", NorthAmerican);
            Assert.Equal("181", dialog.SelectedCountryCode);
            // The North American model lists 12 regions, while the Japanese model below lists only
            // one.
            Assert.Equal(12, Get<ComboBox>(dialog, "cmbCountryCode").Items.Count);
            // On a one-port model the name field of port 2 is disabled.
            Assert.False(Control(dialog, "commonSection", "txtNamePort2").Enabled);
            Assert.Equal("253", Open("eu", European).SelectedCountryCode);

            dialog = Open("two", TwoPorts);
            Assert.Equal("181", dialog.SelectedCountryCode);
            Assert.True(Control(dialog, "commonSection", "txtNamePort2").Enabled);

            dialog = Open("jp", Japanese);
            Assert.Equal("000", dialog.SelectedCountryCode);
            Assert.Single(Get<ComboBox>(dialog, "cmbCountryCode").Items);
            Assert.True(Validate(dialog));

            // PropertyService is process-wide, so the finally block puts Oem back to false before
            // other tests run. With Oem set, the same North American model starts on "253" instead
            // of "181".
            PropertyService.Set("Oem", true);
            try
            {
                Assert.Equal("253", Open("oem", NorthAmerican).SelectedCountryCode);
                dialog = Open("oemjp", Japanese);
                Assert.Equal("000", dialog.SelectedCountryCode);
                Assert.Equal(0, Get<ComboBox>(dialog, "cmbCountryCode").SelectedIndex);
            }
            finally
            {
                PropertyService.Set("Oem", false);
            }
        }

        [Fact]
        public void ChangingTheRegionResetsTheSectionsToItsDefaults()
        {
            var dialog = Open("region", NorthAmerican);
            Assert.Equal("3", Control(dialog, "lineSettingSection", "txtNumericRetryTimes").Text);
            Control(dialog, "lineSettingSection", "txtNumericRetryTimes").Text = "9";

            var regions = Get<ComboBox>(dialog, "cmbCountryCode");
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, which
            // WinForms raises only for a user's change. The handler is therefore invoked by hand.
            // Index 2 is the entry whose code is "253".
            regions.SelectedIndex = 2;
            typeof(DeviceFAXSettingsDlg).GetMethod("cmbCountryCode_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dialog, new object[] { regions, EventArgs.Empty });

            Assert.Equal("253", dialog.SelectedCountryCode);
            // The retry count typed as "9" is replaced by the new region's default of "5", which
            // shows that the section is refilled rather than kept.
            Assert.Equal("5", Control(dialog, "lineSettingSection", "txtNumericRetryTimes").Text);
            Assert.Equal("3", Control(dialog, "receptionSection", "txtNumericNormal").Text);
        }

        [Fact]
        public void OkRefusesAnEmptyFieldOrAnOutOfRangeRingCount()
        {
            var dialog = Open("check", NorthAmerican);
            Assert.True(Validate(dialog));

            Control(dialog, "lineSettingSection", "txtNumericRetryTimes").Text = "";
            Assert.False(Validate(dialog));
            Assert.Equal("This value cannot be empty.", ErrorOf(dialog, "lineSettingSection", "checkerEmptytxtNumericRetryTimes", "txtNumericRetryTimes"));

            // Restoring a valid retry count leaves the ring count as the only failing field for
            // the next check.
            Control(dialog, "lineSettingSection", "txtNumericRetryTimes").Text = "3";
            Control(dialog, "receptionSection", "txtNumericNormal").Text = "20";
            Assert.False(Validate(dialog));
            // "20" is outside the 1 to 15 range that the checker enforces; a value from 1 to 15
            // would pass.
            Assert.Equal("Enter a whole number from 1 to 15.", ErrorOf(dialog, "receptionSection", "checkerIntegerBoundtxtNumericNormal", "txtNumericNormal"));
            // Failed validation writes no settings file into the workspace.
            Assert.False(File.Exists(Path.Combine(Configuration.WorkspaceDirectory, DeviceFAXSettingsPropertyController.FILE_NAME)));
        }

        [Fact]
        public void SavedSettingsComeBackWhenTheDialogOpensAgainAfterARestart()
        {
            string workspace = Configuration.WorkspaceDirectory;
            var dialog = Open("saved", TwoPorts);
            // Button.PerformClick does nothing unless the button can be selected, which needs a
            // visible form, so the dialog is shown first.
            dialog.Show();
            Control(dialog, "commonSection", "txtNamePort1").Text = "Front desk";
            Control(dialog, "commonSection", "txtNumberPort2").Text = "+1 555 0100";
            Control(dialog, "receptionSection", "txtNumericNormal").Text = "4";
            ((ComboBox)Control(dialog, "lineSettingSection", "cmbLinePort1")).SelectedIndex = 1;
            ((ComboBox)Control(dialog, "receptionSection", "cmbRXMode")).SelectedIndex = 2;
            Get<Button>(dialog, "buttonOK").PerformClick();
            Assert.True(dialog.IsDisposed);

            // In a new, empty workspace the record is not found, which shows that RecordExist
            // reads the workspace folder and not memory. The original folder is then restored.
            Configuration.WorkspaceDirectory = WorkbenchStartTests.TempDir();
            Assert.False(DeviceFAXSettingsPropertyController.RecordExist("saved"));
            Configuration.WorkspaceDirectory = workspace;

            // A new dialog and controller read the values back from the saved record.
            dialog = Open("saved", TwoPorts);
            Assert.Equal("Front desk", Control(dialog, "commonSection", "txtNamePort1").Text);
            Assert.Equal("+1 555 0100", Control(dialog, "commonSection", "txtNumberPort2").Text);
            Assert.Equal("4", Control(dialog, "receptionSection", "txtNumericNormal").Text);
            Assert.Equal(1, ((ComboBox)Control(dialog, "lineSettingSection", "cmbLinePort1")).SelectedIndex);
            Assert.Equal(2, ((ComboBox)Control(dialog, "receptionSection", "cmbRXMode")).SelectedIndex);
        }
    }

    /// <summary>
    /// Builds the control tree the section works on: a collapsible panel that holds a flow panel,
    /// which holds one panel per property. Each panel's Tag is the property id that
    /// InitSectionEntity declares, 300 or 301. The test shows the text box of panel 300 getting
    /// property 300's value, and for property 301 the radio button whose Tag matches the value
    /// being checked: a value of 1 checks rbOn.
    /// </summary>
    public class TestSection : PropSectionControl
    {
        private readonly AutoSizeCollapsible cpnlSection = new AutoSizeCollapsible(null);
        private readonly FlowLayoutPanel flowPanel = new FlowLayoutPanel { Top = 22, AutoSize = true };
        private readonly Panel pnlName = new Panel { Tag = 300 }, pnlMode = new Panel { Tag = 301 };
        public readonly TextBox tbName = new TextBox();
        public readonly RadioButton rbOff = new RadioButton { Tag = "0" }, rbOn = new RadioButton { Tag = "1", Top = 24 };

        public TestSection()
        {
            pnlName.Controls.Add(tbName);
            pnlMode.Controls.AddRange(new Control[] { rbOff, rbOn });
            flowPanel.Controls.AddRange(new Control[] { pnlName, pnlMode });
            cpnlSection.Controls.Add(flowPanel);
            Controls.Add(cpnlSection);
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        /// <summary>
        /// "Test" must match the id in the add-in file and the name passed to getSection.
        /// </summary>
        public override string SectionId { get; set; } = "Test";
        public override Panel SectionPanel { get { return cpnlSection; } }
        protected override Panel FlowPanel { get { return flowPanel; } }

        protected override SectionEntity InitSectionEntity()
        {
            SectionEntity section = new SectionEntity();
            section.AddProperties(new PropertyEntity(300), new ListPropertyEntity(301));
            return section;
        }
    }

    /// <summary>
    /// Loads values from Values and records each save in Saved. Because Saved starts empty, it ends
    /// up holding only the properties the dialog chose to save.
    /// </summary>
    public class TestPropertyController : PropertyControllerBase
    {
        public readonly Dictionary<int, object> Values = new Dictionary<int, object> { { 300, "Old" }, { 301, 1 } };
        public readonly Dictionary<int, object> Saved = new Dictionary<int, object>();

        public override DeviceGeneration GetDeviceGeneration() { return DeviceGeneration.SF; }
        public override SectionEntity CheckSection(SectionEntity section) { section.IsSectionAvailable = true; return section; }
        public override void ClearCache() { }
        public override void LoadSingleProperty(PropertyEntity property) { LoadSinglePropertyBaseOnly(property); }
        /// <summary>
        /// The indexer throws KeyNotFoundException for any id other than 300 or 301; every property
        /// is loaded as ReadWrite.
        /// </summary>
        public override void LoadSinglePropertyBaseOnly(PropertyEntity property) { property.Value = Values[property.PropertyID]; property.Access = PropertyEntity.PropertyAccess.ReadWrite; }
        public override object SaveSingleProperty(PropertyEntity property) { return Saved[property.PropertyID] = property.Value; }
    }

    public class SectionsDialogTests
    {
        [Fact]
        public void SectionsFromTheAddInPathShowTheControllersValuesAndOkSavesTheChangedOnes()
        {
            // The add-in file imports this test assembly and registers TestSection under
            // /Test/Sections. Loading it into AddInTree lets SectionsDialog build its sections
            // from that path.
            string file = Path.Combine(WorkbenchStartTests.TempDir(), "Sections.addin");
            File.WriteAllText(file, "<AddIn name='Sections'><Runtime><Import assembly='" + typeof(TestSection).Assembly.Location + "'/></Runtime>" +
                "<Path name='/Test/Sections'><Class id='Test' class='Fenvevo.Tests.TestSection'/></Path></AddIn>");
            AddInTree.LoadFile(file);
            var controller = new TestPropertyController();
            var dialog = new SectionsDialog("/Test/Sections", new[] { "dev" }, controller, false);
            var section = (TestSection)dialog.getSection("Test");
            dialog.Show();

            Assert.Equal("Old", section.tbName.Text);
            Assert.True(section.rbOn.Checked);
            Assert.False(dialog.IsAnyProprtyChanged);
            section.tbName.Text = "New";
            Assert.True(dialog.IsAnyProprtyChanged);

            DeviceFaxSettingsTests.Get<Button>(dialog, "btnOK").PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // Only property 300 was edited, so 301 keeps its loaded value and is not saved.
            Assert.Equal(new Dictionary<int, object> { { 300, "New" } }, controller.Saved);
        }
    }
}
