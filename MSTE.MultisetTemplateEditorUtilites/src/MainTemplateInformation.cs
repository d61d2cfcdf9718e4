/*
 * A Windows Forms panel for one template: it shows the file path and device group and edits the
 * template's list of feature settings. The constructor wraps every copier in a FeatureValue. It
 * fills editedFeatures with what the template holds and supportedFeatures with what the device can
 * take. It then picks a single-feature text box view or a multi-feature combo box view. Each edit
 * path appends "*" to the page header only on the first change, sets wasModified, changes
 * editedFeatures, rebuilds the combo through FillFeatureList and asks MainForm.Instance to
 * refresh. Setting FilePath clears wasModified, so the next edit marks the header again.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ICSharpCode.Core;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.MultiSetService;
using log4net;
using WELMEVIO.SetupToolUtilites;

namespace MSTE.MultisetTemplateEditorUtilites
{
	public class MainTemplateInformation : UserControl
	{
		private Panel panel1;
		private TextBox tbxFilePath;
		private Label label1;
		private Panel pnlSettings;
		private Button btnDelete;
		private Button btnAddExisting;
		private Button btnCreateNew;
		private ComboBox cmbSettings;
		private Button btnMEdit;
		private Label lblSettings;
		private Panel panel2;
		private TextBox tbxSettings;
		private Button btnViewAndEdit;
		private Label label2;
		private Panel panel3;
		private TextBox tbxDeviceGroup;
		private Label label3;
		
		/// <summary>
		/// Every feature the selected device supports. UpdateControls compares its count with
		/// editedFeatures to decide whether anything is left to add.
		/// </summary>
		private List<FeatureValue> supportedFeatures;
		private List<FeatureValue> editedFeatures;
		private string selectedDevice;
		private IMultiSetCopier copier;
		private string filePath;
		/// <summary>
		/// Guards the header marker so "*" is appended once per unsaved session rather than once
		/// per edit.
		/// </summary>
		private bool wasModified;
		private MainForm.TemplateListDataSource page;
		private CompositeSettingsService css;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainTemplateInformation));
			this.panel1 = new Panel();
			this.tbxFilePath = new TextBox();
			this.label1 = new Label();
			this.pnlSettings = new Panel();
			this.btnDelete = new Button();
			this.btnAddExisting = new Button();
			this.btnCreateNew = new Button();
			this.cmbSettings = new ComboBox();
			this.btnMEdit = new Button();
			this.lblSettings = new Label();
			this.panel2 = new Panel();
			this.tbxSettings = new TextBox();
			this.btnViewAndEdit = new Button();
			this.label2 = new Label();
			this.panel3 = new Panel();
			this.tbxDeviceGroup = new TextBox();
			this.label3 = new Label();
			this.panel1.SuspendLayout();
			this.pnlSettings.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tbxFilePath);
			this.panel1.Controls.Add(this.label1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// tbxFilePath
			// 
			resources.ApplyResources(this.tbxFilePath, "tbxFilePath");
			this.tbxFilePath.Name = "tbxFilePath";
			this.tbxFilePath.ReadOnly = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// pnlSettings
			// 
			this.pnlSettings.Controls.Add(this.btnDelete);
			this.pnlSettings.Controls.Add(this.btnAddExisting);
			this.pnlSettings.Controls.Add(this.btnCreateNew);
			this.pnlSettings.Controls.Add(this.cmbSettings);
			this.pnlSettings.Controls.Add(this.btnMEdit);
			this.pnlSettings.Controls.Add(this.lblSettings);
			resources.ApplyResources(this.pnlSettings, "pnlSettings");
			this.pnlSettings.Name = "pnlSettings";
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.BackColor = SystemColors.Control;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			// 
			// btnAddExisting
			// 
			resources.ApplyResources(this.btnAddExisting, "btnAddExisting");
			this.btnAddExisting.BackColor = SystemColors.Control;
			this.btnAddExisting.Name = "btnAddExisting";
			this.btnAddExisting.UseVisualStyleBackColor = true;
			this.btnAddExisting.Click += new EventHandler(this.btnAddExisting_Click);
			// 
			// btnCreateNew
			// 
			resources.ApplyResources(this.btnCreateNew, "btnCreateNew");
			this.btnCreateNew.BackColor = SystemColors.Control;
			this.btnCreateNew.Name = "btnCreateNew";
			this.btnCreateNew.UseVisualStyleBackColor = true;
			this.btnCreateNew.Click += new EventHandler(this.btnCreateNew_Click);
			// 
			// cmbSettings
			// 
			resources.ApplyResources(this.cmbSettings, "cmbSettings");
			this.cmbSettings.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSettings.FormattingEnabled = true;
			this.cmbSettings.Name = "cmbSettings";
			// 
			// btnMEdit
			// 
			resources.ApplyResources(this.btnMEdit, "btnMEdit");
			this.btnMEdit.BackColor = SystemColors.Control;
			this.btnMEdit.Name = "btnMEdit";
			this.btnMEdit.UseVisualStyleBackColor = true;
			this.btnMEdit.Click += new EventHandler(this.btnMEdit_Click);
			// 
			// lblSettings
			// 
			resources.ApplyResources(this.lblSettings, "lblSettings");
			this.lblSettings.Name = "lblSettings";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.tbxSettings);
			this.panel2.Controls.Add(this.btnViewAndEdit);
			this.panel2.Controls.Add(this.label2);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// tbxSettings
			// 
			resources.ApplyResources(this.tbxSettings, "tbxSettings");
			this.tbxSettings.Name = "tbxSettings";
			this.tbxSettings.ReadOnly = true;
			// 
			// btnViewAndEdit
			// 
			resources.ApplyResources(this.btnViewAndEdit, "btnViewAndEdit");
			this.btnViewAndEdit.BackColor = SystemColors.Control;
			this.btnViewAndEdit.Name = "btnViewAndEdit";
			this.btnViewAndEdit.UseVisualStyleBackColor = true;
			this.btnViewAndEdit.Click += new EventHandler(this.btnViewAndEdit_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.tbxDeviceGroup);
			this.panel3.Controls.Add(this.label3);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// tbxDeviceGroup
			// 
			resources.ApplyResources(this.tbxDeviceGroup, "tbxDeviceGroup");
			this.tbxDeviceGroup.Name = "tbxDeviceGroup";
			this.tbxDeviceGroup.ReadOnly = true;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// MainTemplateInformation
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.pnlSettings);
			this.Controls.Add(this.panel1);
			this.Name = "MainTemplateInformation";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnlSettings.ResumeLayout(false);
			this.pnlSettings.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);
		}
		
		private IContainer components = null;
		
		private ILog logger = LogManager.GetLogger("fenvevo.log");

        internal bool isMultiplieFile = false;
	
        /// <summary>
        /// A null copiers list means an imported template: the first supported copier becomes its
        /// only feature. In that case supportedFeatureList must hold at least one entry or indexing
        /// throws.
        /// </summary>
        public MainTemplateInformation(IEnumerable<IMultiSetCopier> copierList, string filePath, string deviceGroup, string selectedModelName, List<IMultiSetCopier> supportedFeatureList, MainForm.TemplateListDataSource page, string xmlTempPath, string binPath)
		{

			InitializeComponent();
			
			bool isNewFileCreated = false;
			List<IMultiSetCopier> copiers = copierList == null ? null : new List<IMultiSetCopier>(copierList);
			
			if (copiers == null)
			{
				copiers = new List<IMultiSetCopier>();
				copiers.Add(supportedFeatureList[0]);
				isNewFileCreated = true;
			}
			
			// A path decides the mode by its extension alone, and the comparison is
			// case-sensitive. Without a path, more than one copier means multi-feature mode.
			if (!String.IsNullOrEmpty(filePath))
				isMultiplieFile = Path.GetExtension(filePath).Equals(".zip");
			else
			{
				if (copiers.Count > 1)
					isMultiplieFile = true;
			}
			
			SelectedDevice = selectedModelName;

			supportedFeatures = new List<FeatureValue>();
			editedFeatures = new List<FeatureValue>();
			
			foreach (IMultiSetCopier copier in copiers)
			{
				FeatureValue feature = new FeatureValue(LocalizeManager.GetLocalized(copier.Name), copier, null);
				editedFeatures.Add(feature);
			}
			
			supportedFeatures = new List<FeatureValue>();
			
			foreach (IMultiSetCopier copier in supportedFeatureList)
			{
				FeatureValue feature = new FeatureValue(LocalizeManager.GetLocalized(copier.Name), copier, null);
				supportedFeatures.Add(feature);
			}
			
			// Labels the path box in three ways: "Newly Imported" when copiers was null, "Newly
			// Created" when the path is null, otherwise the path itself.
			if (!isNewFileCreated)
				tbxFilePath.Text = (filePath == null) ? LocalizeManager.GetLocalized("Newly Created") : filePath;
			else
				tbxFilePath.Text = LocalizeManager.GetLocalized("Newly Imported");
		
			// A template with no path starts out modified, so its header never gets an extra "*".
			wasModified = (filePath == null);
			this.filePath = filePath;

			tbxDeviceGroup.Text = deviceGroup;
			this.deviceGroup = deviceGroup;
			this.binPath = binPath;
			copier = editedFeatures[0].Value;
			
			this.page = page;
			
			// Single-feature mode never binds the combo; it shows only the first edited feature's
			// name.
			if (isMultiplieFile)
				FillFeatureList();
			else
				tbxSettings.Text = editedFeatures[0].Display;
		}





        /// <summary>
        /// The setter reads value.Name, so assigning null throws.
        /// </summary>
        internal IMultiSetCopier Copier		//Copier to edit
		{
            get { return copier; }
			set
			{
				copier = value;
                tbxSettings.Text = LocalizeManager.GetLocalized(copier.Name);
			}
		}
		
		/// <summary>
		/// Assigning a path, for example after saving, resets the modified flag along with the
		/// shown text.
		/// </summary>
		internal string FilePath		//current multiset FilePath
		{
			get { return filePath; }
			set { 
				tbxFilePath.Text = value; 
				filePath = value;
				wasModified = false;
			}
		}

		internal bool WasModified
		{
			get { return wasModified; }
			set { wasModified = value; }
		}

		/// <summary>The device settings file the template was opened from or last saved to ("" when none).</summary>
		internal string BinPath
		{
			get { return binPath; }
			set { binPath = value; }
		}

		internal string DeviceGroup
		{
			get { return deviceGroup; }
		}

		private string binPath;
		private string deviceGroup;
		
		internal string SelectedDevice
		{
			get { return selectedDevice; }
			set { selectedDevice = value; }
		}
		
		internal List<FeatureValue> EditedFeatures
		{
			get { return editedFeatures; }
			set { editedFeatures = value; }
		}



		
		void btnViewAndEdit_Click(object sender, EventArgs e)
		{
			logger.Debug(string.Format("MSTE.MultisetTemplateEditorUtilites.btnViewAndEdit_Click: Devices: {0}", tbxDeviceGroup.Text));
			ViewAndEdit();
		}
		
		void btnCreateNew_Click(object sender, EventArgs e)
		{
			// The dialog receives the current features and device. A non-null Copier afterwards
			// means the user picked one to add.
			AddNewFeatureDlg dlg = new AddNewFeatureDlg();
			dlg.InitializeSelectedFeatures(editedFeatures, SelectedDevice);
			if (dlg.Copier != null)
			{
				if (!wasModified)
				{
					page.Header += "*";

					if (page.RefreshHandler != null)
						page.RefreshHandler(this, EventArgs.Empty);
				}
				
				// Processes pending window messages, such as the header refresh, before the list
				// changes.
				Application.DoEvents();
					
				wasModified = true;
				editedFeatures.Add(dlg.Copier);
			}
			dlg.Dispose();
			// Runs even when nothing was added, so the combo is rebound either way.
			FillFeatureList();
			MainForm.Instance.UpdateControls();
		}





		void btnDelete_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(LocalizeManager.GetLocalized("mste_delete_feature"), Text, 
								MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				logger.Debug(string.Format("MSTE.MultisetTemplateEditorUtilites.btnDelete_Click: Devices: {0}", tbxDeviceGroup.Text));
				if (!wasModified)
				{
					page.Header += "*";

					if (page.RefreshHandler != null)
						page.RefreshHandler(this, EventArgs.Empty);
				}
				
				Application.DoEvents();
				
				wasModified = true;
				// With nothing selected, SelectedItem is null and Remove leaves the list
				// unchanged, yet the template is still marked modified.
				editedFeatures.Remove(cmbSettings.SelectedItem as FeatureValue);
				
				FillFeatureList();
			}
			
			MainForm.Instance.UpdateControls();
		}
		
		void btnMEdit_Click(object sender, EventArgs e)
		{
			logger.Debug(string.Format("MSTE.MultisetTemplateEditorUtilites.btnMEdit_Click: Devices: {0}", tbxDeviceGroup.Text));
			ViewAndEdit();
		}
		
		void btnAddExisting_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = LocalizeManager.GetLocalized("MsXmlFileFilter");

			if (ofd.ShowDialog() != DialogResult.OK)
				return;
			
			string multisetPath = ofd.FileName;
			// A null result means the chosen file is not a recognised template.
			IMultiSetCopier copier = CoperUtilites.GetTemplateType(multisetPath);
            if (copier == null)
			{
				MessageBox.Show(LocalizeManager.GetLocalized("xmlFileIsInvalid"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			try 
            {
				// Duplicates are matched by exact runtime type, so a second file of a feature
				// already present is refused.
				foreach (FeatureValue val in editedFeatures)
				{
					if( val.Value.GetType().Equals(copier.GetType()))
					{
                        MessageBox.Show(LocalizeManager.GetLocalized("msFeatureExists"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}
				
				MultiSetUIService uiService = copier as MultiSetUIService;
				// A fresh service of the same type is created through its parameterless
				// constructor. It goes into a one-group map keyed by the selected device, which
				// the composite service uses to read the file.
				Type type = uiService.MultiSetService.GetType();
                IMultiSetService multisetService = System.Activator.CreateInstance(type) as IMultiSetService;
				
				CompositeSettingsService css = new CompositeSettingsService();
				
				Dictionary<string, List<IMultiSetService>> deviceGroupsAndCopiers = new Dictionary<string, List<IMultiSetService>>();
				List<IMultiSetService> copiersAll = new List<IMultiSetService>();
				
				copiersAll.Add(multisetService);
				
				deviceGroupsAndCopiers.Add(SelectedDevice, copiersAll);
				css.SetDeviceGroupsAndCopiers(deviceGroupsAndCopiers);
				
				css.SetDestinationType(SelectedDevice);
				
				UpdateProgressParams parameters = new UpdateProgressParams(new ServiceMessageSaver(), new System.Threading.ManualResetEvent(false), false);
				css.SetSourceFile(multisetPath, parameters);
				// Signalled only after SetSourceFile has returned.
				parameters.FinishEvent.Set();
				
				// Either exception stored as the result means the file held nothing usable for
				// this device.
				if ((parameters.ProgresssSender.Result is SourceCommunicationException) ||
				    (parameters.ProgresssSender.Result is NoSuitableFilesException))
				{
					MessageBox.Show(LocalizeManager.GetLocalized("msNoAppropriateFiles"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				
				// The first service read from the file replaces the copier's service; copier and
				// uiService are the same object.
				uiService.SetMultiSetService((parameters.Result as List<IMultiSetService>)[0]);
				
				// The feature is added only if the destination supports it, and only then is the
				// template marked modified.
				if (copier.IsSupportedByDestination)
				{
					logger.Debug(string.Format("MSTE.MultisetTemplateEditorUtilites.btnAddExisting_Click: Devices: {0}", tbxDeviceGroup.Text));
					if (!wasModified)
					{
						page.Header += "*";

						if (page.RefreshHandler != null)
							page.RefreshHandler(this, EventArgs.Empty);
					}
					
					Application.DoEvents();
					
					wasModified = true;
					editedFeatures.Add(new FeatureValue(LocalizeManager.GetLocalized(copier.Name), copier, null));
				}
				else
					MessageBox.Show(LocalizeManager.GetLocalized("msNotSupportedFeature"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch(Exception ex) 
			{
				logger.Error("MSTE.MultisetTemplateEditorUtilites.btnAddExisting_Click", ex);
				MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			FillFeatureList();
			MainForm.Instance.UpdateControls();
		}





		/// <summary>
		/// Binds a new copy rather than editedFeatures itself, so each call hands the combo a new
		/// DataSource and it shows the current contents.
		/// </summary>
		void FillFeatureList()
		{
            List<FeatureValue> fl = new List<FeatureValue>();

            foreach (FeatureValue value in editedFeatures)
                fl.Add(value);

            cmbSettings.DataSource = fl;
			cmbSettings.DisplayMember = "Display";
			cmbSettings.ValueMember = "Value";

			UpdateControls();
		}

        /// <summary>
        /// Selects the first item whenever the list is not empty. The add buttons stay enabled only
        /// while counts differ, for example 3 supported and 2 edited.
        /// </summary>
        void UpdateControls()
        {
            if (cmbSettings.Items.Count <= 0)
			{
                btnDelete.Enabled = btnMEdit.Enabled = cmbSettings.Enabled = false;
				cmbSettings.Text = String.Empty;
			}
			else
			{
				cmbSettings.SelectedIndex = 0;
				btnDelete.Enabled = btnMEdit.Enabled = cmbSettings.Enabled = true;
			}
			
			if (isMultiplieFile)
			{
				pnlSettings.Visible = true;
				panel2.Visible = false;
				btnCreateNew.Enabled = btnAddExisting.Enabled = !supportedFeatures.Count.Equals(editedFeatures.Count);
			}
			else
			{
				pnlSettings.Visible = false;
				panel2.Visible = !isMultiplieFile;
			}
		}		
		
		/// <summary>
		/// Marks the template modified before opening the editor, whatever the user then does
		/// there. Multi-feature mode edits the combo's selected item; single-feature mode edits the
		/// first feature.
		/// </summary>
		public void ViewAndEdit()
		{
			logger.Debug(string.Format("MSTE.MultisetTemplateEditorUtilites.ViewAndEdit: Devices: {0}", tbxDeviceGroup.Text));
			if (!wasModified)
			{
				page.Header += "*";

				if (page.RefreshHandler != null)
					page.RefreshHandler(this, EventArgs.Empty);
			}
			
			Application.DoEvents();

			wasModified = true;

			if (isMultiplieFile)
			{
				FeatureValue val = cmbSettings.SelectedItem as FeatureValue;
				val.Value.ViewAndEdit();
			}
			else
			{
                editedFeatures[0].Value.ViewAndEdit();
			}
			MainForm.Instance.UpdateControls();

		}
	}
}
