/*
 * Lets the user convert saved device configuration data between two models through a Windows Forms
 * dialog. When the form loads, both model combo boxes are filled from the device group selector
 * and the path boxes are registered with empty-text checkers. Whenever a model is selected, its
 * model code is stored and that side's password box is shown or hidden. The source and target
 * model codes live in shared fields that Execute reads later. Execute checks that all three
 * folders are filled in and distinct, then has ImpExpFacade convert the data. It copies the result
 * into the output folder, removes the facade's working folders, closes the dialog and opens the
 * output folder in Explorer.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using WELMEVIO.SetupToolUtilites.Resources;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using log4net;
using InportExportDataController;

namespace WELMEVIO.SetupToolUtilites.Gui
{
    /// <summary>
    /// The Execute button is the form's AcceptButton, so Enter starts the conversion. The Cancel
    /// button is the CancelButton and carries DialogResult.Cancel, so Escape or Cancel closes the
    /// dialog without any handler running.
    /// </summary>
    public class ElementalConvertForm : Form
    {
        private FolderBrowserDialog fbdSourcePath;
        private FolderBrowserDialog fbdTargetPath;
        private FolderBrowserDialog fbdOutputPath;
        private Panel panel3;
        private GroupBox grpBoxOutput;
        private Button btnBrowseOutputPath;
        private Label lblOutputPath;
        private TextBox txtOutputPath;
        private Button btnExecute;
        private Button btnCancel;
        private GroupBox grpBoxTarget;
        private Button btnBrowseTargetPath;
        private Label lblTargetPassword;
        private TextBox txtTargetPassword;
        private Label lblTargetPath;
        private TextBox txtTargetPath;
        private Button btnBrowseSourcePath;
        private Label lblSourcePassword;
        private TextBox txtSourcePassword;
        private Label lblSourcePath;
        private TextBox txtSourcePath;
        private Label lblTargetModel;
        private ComboBox cmbTargetModel;
        private Label lblSourceModel;
        private ComboBox cmbSourceModel;
        private GroupBox grpBoxSource;
        /// <summary>
        /// Each path box has its own checker so that a single box can be re-checked when its text
        /// changes; the boxes are registered with the checkers in the Load handler.
        /// </summary>
        EmptyStringEditBoxChecker checkerEmptytxtSourcePath = new EmptyStringEditBoxChecker(true);
        EmptyStringEditBoxChecker checkerEmptytxtTargetPath = new EmptyStringEditBoxChecker(true);
        EmptyStringEditBoxChecker checkerEmptytxtOutputPath = new EmptyStringEditBoxChecker(true);
        /// <summary>
        /// Supplies the model lists for both combo boxes and turns a selected model value into the
        /// model code used for conversion and for the password lookup.
        /// </summary>
        private DeviceGroupSelector deviceGroupSelector = new DeviceGroupSelector(true);
        /// <summary>
        /// Both lists are replaced in Load; the selection handlers index into them by SelectedIndex
        /// to recover an item's Value.
        /// </summary>
        private ModelGroupSourceItem cmbSourceModels = new ModelGroupSourceItem();
        private ModelGroupSourceItem cmbTargetModels = new ModelGroupSourceItem();
        /// <summary>
        /// Empty until Load or a selection change sets it; Execute passes both codes unchanged to
        /// the converter.
        /// </summary>
        private string sourceModelCode = String.Empty;
        private string targetModelCode = String.Empty;
        private System.ComponentModel.IContainer components = null;
        private static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementalConvertForm"/> class.
        /// </summary>
        public ElementalConvertForm()
        {
            // Only builds the controls and wires their events; the model lists and checkers are
            // set up in the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Form load event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event argument.</param>
        private void ElementalConvertForm_Load(object sender, EventArgs e)
        {
            // Each combo box is bound to its own result. Two combo boxes bound to one list object
            // share a single position in the form's BindingContext.
            cmbSourceModels = deviceGroupSelector.FillModelGroups();
            cmbTargetModels = deviceGroupSelector.FillModelGroups();

            // Source Model
            this.cmbSourceModel.DataSource = cmbSourceModels.DataSource;
            // Setting DataSource already raises SelectedIndexChanged before ValueMember is set. At
            // that point SelectedValue is the whole list item rather than its value property. The
            // selection handlers test for that item's type name and read .Value from the list
            // instead.
            this.cmbSourceModel.DisplayMember = cmbSourceModels.DisplayProperty;
            this.cmbSourceModel.ValueMember = cmbSourceModels.ValueProperty;

            // Target Model
            this.cmbTargetModel.DataSource = cmbTargetModels.DataSource;
            this.cmbTargetModel.DisplayMember = cmbTargetModels.DisplayProperty;
            this.cmbTargetModel.ValueMember = cmbTargetModels.ValueProperty;

            // Register text box controls to the empty string checkers
            checkerEmptytxtSourcePath.RegisterControl(txtSourcePath,false);
            checkerEmptytxtTargetPath.RegisterControl(txtTargetPath,false);
            checkerEmptytxtOutputPath.RegisterControl(txtOutputPath,false);

            // Once ValueMember is set, SelectedValue is the plain value. Reading both codes here
            // overwrites whatever the handlers computed during binding, so the codes match the
            // selections shown when the dialog opens.
            sourceModelCode = deviceGroupSelector.GetModelCode(cmbSourceModel.SelectedValue.ToString());
            targetModelCode = deviceGroupSelector.GetModelCode(cmbTargetModel.SelectedValue.ToString());
        }

        /// <summary>
        /// Browse source path control.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event argument.</param>
        private void btnBrowseSourcePath_Click(object sender, EventArgs e)
        {
            // Displays the folder browser dialog
            fbdSourcePath.ShowDialog();

            // Assign the selected path to the text box control
            txtSourcePath.Text = fbdSourcePath.SelectedPath;
        }

        /// <summary>
        /// Browse target path control.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event argument.</param>
        private void btnBrowseTargetPath_Click(object sender, EventArgs e)
        {
            // Displays the folder browser dialog
            fbdTargetPath.ShowDialog();

            // Assign the selected path to the text box control
            this.txtTargetPath.Text = fbdTargetPath.SelectedPath;
        }

        /// <summary>
        /// Browse output path control.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event argument.</param>
        private void btnBrowseOutputPath_Click(object sender, EventArgs e)
        {
            // Displays the folder browser dialog
            fbdOutputPath.ShowDialog();

            // Assign the selected path to the text box control
            this.txtOutputPath.Text = fbdOutputPath.SelectedPath;
        }

        /// <summary>
        /// Converts the source data to the target model and copies the result to the output path.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event argument.</param>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // Validate that the paths are not empty
            if (!ValidateFormData())
            {
                MessageBox.Show(StringResource.elemental_message_error, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Paths are compared as exact text, so the same folder written with different letter
            // case or a trailing separator counts as different.
            if(this.txtSourcePath.Text.Equals(this.txtTargetPath.Text))
            {
                MessageBox.Show(StringResource.elemental_source_target_path_error, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The output folder must differ from both input folders, because the converted files
            // are copied into it.
            if (this.txtOutputPath.Text.Equals(this.txtSourcePath.Text) || this.txtOutputPath.Text.Equals(this.txtTargetPath.Text))
            {
                MessageBox.Show(StringResource.elemental_source_target_output_path_error, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            string sourcePath = txtSourcePath.Text;
            string targetPath = txtTargetPath.Text;
            string convertedFilesPath;
            // A password box that is hidden for its model was cleared when that model was chosen,
            // so an empty password is passed in that case.
            string sourcePwd = txtSourcePassword.Text;
            string targetPwd = txtTargetPassword.Text;

            // Convert the source data to the target model
            ImpExpFacade impExp = new ImpExpFacade();
            // If conversion or copying throws, only the exception message is shown. The cleanup
            // calls below are skipped and the dialog stays open, so the user can change the inputs
            // and try again.
            try
            {
                // convert returns the folder that holds the converted files; that folder's
                // contents are then copied into the user's output folder.
                convertedFilesPath = impExp.convert(sourcePath, targetPath, sourcePwd, targetPwd, sourceModelCode, targetModelCode);
                Utilites.CopyDirectory(convertedFilesPath, this.txtOutputPath.Text, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Runs only after the copy has succeeded, so the converted files are already in the
            // output folder before the facade removes its working folders.
            impExp.delete_intermediate_dir();
            impExp.delete_output_dir();
            MessageBox.Show(this, string.Format(LocalizeManager.GetLocalized("completed")), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The output folder is opened only after the dialog has closed.
            Close();
            this.OpenFolder(this.txtOutputPath.Text);
        }

        /// <summary>
        /// Starts explorer.exe with folderPath as its argument when the folder exists. Otherwise it
        /// shows a fixed English message that does not come from the string resources.
        /// </summary>
        private void OpenFolder(string folderPath)
        {
            if (Directory.Exists(folderPath))
            {
                var info = new ProcessStartInfo()
                {
                    Arguments = folderPath,
                    FileName = "explorer.exe"
                };

                Process.Start(info);
            }
            else
            {
                MessageBox.Show(string.Format("{0} Directory does not exist!", folderPath));
            }
        }

        /// <summary>
        /// Validate form data.
        /// </summary>
        /// <returns>is validation done correctly.</returns>
        internal bool ValidateFormData()
        {
            // Uses &= rather than && so every checker runs and raises its alarm. For example, if
            // the source and output boxes are both empty, both are flagged in one pass and the
            // result is still false.
            bool result = true;

            if (checkerEmptytxtSourcePath != null)
                result &= checkerEmptytxtSourcePath.CheckAllAndAlarm(false);
            if (checkerEmptytxtTargetPath != null)
                result &= checkerEmptytxtTargetPath.CheckAllAndAlarm(false);
            if (checkerEmptytxtOutputPath != null)
                result &= checkerEmptytxtOutputPath.CheckAllAndAlarm(false);

            return result;
        }

        /// <summary>
        /// Event handler while source path text chaged.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event argument.</param>
        private void txtSourcePath_TextChanged(object sender, EventArgs e)
        {
            // Re-checking on each text change lets a box's alarm update as soon as a browse dialog
            // fills it.
            if (checkerEmptytxtSourcePath != null)
                checkerEmptytxtSourcePath.CheckAllAndAlarm(false);
        }

        /// <summary>
        /// Event handler while target path text chaged.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event argument.</param>
        private void txtTargetPath_TextChanged(object sender, EventArgs e)
        {
            if (checkerEmptytxtTargetPath != null)
                checkerEmptytxtTargetPath.CheckAllAndAlarm(false);
        }

        /// <summary>
        /// Event handler while output path text changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event argument.</param>
        private void txtOutputPath_TextChanged(object sender, EventArgs e)
        {
            if (checkerEmptytxtOutputPath != null)
                checkerEmptytxtOutputPath.CheckAllAndAlarm(false);
        }

        /// <summary>
        /// Also fires while Load binds the data source. At that point SelectedValue may still be
        /// the list item itself, which the type-name test below catches.
        /// </summary>
        private void cmbSourceModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            string modelName = cmbSourceModel.SelectedValue.ToString();
            // When SelectedValue is the item object, its ToString gives the type name. In that
            // case the model value is read from the item at the same index in the bound list.
            modelName = (modelName.Equals("WELMEVIO.SetupToolUtilites.DeviceGroupsValue"))
                ? cmbSourceModels.DataSource[cmbSourceModel.SelectedIndex].Value
                : modelName;
            sourceModelCode = deviceGroupSelector.GetModelCode(modelName);
            // A model needs a password exactly when its code is in the ModelsWithPassword list
            // kept by the FileInfomation instance.
            bool isWithPassword = FileInfomation.getInstance().ModelsWithPassword.Contains(sourceModelCode);
            lblSourcePassword.Visible = isWithPassword;
            txtSourcePassword.Visible = isWithPassword;
            // Clearing a hidden password stops text typed for an earlier model from being sent for
            // a model that takes none.
            if (!isWithPassword)
            {
                txtSourcePassword.Text = String.Empty;
            }
        }

        /// <summary>
        /// Same steps as the source handler, applied to the target combo box, the target model code
        /// and the target password controls.
        /// </summary>
        private void cmbTargetModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            string modelName = cmbTargetModel.SelectedValue.ToString();
            modelName = (modelName.Equals("WELMEVIO.SetupToolUtilites.DeviceGroupsValue"))
                ? cmbTargetModels.DataSource[cmbTargetModel.SelectedIndex].Value
                : modelName;
            targetModelCode = deviceGroupSelector.GetModelCode(modelName);
            bool isWithPassword = FileInfomation.getInstance().ModelsWithPassword.Contains(targetModelCode);
            lblTargetPassword.Visible = isWithPassword;
            txtTargetPassword.Visible = isWithPassword;
            if (!isWithPassword)
            {
                txtTargetPassword.Text = String.Empty;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is only disposed on an explicit
            // Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initial component for front end UI.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElementalConvertForm));
            this.fbdSourcePath = new System.Windows.Forms.FolderBrowserDialog();
            this.fbdTargetPath = new System.Windows.Forms.FolderBrowserDialog();
            this.fbdOutputPath = new System.Windows.Forms.FolderBrowserDialog();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grpBoxSource = new System.Windows.Forms.GroupBox();
            this.lblSourceModel = new System.Windows.Forms.Label();
            this.txtSourcePath = new System.Windows.Forms.TextBox();
            this.lblSourcePath = new System.Windows.Forms.Label();
            this.cmbSourceModel = new System.Windows.Forms.ComboBox();
            this.txtSourcePassword = new System.Windows.Forms.TextBox();
            this.lblSourcePassword = new System.Windows.Forms.Label();
            this.btnBrowseSourcePath = new System.Windows.Forms.Button();
            this.grpBoxTarget = new System.Windows.Forms.GroupBox();
            this.lblTargetModel = new System.Windows.Forms.Label();
            this.cmbTargetModel = new System.Windows.Forms.ComboBox();
            this.btnBrowseTargetPath = new System.Windows.Forms.Button();
            this.lblTargetPassword = new System.Windows.Forms.Label();
            this.txtTargetPassword = new System.Windows.Forms.TextBox();
            this.lblTargetPath = new System.Windows.Forms.Label();
            this.txtTargetPath = new System.Windows.Forms.TextBox();
            this.grpBoxOutput = new System.Windows.Forms.GroupBox();
            this.btnBrowseOutputPath = new System.Windows.Forms.Button();
            this.lblOutputPath = new System.Windows.Forms.Label();
            this.txtOutputPath = new System.Windows.Forms.TextBox();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel3.SuspendLayout();
            this.grpBoxSource.SuspendLayout();
            this.grpBoxTarget.SuspendLayout();
            this.grpBoxOutput.SuspendLayout();
            this.SuspendLayout();
            //
            // panel3
            //
            this.panel3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel3.Controls.Add(this.grpBoxSource);
            this.panel3.Controls.Add(this.grpBoxTarget);
            this.panel3.Controls.Add(this.grpBoxOutput);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            //
            // grpBoxSource
            //
            this.grpBoxSource.Controls.Add(this.lblSourceModel);
            this.grpBoxSource.Controls.Add(this.txtSourcePath);
            this.grpBoxSource.Controls.Add(this.lblSourcePath);
            this.grpBoxSource.Controls.Add(this.cmbSourceModel);
            this.grpBoxSource.Controls.Add(this.txtSourcePassword);
            this.grpBoxSource.Controls.Add(this.lblSourcePassword);
            this.grpBoxSource.Controls.Add(this.btnBrowseSourcePath);
            resources.ApplyResources(this.grpBoxSource, "grpBoxSource");
            this.grpBoxSource.Name = "grpBoxSource";
            this.grpBoxSource.TabStop = false;
            //
            // lblSourceModel
            //
            resources.ApplyResources(this.lblSourceModel, "lblSourceModel");
            this.lblSourceModel.Name = "lblSourceModel";
            //
            // txtSourcePath
            //
            this.txtSourcePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtSourcePath, "txtSourcePath");
            this.txtSourcePath.Name = "txtSourcePath";
            this.txtSourcePath.ReadOnly = true;
            this.txtSourcePath.TabStop = false;
            this.txtSourcePath.TextChanged += new System.EventHandler(this.txtSourcePath_TextChanged);
            //
            // lblSourcePath
            //
            resources.ApplyResources(this.lblSourcePath, "lblSourcePath");
            this.lblSourcePath.Name = "lblSourcePath";
            //
            // cmbSourceModel
            //
            this.cmbSourceModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSourceModel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSourceModel, "cmbSourceModel");
            this.cmbSourceModel.Name = "cmbSourceModel";
            this.cmbSourceModel.SelectedIndexChanged += new System.EventHandler(this.cmbSourceModel_SelectedIndexChanged);
            //
            // txtSourcePassword
            //
            this.txtSourcePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtSourcePassword, "txtSourcePassword");
            this.txtSourcePassword.Name = "txtSourcePassword";
            //
            // lblSourcePassword
            //
            resources.ApplyResources(this.lblSourcePassword, "lblSourcePassword");
            this.lblSourcePassword.Name = "lblSourcePassword";
            //
            // btnBrowseSourcePath
            //
            resources.ApplyResources(this.btnBrowseSourcePath, "btnBrowseSourcePath");
            this.btnBrowseSourcePath.Name = "btnBrowseSourcePath";
            this.btnBrowseSourcePath.UseVisualStyleBackColor = true;
            this.btnBrowseSourcePath.Click += new System.EventHandler(this.btnBrowseSourcePath_Click);
            //
            // grpBoxTarget
            //
            this.grpBoxTarget.Controls.Add(this.lblTargetModel);
            this.grpBoxTarget.Controls.Add(this.cmbTargetModel);
            this.grpBoxTarget.Controls.Add(this.btnBrowseTargetPath);
            this.grpBoxTarget.Controls.Add(this.lblTargetPassword);
            this.grpBoxTarget.Controls.Add(this.txtTargetPassword);
            this.grpBoxTarget.Controls.Add(this.lblTargetPath);
            this.grpBoxTarget.Controls.Add(this.txtTargetPath);
            resources.ApplyResources(this.grpBoxTarget, "grpBoxTarget");
            this.grpBoxTarget.Name = "grpBoxTarget";
            this.grpBoxTarget.TabStop = false;
            //
            // lblTargetModel
            //
            resources.ApplyResources(this.lblTargetModel, "lblTargetModel");
            this.lblTargetModel.Name = "lblTargetModel";
            //
            // cmbTargetModel
            //
            this.cmbTargetModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTargetModel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTargetModel, "cmbTargetModel");
            this.cmbTargetModel.Name = "cmbTargetModel";
            this.cmbTargetModel.SelectedIndexChanged += new System.EventHandler(this.cmbTargetModel_SelectedIndexChanged);
            //
            // btnBrowseTargetPath
            //
            resources.ApplyResources(this.btnBrowseTargetPath, "btnBrowseTargetPath");
            this.btnBrowseTargetPath.Name = "btnBrowseTargetPath";
            this.btnBrowseTargetPath.UseVisualStyleBackColor = true;
            this.btnBrowseTargetPath.Click += new System.EventHandler(this.btnBrowseTargetPath_Click);
            //
            // lblTargetPassword
            //
            resources.ApplyResources(this.lblTargetPassword, "lblTargetPassword");
            this.lblTargetPassword.Name = "lblTargetPassword";
            //
            // txtTargetPassword
            //
            this.txtTargetPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtTargetPassword, "txtTargetPassword");
            this.txtTargetPassword.Name = "txtTargetPassword";
            //
            // lblTargetPath
            //
            resources.ApplyResources(this.lblTargetPath, "lblTargetPath");
            this.lblTargetPath.Name = "lblTargetPath";
            //
            // txtTargetPath
            //
            this.txtTargetPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtTargetPath, "txtTargetPath");
            this.txtTargetPath.Name = "txtTargetPath";
            this.txtTargetPath.ReadOnly = true;
            this.txtTargetPath.TabStop = false;
            this.txtTargetPath.TextChanged += new System.EventHandler(this.txtTargetPath_TextChanged);
            //
            // grpBoxOutput
            //
            this.grpBoxOutput.Controls.Add(this.btnBrowseOutputPath);
            this.grpBoxOutput.Controls.Add(this.lblOutputPath);
            this.grpBoxOutput.Controls.Add(this.txtOutputPath);
            resources.ApplyResources(this.grpBoxOutput, "grpBoxOutput");
            this.grpBoxOutput.Name = "grpBoxOutput";
            this.grpBoxOutput.TabStop = false;
            //
            // btnBrowseOutputPath
            //
            resources.ApplyResources(this.btnBrowseOutputPath, "btnBrowseOutputPath");
            this.btnBrowseOutputPath.Name = "btnBrowseOutputPath";
            this.btnBrowseOutputPath.UseVisualStyleBackColor = true;
            this.btnBrowseOutputPath.Click += new System.EventHandler(this.btnBrowseOutputPath_Click);
            //
            // lblOutputPath
            //
            resources.ApplyResources(this.lblOutputPath, "lblOutputPath");
            this.lblOutputPath.Name = "lblOutputPath";
            //
            // txtOutputPath
            //
            this.txtOutputPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtOutputPath, "txtOutputPath");
            this.txtOutputPath.Name = "txtOutputPath";
            this.txtOutputPath.ReadOnly = true;
            this.txtOutputPath.TabStop = false;
            this.txtOutputPath.TextChanged += new System.EventHandler(this.txtOutputPath_TextChanged);
            //
            // btnExecute
            //
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // ElementalConvertForm
            //
            this.AcceptButton = this.btnExecute;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElementalConvertForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ElementalConvertForm_Load);
            this.panel3.ResumeLayout(false);
            this.grpBoxSource.ResumeLayout(false);
            this.grpBoxSource.PerformLayout();
            this.grpBoxTarget.ResumeLayout(false);
            this.grpBoxTarget.PerformLayout();
            this.grpBoxOutput.ResumeLayout(false);
            this.grpBoxOutput.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
