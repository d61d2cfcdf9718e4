/*
 * Lets the user pick one of two copiers loaded from the add-in tree, a CSV source file and a
 * target device group, then on Next checks the file and stores a composite copier and the choices
 * in the shared WizardParams. Parameters must be set before Load runs, because Load reads the
 * saved path, the copiers path and any earlier choices to restore the step. Picking a device fills
 * targetGroup, and CheckSourceFile later reads its first entry. CheckSourceFile also sets
 * needsMapping, which decides whether NextStep is the mapping or the confirmation step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Gui;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.MultiSet.Gui.WizardSteps;
using System.IO;
using System.Diagnostics;
using Fenvevo.Device.Services.MultiSetService;


namespace MSTE.MultisetTemplateEditorUtilites.Gui.WizardSteps
{
    public partial class ConfigurationStep : UserControl, IBaseStep
    {
        private DeviceGroupSelector selector;
        private WizardParams parameters;
        private FeatureSourceItem supportedFeatures;
        private IMultiSetCopier Copier;
        /// <summary>
        /// Rebuilt on every device selection from the group's device list, split on separator and
        /// trimmed.
        /// </summary>
        private List<string> targetGroup;
        /// <summary>
        /// Set to true only in CheckSourceFile, when an address book file can't be used as it is.
        /// </summary>
        private bool needsMapping = false;
        /// <summary>
        /// Culture list separator used to split the device list; with "," the list "A, B" becomes
        /// "A" and " B", then trimmed to "A" and "B".
        /// </summary>
        private string separator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
        /// <summary>
        /// Compared with the saved copier's Name to decide which radio button to restore.
        /// </summary>
        private string AddressBook = "AddressBook";

        public ConfigurationStep()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new selector for the current Copier each time, so the model groups listed
        /// depend on the chosen setting type. The radio captions come from the tags, so this only
        /// works after Load has assigned them.
        /// </summary>
        private void UpdateContrls()
        {
            selector = new DeviceGroupSelector();
            selector.copier = Copier;
            ModelGroupSourceItem modelGroupItem = selector.FillModelGroups();
            cbTargetDevice.DataSource = modelGroupItem.DataSource;
            cbTargetDevice.DisplayMember = modelGroupItem.DisplayProperty;
            cbTargetDevice.ValueMember = modelGroupItem.ValueProperty;

            rbAddressBook.Text = LocalizeManager.GetLocalized((rbAddressBook.Tag as IMultiSetCopier).Name);
            rbUserList.Text = LocalizeManager.GetLocalized((rbUserList.Tag as IMultiSetCopier).Name);
        }

        #region IBaseStep Members

        /// <summary>
        /// Holds the value CheckSourceFile left in needsMapping.
        /// </summary>
        public Type NextStep
        {
            get 
            {
                if (!needsMapping)
                    return typeof(CofirmationStep);
                else
                    return typeof(MappingStep);
            }
        }

        public Type PreviousStep
        {
            get
            {
                return null;
            }
        }

        public void ParentFormBackClick()
        {
        }

        public void ParentFormClose()
        {
        }


        /// <summary>
        /// The wizard parameters are written even when the check fails; returning false keeps the
        /// user on this step. The saved index lets Load restore the device choice when the user
        /// comes back.
        /// </summary>
        public bool ParentFormNextClick()
        {
            WizardParameters wParameters = new WizardParameters();
            bool result = CheckSourceFile();
            wParameters.IsCorrectFileType = (!needsMapping);
            wParameters.SelectedDeviceGroup = tbDeviceGroup.Text;
            wParameters.SelectedDeviceId = cbTargetDevice.Text;
            wParameters.SelectedTargetDeviceIndex = cbTargetDevice.SelectedIndex;
            parameters.WizardAttachedData = wParameters;
            return result;
        }
        public bool CustomButton1Visible
        {
            get { return false; }
        }

        public bool CustomButtonVisible
        {
            get { return false; }
        }

        public string CustumButton1Title
        {
            get { return null; }
        }

        public string CustumButtonTitle
        {
            get { return null; }
        }

        public WizardParams Parameters
        {
            get
            {
                return parameters;
            }
            set { parameters = value;}
        }

        public void ParentFormCustomButton1Click()
        {
        }

        public void ParentFormCustomButtonClick()
        {
        }

        public string SubTitle
        {
            get { return null; }
        }

        public string Title
        {
            get { return LocalizeManager.GetLocalized("settings_title"); }
        }

        #endregion
        //Check existing file
        private bool CheckSourceFile()
        {
            bool result = true;
            if (!File.Exists(tbFilePath.Text))
            {
                MessageBox.Show(this, LocalizeManager.GetLocalized("specify_csv_file"), ParentForm.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbFilePath.Focus();
                tbFilePath.SelectAll();
                return false;
            }
            else
            {
                /*Create file stream*/
                FileStream _fs;
                // Opening the file confirms that it can be read; on IOException the method returns
                // false before any wizard parameter is changed.
                try
                {
                    /*Open File Stream*/
                    _fs = File.OpenRead(tbFilePath.Text);
                    _fs.Close();
                }
                catch (IOException ioe)
                {
                    Debug.WriteLine(String.Format("I/O Exception while trying to open file stream:{0}{0}{1}{2}", Environment.NewLine,
                        ioe.Message, ioe.StackTrace));
                    MessageBox.Show(this, LocalizeManager.GetLocalized("can_not_read_data_from_file"), ParentForm.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            /*Reset the mapped data*/
            if (parameters.SourceFilePath != tbFilePath.Text)
                parameters.MappedData = null;
            // Mapped data is cleared only when the path has changed, so coming back with the same
            // file keeps the earlier mapping.
            parameters.SourceFilePath = tbFilePath.Text;
            MultiSetCompositeCopier copier = new MultiSetCompositeCopier();
            List<IMultiSetCopier> copiersList = new List<IMultiSetCopier>();
            copiersList.Add(Copier);
            // The composite holds one group, keyed by the first target device id, with only the
            // chosen copier; GetCurrentCopier relies on this shape.
            copier.SetEmptyGroupsAndCopiers(targetGroup[0], copiersList);
            parameters.Copier = copier;
            parameters.SelectedCopiers = copiersList;
            // NoSuitableFilesException means the copier can't use the file as it is.
            try
            {
                parameters.Copier.SetSourceFile(tbFilePath.Text);
            }
            catch (NoSuitableFilesException)
            {
                // A user list file must fit directly, so this is an error; an address book file is
                // instead sent to mapping with result true.
                if (Copier.GetType() == (rbUserList.Tag as IMultiSetCopier).GetType())
                {
                    MessageBox.Show(this, LocalizeManager.GetLocalized("not_valid_user_list_file"), ParentForm.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    result = false;
                }
                else
                   needsMapping = result = true;
            }
            return result;
        }

        /// <summary>
        /// The tooltip and the read-only box both show the group's full device list.
        /// </summary>
        private void cbTargetDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            //fill group value and tooltip
            DeviceGroupsValue deviceGroup = cbTargetDevice.SelectedItem as DeviceGroupsValue;
            if (deviceGroup != null)
            {
                toolTip.SetToolTip(cbTargetDevice, deviceGroup.AllDevices);
                tbDeviceGroup.Text = deviceGroup.AllDevices;
                supportedFeatures = selector.FillFeatureList(deviceGroup.Value);
            }
            // Reset before the null check, so a selection that is not a DeviceGroupsValue leaves
            // targetGroup empty.
            targetGroup = new List<string>();
            if (deviceGroup == null)
                return;
            String[] ids = deviceGroup.AllDevices.Split(separator.ToCharArray());
            foreach (var id in ids)
            {
                targetGroup.Add(id.Trim());
            }
        }

        /// <summary>
        /// Only this button has a handler, but both buttons change its Checked state, so it runs on
        /// every switch. It then reloads the groups for the new copier.
        /// </summary>
        private void rbAddressBook_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressBook.Checked)
                Copier = rbAddressBook.Tag as IMultiSetCopier;
            else
                Copier = rbUserList.Tag as IMultiSetCopier;
            UpdateContrls();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog importFile = new OpenFileDialog();
            importFile.Filter = LocalizeManager.GetLocalized("MsCsvFileFilter");
            if (importFile.ShowDialog() == DialogResult.OK)
                tbFilePath.Text = importFile.FileName;
            importFile.Dispose();
        }

        /// <summary>
        /// Restores the step's earlier state when the user returns: file path, setting type and
        /// device index.
        /// </summary>
        private void ConfigurationStep_Load(object sender, EventArgs e)
        {
            //filepath
            tbFilePath.Text = parameters.SourceFilePath;
            // The first two add-in copiers are taken by position as address book and user list, so
            // at least two are required.
            List<IMultiSetCopier> copiersList = CreateCopiersList();
            rbAddressBook.Tag = copiersList[0];
            rbUserList.Tag = copiersList[1];
            Copier = copiersList[0];
            //1) groups list
            UpdateContrls();
            // 1.1) chose device radio button
            if (parameters.Copier != null)
            {
                // Setting Checked can raise rbAddressBook_CheckedChanged; the tags are already
                // set, so UpdateContrls can read them.
                rbAddressBook.Checked = GetCurrentCopier().Name.Equals(AddressBook);
                rbUserList.Checked = !rbAddressBook.Checked;
            }
            // 1.2)set device selected value
            if (parameters.WizardAttachedData as WizardParameters != null)
                cbTargetDevice.SelectedIndex = (parameters.WizardAttachedData as WizardParameters).SelectedTargetDeviceIndex;
        }

        private List<IMultiSetCopier> CreateCopiersList() 
        {
            List<IMultiSetCopier> copiersList = new List<IMultiSetCopier>();
            // With false as the last argument, a missing path yields an empty list instead of an
            // exception. The foreach casts each item and throws if an add-in is not an
            // IMultiSetCopier.
            ArrayList copiersAddins = AddInTree.BuildItems(parameters.CopiersPath, this, false);
            foreach (IMultiSetCopier copier in copiersAddins)
            {
                copiersList.Add(copier);
            }
            return copiersList;
        }

        /// <summary>
        /// Returns the first copier of the single group stored by CheckSourceFile. The one-slot
        /// array makes CopyTo throw if the dictionary holds more than one group.
        /// </summary>
        private IMultiSetCopier GetCurrentCopier()
        {
            Dictionary<string, List<IMultiSetCopier>>.ValueCollection vCollection = (parameters.Copier as MultiSetCompositeCopier).GroupsCopiers.Values;
            List<IMultiSetCopier>[] copiersArray = new List<IMultiSetCopier>[1];
            vCollection.CopyTo(copiersArray, 0);
            return copiersArray[0][0];
        }
    }
}
