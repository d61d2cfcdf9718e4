/*
 * Builds and shows a dialog in which the user picks one printer model from a group of models that
 * share a device file, and picks which settings features to edit for it. A static constructor runs
 * once per process and fills the shared modelGroups dictionary with Jalrovik models, OEM models, or
 * both, dropping unsupported models. On Load, FillModelGroups turns every grouped model into one
 * sorted combo entry, and FillFeatureList keeps only the copiers the selected model supports.
 * Callers read SelectedModelName, SelectedDeviceGroup and SelectedFeatures after the dialog
 * returns OK.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ICSharpCode.Core;

using log4net;

using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.MultiSetService;
using WELMEVIO.SetupToolUtilites;

namespace MSTE.MultisetTemplateEditorUtilites
{
    /// <summary>
    /// Dialog for selecting the device group as well which feature to edit. It uses all the models supported by console
    /// and if OEM it also adds all models that can be in an OEM'ed device in selected group. This dialog also withheld
    /// settings that are not supported by a model.
    /// </summary>
    public class SelectDeviceGroupDlg : Form
    {
        // This static dictionary stores key value pair with device group and list of devices. 
        // This dictionary will be filled by all the Models having the similar device file.
        // Key = DevFile, or BrandName;DevFile for OEM models, value = Model list
        private static Dictionary<string, List<string>> modelGroups = new Dictionary<string, List<string>>();
        /// <summary>
        /// Filled only by the parameterless constructor. FillFeatureList changes each copier's
        /// destination, so their IsSupportedByDestination answers always refer to the model passed
        /// in most recently.
        /// </summary>
        private List<FeatureValue> featureList;
        /// <summary>
        /// Set only by the single-feature constructor; when it is non-null, FillModelGroups hides
        /// models this copier does not support and FillFeatureList does nothing.
        /// </summary>
        private IMultiSetCopier copier;
        private static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Multi-feature mode: every copier registered under the add-in path becomes a FeatureValue
        /// with a localized name, and the model-based filtering waits until Load.
        /// </summary>
        public SelectDeviceGroupDlg()
        {
            InitializeComponent();
            helpProvider.HelpNamespace = Utilites.HelpFilePath;
            featureList = new List<FeatureValue>();
            ArrayList featureToAdd = AddInTree.BuildItems("/Fenvevo/DeviceMultiSet/Copiers/ForMste", new object(), false);
            foreach (IMultiSetCopier copier in featureToAdd)
            {
                FeatureValue f = new FeatureValue(LocalizeManager.GetLocalized(copier.Name), copier, null);
                featureList.Add(f);
            }
            helpProvider.SetHelpKeyword(this, "76401.html");
        }

        /// <summary>
        /// Single-feature mode: the feature is fixed by the caller, so the feature panel is hidden
        /// and only the model list is offered.
        /// </summary>
        public SelectDeviceGroupDlg(IMultiSetCopier copier)
        {
            InitializeComponent();
            this.copier = copier;
            featureList = new List<FeatureValue> { new FeatureValue(LocalizeManager.GetLocalized(copier.Name), copier, null) };
            HideFeatureList();
            helpProvider.SetHelpKeyword(this, "76404.html");
        }

        // This static list is used to populate the combobox's  
        // We are removing this models because MC kit settings are not working for this models. 
        static readonly List<string> listOfModelsThatShouldNotBeDisplayed = new List<string>(new string[] {
                        "CD 1250_DC 2250",
                        "CD 1240_DC 2240",
                        "CD 1230_DC 2230",
                        "Copystar 250ci", 
                        "Copystar 300ci", 
                        "Copystar 400ci", 
                        "Copystar 500ci",
                        "TASKalfa 250ci(J)", 
                        "TASKalfa 300ci(J)",
                        "TASKalfa 400ci(J)",
                        "TASKalfa 500ci(J)"});

        /// <summary>
        /// Runs once, before the first dialog is created, so every instance shares the same
        /// modelGroups. Static field initializers run before this body, which means
        /// listOfModelsThatShouldNotBeDisplayed is already filled when FillJalrovikModels reads it.
        /// </summary>
        static SelectDeviceGroupDlg()
        { 
            Fenvevo.Device.Controllers.DeviceController.ModelHandler mh = Fenvevo.Device.Controllers.DeviceController.ModelHandler.getModelHandler();

            // Add all the OEM models to the list of models
            if (Utilites.IsOem)
            {

                #region Brand OEMmodel support
                // Either every brand known to the OEM handler is loaded, or only the brands
                // returned by Utilites.GetOemBrand. Names of unknown brands are logged and skipped
                // in FillOemModels.
                if (Utilites.IsUseAllOemBrands)
                {
                    Fenvevo.Device.Controllers.DeviceController.ModelHandler.OemModelHandler oemmh = Fenvevo.Device.Controllers.DeviceController.ModelHandler.OemModelHandler.Instance;
                    foreach (KeyValuePair<string, Dictionary<string, string>> pair in oemmh.OemToJalrovikModelNameMapping)
                    {
                        FillOemModels(mh, pair.Key);
                    }
                }
                else
                {
                    List<string> oemBrand = Utilites.GetOemBrand;

                    foreach (string brand in oemBrand)
                    {
                        FillOemModels(mh, brand);
                    }
                }


                #endregion
                
                // In an OEM build, Jalrovik models are added only when this flag is set. Their keys
                // have no ';', so they form groups separate from the OEM groups even when the
                // device file is the same.
                if(Utilites.IsAddJalrovikModelInOem)
                   FillJalrovikModels(mh);
              }
            else // Jalrovik devices
                FillJalrovikModels(mh);
        }

        /// <summary>
        /// Fills the model groups with the Jalrovik device models.
        /// </summary>
        private static void FillJalrovikModels(Fenvevo.Device.Controllers.DeviceController.ModelHandler models)
        {
            // Entries whose value is not a Model are skipped. Each remaining model must pass the
            // generation check and not be on the blocked list; it is then grouped by its device
            // file.
            foreach (DictionaryEntry obj in models.ModelTable)
            {
                Fenvevo.Device.Controllers.DeviceController.ModelHandler.Model model =
                    obj.Value as Fenvevo.Device.Controllers.DeviceController.ModelHandler.Model;

                if (model == null)
                {
                    continue;
                }

                if (!IsModelSupported(model.Name))
                    continue;

                if (listOfModelsThatShouldNotBeDisplayed.Contains(model.Name))
                    continue;

                AddModelToGroup(model.DevFile, model.Name);
            }
        }

        private static void FillOemModels(ModelHandler models, string brandName)
        {
            Fenvevo.Device.Controllers.DeviceController.ModelHandler.OemModelHandler oemmh = Fenvevo.Device.Controllers.DeviceController.ModelHandler.OemModelHandler.Instance;

            // An unknown brand is logged and adds nothing, so the remaining brands are still
            // loaded.
            if (!oemmh.OemToJalrovikModelNameMapping.ContainsKey(brandName))
            {
                logger.Error(String.Format("MultisetTemplateEditorUtilites.SelectDeviceGroupDlg.FillOemModels(): Cannot find brand {0}", brandName));
                return;
            }
            Dictionary<string, string> oemToJalrovik = oemmh.OemToJalrovikModelNameMapping[brandName];
            foreach (KeyValuePair<string, string> pair in oemToJalrovik)
            {
                string oemName = pair.Key;
                string jalrovikName = pair.Value;

                if (!IsModelSupported(jalrovikName))
                    continue;

                // The mapping goes from OEM name to Jalrovik name; support and the device file are
                // judged on the Jalrovik model, while the OEM name is what the user sees.
                ModelHandler.Model model = (ModelHandler.Model)models.ModelTable[jalrovikName]; // Oem device info is collected from Jalrovik counterpart.

                // This code must match the code from above with the main difference of a prefix is used to denotes an OEM model.
                string key = brandName + ";" + model.DevFile;
                // Example: brand "X" with device file "f" gives the key "X;f". FillModelGroups
                // detects OEM groups by the ';' and splits on it to get the brand back, so brand
                // names must not contain ';'.
                AddModelToGroup(key, oemName);
            }
        }

        /// <summary>
        /// Check to see if the a device is supported.
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        private static bool IsModelSupported(string modelName)
        {
            // WC2, WC3 devices are no longer supported
            string deviceGeneration = DeviceController.GetDeviceGeneration(modelName);
            // Any generation other than WC2, WC3 or SF counts as supported without further checks.
            if (deviceGeneration == "WC2" || deviceGeneration == "WC3") 
                return false;
            

            // Check devices that are SF-Core and make sure they have RTOS. 
            if (deviceGeneration == "SF")
            {
                // An SF model is kept only when its CanSelectInboxES result has a first vector
                // value equal to "Yes". A null result, a null vector or an empty vector all count
                // as unsupported.
                IDeviceController ic = DeviceController.GetController(modelName, null);

                RequestResult canSelectInboxES = (RequestResult)ic.GetProperty(DeviceProperty.CanSelectInboxES);
                bool supportRTOS = canSelectInboxES != null && canSelectInboxES.VectorValue != null 
                    && canSelectInboxES.VectorValue.Count > 0 && canSelectInboxES.VectorValue[0].Equals("Yes");
                
                if (!supportRTOS)
                    return false;
            }
             
            return true;
        }

        /// <summary>
        /// Creates the list on the first use of a key and then appends to it. Order of addition is
        /// kept, and the same name added twice appears twice.
        /// </summary>
        private static void AddModelToGroup(string key, string value)
        {
            List<string> models;
            if (modelGroups.ContainsKey(key))
                models = modelGroups[key];
            else
            {
                models = new List<string>();
                modelGroups[key] = models;
            }
            models.Add(value);
        }

        /// <summary>
        /// FillModelGroups has to run first: FillFeatureList reads SelectedModelName, which only
        /// has a value once cbxGroups is bound with its ValueMember.
        /// </summary>
        private void SelectDeviceGroupDlg_Load(object sender, EventArgs e)
        {
            FillModelGroups();
            FillFeatureList();
        }

        /// <summary>
        /// Fills the combo box that contains device group information it uses value and display from DeviceGroupsValue
        /// </summary>
        public void FillModelGroups()
        {
            // Each model becomes its own entry, not each group. Every entry carries the whole
            // comma-joined group, so choosing any member shows the full group.
            List<DeviceGroupsValue> items = new List<DeviceGroupsValue>();
            foreach (KeyValuePair<string, List<string>> group in modelGroups)
            {
                // Example: key "X;f" with devices ["P1", "P2"] gives allDevices "P1, P2". Each
                // device is then looked up under brand "X" to find the Jalrovik name stored as the
                // entry's Value.
                bool isBrandName = group.Key.Contains(";");

                string allDevices = group.Value[0];

                for (int i = 1; i < group.Value.Count; i++)
                {
                    allDevices += ", " + group.Value[i];
                }

                foreach (string device in group.Value)
                {
                    string modelName;
                    if (isBrandName)
                    {
                        Fenvevo.Device.Controllers.DeviceController.ModelHandler.OemModelHandler oemmh = Fenvevo.Device.Controllers.DeviceController.ModelHandler.OemModelHandler.Instance;
                        string brandName = group.Key.Split(new char[] { ';' })[0];
                        modelName = oemmh.OemToJalrovikModelNameMapping[brandName][device];
                    }
                    else
                        modelName = device;

                    // Never display a model that doesn't support selected feature
                    if (copier != null)
                    {
                        copier.SetDestinationType(modelName);
                        if (!copier.IsSupportedByDestination)
                            continue;
                    }

                    DeviceGroupsValue pair = new DeviceGroupsValue(device, modelName, allDevices);

                    int index;
                    // Insertion sort by Display: the new entry goes before the first existing
                    // entry whose Display is greater or equal. Example: with existing "A" and "C",
                    // "B" goes at index 1.
                    for (index = 0; index < items.Count; index++)
                    {
                        if (items[index].Display.CompareTo(pair.Display) > -1)
                            break;
                    }

                    items.Insert(index, pair); // use insert to add order of list
                }
            }
            // DisplayMember and ValueMember are set after DataSource, so for the initial binding
            // Load's own call to FillFeatureList is the one that sees a string SelectedValue.
            cbxGroups.DataSource = items;
            cbxGroups.DisplayMember = DeviceGroupsValue.DisplayProperty;
            cbxGroups.ValueMember = DeviceGroupsValue.ValueProperty;
        }

        public string SelectedModelName
        {
            // Returns the Jalrovik model name. For an OEM entry this is the mapped Jalrovik name,
            // not the OEM name shown in the list, and it is null when nothing is selected.
            get { return cbxGroups.SelectedValue as string; }
        }

        public string SelectedDeviceGroup
        {
            get { 
            // Returns the comma-joined list of every model in the selected entry's group, or null
            // when nothing is selected.
            DeviceGroupsValue item = cbxGroups.SelectedItem as DeviceGroupsValue;
            if (item != null)
                return item.AllDevices;
            return null;
            }
        }

        /// <summary>
        /// Gets the selected feature(s).
        /// </summary>
        public List<MultiSetUIService> SelectedFeatures
        {
            get
            {
                List<MultiSetUIService> features = new List<MultiSetUIService>();

                // In multi mode every checked feature is returned. In single mode the list holds
                // exactly one element, which is null if nothing is selected or if the value is not
                // a MultiSetUIService.
                if (isMultiplieMode)
                {
                    foreach (Object obj in clbSettings.CheckedItems)
                    {
                        features.Add((obj as FeatureValue).Value as MultiSetUIService);
                    }
                }
                else
                {
                    features.Add(cbxSettingsList.SelectedValue as MultiSetUIService);
                }
                return features;
            }
        }

        /// <summary>
        /// Fills the list of features and sets the first setting to be selected
        /// </summary>
        private void FillFeatureList()
        {
            // Skipped in single-feature mode and before a model is selected. Both feature controls
            // are bound to the same filtered list, so switching modes keeps the same choices.
            if (SelectedModelName != null && copier == null)
            {
                List<FeatureValue> supported = new List<FeatureValue>();
                foreach (FeatureValue value in featureList)
                {
                    // Changes the shared copier objects; SupportedFeatureList reads the
                    // IsSupportedByDestination state left behind here.
                    value.Value.SetDestinationType(SelectedModelName);
                    if (value.Value.IsSupportedByDestination)
                        supported.Add(value);
                }
                clbSettings.DataSource = supported;
                clbSettings.DisplayMember = "Display";
                clbSettings.ValueMember = "Value";
                // Checks the first supported feature, so multi mode starts with one feature
                // chosen; clbSettings_ItemCheck keeps at least one checked after that.
                if (supported.Count > 0)
                    clbSettings.SetItemChecked(0, true);


                cbxSettingsList.DataSource = supported;
                cbxSettingsList.DisplayMember = "Display";
                cbxSettingsList.ValueMember = "Value";
            }
        }

        /// <summary>
        /// Gets the supported features under the selected model.
        /// </summary>
        public List<IMultiSetCopier> SupportedFeatureList
        {
            get { 
                List<IMultiSetCopier> list = new List<IMultiSetCopier>();

                // Does not set the destination itself, so the result reflects whichever model
                // FillFeatureList last applied.
                foreach (FeatureValue fv in featureList)
                {
                    if (fv.Value.IsSupportedByDestination)
                        list.Add(fv.Value);
                }
            return list; 
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and the caller then reads the
            // Selected* properties.
            DialogResult = DialogResult.OK;
        }

        private void cbxGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The feature list is rebuilt for the new model before the group text is shown,
            // because each model supports its own set of features.
            FillFeatureList();

            DeviceGroupsValue selectedValue = cbxGroups.SelectedItem as DeviceGroupsValue;

            if (selectedValue != null)
            {
                toolTip.SetToolTip(cbxGroups, selectedValue.AllDevices);
                tbxDeviceGroup.Text = selectedValue.AllDevices;
            }
        }

        /// <summary>
        /// Starts false to match rbXML being checked in the designer, which means single-feature
        /// combo mode by default.
        /// </summary>
        bool isMultiplieMode = false;

        /// <summary>
        /// Only rbXML raises this event: XML selects single mode with the combo box, and any other
        /// choice (ZIP) selects multi mode with the checked list.
        /// </summary>
        private void rbXML_CheckedChanged(object sender, EventArgs e)
        {
            cbxSettingsList.Visible = (sender as RadioButton).Checked;
            clbSettings.Visible = !(sender as RadioButton).Checked;
            isMultiplieMode = !(sender as RadioButton).Checked;
        }

        /// <summary>
        /// Batch conversion: the dialog offers "overwrite existing files" (checked: files of the same name in the save
        /// folder are replaced without asking).
        /// </summary>
        public void cbOverwriteFilesShow()
        {
            cbOverwriteFiles = new CheckBox { Text = LocalizeManager.GetLocalized("overwrite_files"), AutoSize = true, Location = new Point(12, btnOk.Top + 4) };
            Controls.Add(cbOverwriteFiles);
        }

        public bool getcbOverwriteFilesState
        {
            get { return cbOverwriteFiles != null && cbOverwriteFiles.Checked; }
        }

        private CheckBox cbOverwriteFiles;

        internal void HideFeatureList()
        {
            pnlFeature.Visible = false;
            // Shrinks the form by the panel's height so no empty area is left where the feature
            // panel was.
            this.Height = this.Height - pnlFeature.Height;
            gbTemplateType.Visible = false;
        }

        private void clbSettings_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // CheckedItems still reflects the state before the click. When the only checked item
            // is about to be unchecked, the change is reverted, so at least one feature always
            // stays checked.
            if (clbSettings.CheckedItems.Count == 1)
            {
                if (e.CurrentValue == CheckState.Checked)
                {
                    e.NewValue = CheckState.Checked;
                }
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer dispose: releases the components container, which owns the tooltip,
        /// then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Texts, sizes and positions come from the form's resources through
        /// ApplyResources, and the code here only wires the event handlers and the default rbXML
        /// selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDeviceGroupDlg));
            this.lblHeader = new System.Windows.Forms.Label();
            this.cbxGroups = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbxDeviceGroup = new System.Windows.Forms.TextBox();
            this.lblDeviceGroup = new System.Windows.Forms.Label();
            this.pnlFeature = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.clbSettings = new System.Windows.Forms.CheckedListBox();
            this.cbxSettingsList = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblFeature = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.gbTemplateType = new System.Windows.Forms.GroupBox();
            this.rbZIP = new System.Windows.Forms.RadioButton();
            this.rbXML = new System.Windows.Forms.RadioButton();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.pnlFeature.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.gbTemplateType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.BackColor = System.Drawing.SystemColors.Control;
            this.lblHeader.Name = "lblHeader";
            // 
            // cbxGroups
            // 
            resources.ApplyResources(this.cbxGroups, "cbxGroups");
            this.cbxGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGroups.DropDownWidth = 327;
            this.cbxGroups.FormattingEnabled = true;
            this.cbxGroups.Name = "cbxGroups";
            this.cbxGroups.SelectedIndexChanged += new System.EventHandler(this.cbxGroups_SelectedIndexChanged);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.tbxDeviceGroup);
            this.panel1.Controls.Add(this.lblDeviceGroup);
            this.panel1.Controls.Add(this.lblHeader);
            this.panel1.Controls.Add(this.cbxGroups);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tbxDeviceGroup
            // 
            resources.ApplyResources(this.tbxDeviceGroup, "tbxDeviceGroup");
            this.tbxDeviceGroup.Name = "tbxDeviceGroup";
            this.tbxDeviceGroup.ReadOnly = true;
            // 
            // lblDeviceGroup
            // 
            resources.ApplyResources(this.lblDeviceGroup, "lblDeviceGroup");
            this.lblDeviceGroup.Name = "lblDeviceGroup";
            // 
            // pnlFeature
            // 
            this.pnlFeature.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFeature.Controls.Add(this.panel3);
            this.pnlFeature.Controls.Add(this.panel2);
            this.pnlFeature.Controls.Add(this.panel5);
            resources.ApplyResources(this.pnlFeature, "pnlFeature");
            this.pnlFeature.Name = "pnlFeature";
            this.helpProvider.SetShowHelp(this.pnlFeature, ((bool)(resources.GetObject("pnlFeature.ShowHelp"))));
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Name = "panel3";
            this.helpProvider.SetShowHelp(this.panel3, ((bool)(resources.GetObject("panel3.ShowHelp"))));
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.clbSettings);
            this.panel4.Controls.Add(this.cbxSettingsList);
            this.panel4.Name = "panel4";
            this.helpProvider.SetShowHelp(this.panel4, ((bool)(resources.GetObject("panel4.ShowHelp"))));
            // 
            // clbSettings
            // 
            this.clbSettings.BackColor = System.Drawing.SystemColors.Control;
            this.clbSettings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbSettings.CheckOnClick = true;
            resources.ApplyResources(this.clbSettings, "clbSettings");
            this.clbSettings.MultiColumn = true;
            this.clbSettings.Name = "clbSettings";
            this.helpProvider.SetShowHelp(this.clbSettings, ((bool)(resources.GetObject("clbSettings.ShowHelp"))));
            this.clbSettings.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbSettings_ItemCheck);
            // 
            // cbxSettingsList
            // 
            resources.ApplyResources(this.cbxSettingsList, "cbxSettingsList");
            this.cbxSettingsList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSettingsList.DropDownWidth = 327;
            this.cbxSettingsList.FormattingEnabled = true;
            this.cbxSettingsList.Name = "cbxSettingsList";
            this.helpProvider.SetShowHelp(this.cbxSettingsList, ((bool)(resources.GetObject("cbxSettingsList.ShowHelp"))));
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblFeature);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.helpProvider.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            // 
            // lblFeature
            // 
            resources.ApplyResources(this.lblFeature, "lblFeature");
            this.lblFeature.Name = "lblFeature";
            this.helpProvider.SetShowHelp(this.lblFeature, ((bool)(resources.GetObject("lblFeature.ShowHelp"))));
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.gbTemplateType);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // gbTemplateType
            // 
            resources.ApplyResources(this.gbTemplateType, "gbTemplateType");
            this.gbTemplateType.BackColor = System.Drawing.SystemColors.Control;
            this.gbTemplateType.Controls.Add(this.rbZIP);
            this.gbTemplateType.Controls.Add(this.rbXML);
            this.gbTemplateType.Name = "gbTemplateType";
            this.helpProvider.SetShowHelp(this.gbTemplateType, ((bool)(resources.GetObject("gbTemplateType.ShowHelp"))));
            this.gbTemplateType.TabStop = false;
            // 
            // rbZIP
            // 
            resources.ApplyResources(this.rbZIP, "rbZIP");
            this.rbZIP.Name = "rbZIP";
            this.helpProvider.SetShowHelp(this.rbZIP, ((bool)(resources.GetObject("rbZIP.ShowHelp"))));
            this.rbZIP.UseVisualStyleBackColor = true;
            // 
            // rbXML
            // 
            resources.ApplyResources(this.rbXML, "rbXML");
            this.rbXML.Checked = true;
            this.rbXML.Name = "rbXML";
            this.helpProvider.SetShowHelp(this.rbXML, ((bool)(resources.GetObject("rbXML.ShowHelp"))));
            this.rbXML.TabStop = true;
            this.rbXML.UseVisualStyleBackColor = true;
            this.rbXML.CheckedChanged += new System.EventHandler(this.rbXML_CheckedChanged);
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider");
            // 
            // SelectDeviceGroupDlg
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlFeature);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SelectDeviceGroupDlg";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SelectDeviceGroupDlg_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlFeature.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.gbTemplateType.ResumeLayout(false);
            this.gbTemplateType.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls. cbxGroups lists the model entries, while clbSettings and
        /// cbxSettingsList are the multi and single feature pickers inside pnlFeature.
        /// </summary>
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.ComboBox cbxGroups;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlFeature;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblDeviceGroup;
        private System.Windows.Forms.TextBox tbxDeviceGroup;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox gbTemplateType;
        private System.Windows.Forms.RadioButton rbZIP;
        private System.Windows.Forms.RadioButton rbXML;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckedListBox clbSettings;
        private System.Windows.Forms.ComboBox cbxSettingsList;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblFeature;

        #endregion
    }
}
