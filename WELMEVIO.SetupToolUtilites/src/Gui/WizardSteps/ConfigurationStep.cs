/*
 * Runs the first wizard step. The user picks one of two copiers loaded from the add-in tree, a CSV
 * file and a target model group; Next then checks the file and builds the import copier. On Load,
 * the step restores earlier choices from the shared WizardParams, tags each radio button with its
 * copier and fills the model-group combo through DeviceGroupSelector. Picking a combo entry
 * records the model name and splits its device list into targetGroup. ParentFormNextClick runs
 * CheckSourceFile, which stores the path, a MultiSetCompositeCopier and the selected copier list
 * in the parameters, then saves the control state so a later Load can restore it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.CommonMultiSet.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.MultiSet.Gui.WizardSteps;
using Fenvevo.Device.Services.MultiSetService;

using ICSharpCode.Core;
using MSTE.MultisetTemplateEditorUtilites;

namespace WELMEVIO.SetupToolUtilites.Gui.WizardSteps
{
    public partial class ConfigurationStep : UserControl, IBaseStep
    {
        /// <summary>
        /// Rebuilt by UpdateContrls for each copier change; cbTargetDevice_SelectedIndexChanged
        /// uses it to fill the feature list.
        /// </summary>
        DeviceGroupSelector selector;

        /// <summary>
        /// Decides NextStep; only CheckSourceFile writes it.
        /// </summary>
        private bool needsMapping = false;
        private WizardParams parameters;
        private FeatureSourceItem supportedFeatures;
        /// <summary>
        /// The copier held in the Tag of whichever radio button is checked.
        /// </summary>
        private IMultiSetCopier Copier;
        /// <summary>
        /// Trimmed device names of the selected combo entry; CheckSourceFile uses its first entry
        /// when TargetModelName is null.
        /// </summary>
        private List<string> targetGroup;
        private string TargetModelName;
        private string separator = ",";
        /// <summary>
        /// Compared with the Name of the copier kept from an earlier pass to decide which radio
        /// button Load checks.
        /// </summary>
        private string AddressBook = "AddressBook";

        #region IBaseStep Members

        /// <summary>
        /// Fills target devices combobox and copier radio button captions
        /// </summary>
        private void UpdateContrls()
        {
            // The selector is bound to the current copier before DataSource is assigned, because
            // assigning DataSource can raise SelectedIndexChanged, whose handler calls
            // selector.FillFeatureList.
            selector = new DeviceGroupSelector();
            selector.copier = Copier;
            ModelGroupSourceItem sourceItem = selector.FillModelGroups();
            cbTargetDevice.DataSource = sourceItem.DataSource;
            cbTargetDevice.DisplayMember = sourceItem.DisplayProperty;
            cbTargetDevice.ValueMember = sourceItem.ValueProperty;
            // Both Tags must already hold copiers; Load assigns them before the first call.
            rbAddressBook.Text = LocalizeManager.GetLocalized((rbAddressBook.Tag as IMultiSetCopier).Name);
            rbUserList.Text = LocalizeManager.GetLocalized((rbUserList.Tag as IMultiSetCopier).Name);
        }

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
            get { return null; }
        }

        public void ParentFormBackClick()
        {
            
        }

        public void ParentFormClose()
        {
            
        }

        /// <summary>
        /// CheckSourceFile runs first so IsCorrectFileType reflects the needsMapping value it
        /// leaves. The control state is stored in WizardAttachedData even when the check fails, and
        /// the returned flag decides whether the wizard moves on.
        /// </summary>
        public bool ParentFormNextClick()
        {
            WizardParameters wparams = new WizardParameters();
            bool res = CheckSourceFile();
            wparams.IsCorrectFileType = !needsMapping;
            wparams.SelectedDeviceGroup = tbDeviceGroup.Text;
            wparams.SelectedDeviceId = cbTargetDevice.Text;
            // Saved so Load can reselect the same combo entry when the step is shown again.
            wparams.SelectedTargetDeviceIndex = cbTargetDevice.SelectedIndex;
            parameters.WizardAttachedData = wparams;
            return res;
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
            set
            {
                parameters = value;
            }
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

        #endregion IBaseStep Members

        private bool CheckSourceFile()
        {
            bool res = true;
            // A missing path stops here, before any parameter is changed, and leaves the path
            // selected for editing.
            if (!File.Exists(tbFilePath.Text))
            {
                MessageBox.Show(this, LocalizeManager.GetLocalized("specify_csv_file"), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbFilePath.Focus();
                tbFilePath.SelectAll();
                return false;
            }
            FileStream stream;
            // Opening and closing at once only proves the file can be read; a locked file raises
            // IOException, one the user may not read UnauthorizedAccessException.
            try
            {
               stream = File.OpenRead(tbFilePath.Text);
               stream.Close();
            }
            catch(Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                MessageBox.Show(this, LocalizeManager.GetLocalized("can_not_read_data_from_file"), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // A different file makes earlier mapped data stale, so it is cleared before the new
            // path is stored.
            if (parameters.SourceFilePath != tbFilePath.Text)
                parameters.MappedData = null;
            parameters.SourceFilePath = tbFilePath.Text;
            MultiSetCompositeCopier copier = new MultiSetCompositeCopier();
            List<IMultiSetCopier> selectedCopiers = new List<IMultiSetCopier>();
            selectedCopiers.Add(Copier);
            // Takes the model name of the selected entry; with none recorded, it takes the first
            // device of targetGroup.
            string targetGroupTemp = TargetModelName == null ? targetGroup[0] : TargetModelName;
            copier.SetEmptyGroupsAndCopiers(targetGroupTemp, selectedCopiers);
            parameters.Copier = copier;
            parameters.SelectedCopiers = selectedCopiers;
            try
            {
                // When this throws, parameters already hold the new composite copier and copier
                // list.
                parameters.Copier.SetSourceFile(tbFilePath.Text);
            }
            catch (NoSuitableFilesException)
            {
               // sorce file isn't suitable for user list
                if (Copier.GetType() == (rbUserList.Tag as IMultiSetCopier).GetType())
                {
                    MessageBox.Show(this, LocalizeManager.GetLocalized("not_valid_user_list_file"), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    res = false;
                }
                else
                {
                    MessageBox.Show(LocalizeManager.GetLocalized("msNoAppropriateFiles_CSV"), Parent.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    needsMapping = res = false;
                }
            }
            return res;
        }

        private void cbTargetDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            DeviceGroupsValue target = cbTargetDevice.SelectedItem as DeviceGroupsValue;
            // A data source change can leave no selection; returning keeps the previous model
            // name, group text and features.
            if (target == null)
                return;
            TargetModelName = target.Value;
            if (target != null)
            {
                toolTip.SetToolTip(cbTargetDevice, target.AllDevices);
                tbDeviceGroup.Text = target.AllDevices;
                supportedFeatures = selector.FillFeatureList(target.Value);
            }
            targetGroup = new List<string>();
            // For example, "M1, M2" splits into "M1" and " M2", which trimming turns into "M1" and
            // "M2".
            foreach (string s in target.AllDevices.Split(separator.ToCharArray()))
                targetGroup.Add(s.Trim());
        }

        private void rbAddressBook_CheckedChanged(object sender, EventArgs e)
        {
            // Only this button has a handler, but checking rbUserList unchecks rbAddressBook in
            // the same container and so also lands here.
            if (rbAddressBook.Checked)
                Copier = rbAddressBook.Tag as IMultiSetCopier;
            else 
                Copier = rbUserList.Tag as IMultiSetCopier;
            // Refills the combo and captions for the newly chosen copier.
            UpdateContrls();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = LocalizeManager.GetLocalized("MsCsvFileFilter");
            if (fileDialog.ShowDialog() == DialogResult.OK)
                tbFilePath.Text = fileDialog.FileName;
            fileDialog.Dispose();
        }

        private void ConfigurationStep_Load(object sender, EventArgs e)
        {
            tbFilePath.Text = parameters.SourceFilePath;
            List<IMultiSetCopier> copiers = CreateCopiersList();
            // The add-in item order decides the mapping: index 0 is tagged to rbAddressBook and
            // index 1 to rbUserList. Fewer than two items makes the indexer throw.
            rbAddressBook.Tag = copiers[0];
            rbUserList.Tag = copiers[1];
            Copier = copiers[0];
            UpdateContrls();
            // Setting Checked here raises rbAddressBook_CheckedChanged, which switches Copier and
            // rebuilds the combo.
            if (parameters.Copier != null)
            {
                rbAddressBook.Checked = GetCurrentCopier().Name.Equals(AddressBook);
                rbUserList.Checked = !rbAddressBook.Checked;
            }
            // Runs after the combo is filled, so the saved index refers to the rebuilt list and
            // the change handler refills the group text.
            if (parameters.WizardAttachedData is WizardParameters)
                cbTargetDevice.SelectedIndex = (parameters.WizardAttachedData as WizardParameters).SelectedTargetDeviceIndex;
        }

        private List<IMultiSetCopier> CreateCopiersList()
        {
            List<IMultiSetCopier> result = new List<IMultiSetCopier>();
            ArrayList copiersList = AddInTree.BuildItems(parameters.CopiersPath, this, false);
            // Each built item is cast to IMultiSetCopier by the foreach, so an item of another
            // type throws InvalidCastException.
            foreach (IMultiSetCopier copier in copiersList)
                result.Add(copier);
            return result;
        }
        /// <summary>
        /// Gets first copiers frim copier list. In this case, this is either user list copier or address book copier
        /// </summary>
        private IMultiSetCopier GetCurrentCopier()
        {
            // Relies on parameters.Copier being a MultiSetCompositeCopier with at least one
            // selected copier, as CheckSourceFile builds it.
            return ((MultiSetCompositeCopier)parameters.Copier).SelectedCopiers[0];
        }
    }
}
