/*
 * Copies one feature's settings from a device, a file or a new setting to the selected accounting
 * devices or to a file. Run takes the current selection, then shows MultiSetDialog, which lists
 * every copier built from COPIERS_PATH and every known device id; on OK the choices go to Copy.
 * Copy sets the source, then the destination, checks the source and each target's model for
 * support, and only then runs the copier's ViewAndEdit and Copy. The dialog's properties turn
 * radio-button state into a value or null, so Copy gets null for whatever was not chosen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;

namespace Fenvevo.Account.Applications.MultiSet.Copiers
{
    using AccountInfo = Fenvevo.Account.Applications.AccountInfo.AccountInfo;

    /// <summary>
    /// Multi-Set on the accounting devices' context menu: copies the chosen feature from a device, a template file or
    /// a new setting to the selected devices or to a template file, after the feature's own dialog.
    /// </summary>
    public class MultiSetCommand : AbstractKMMenuCommand
    {
        /// <summary>
        /// Add-in tree path whose items are built as the copiers offered in the dialog's feature
        /// list.
        /// </summary>
        public const string COPIERS_PATH = "/Fenvevo/DeviceMultiSet/Copiers/ForMste";

        public override void Run()
        {
            // Read before the dialog opens, so the targets are the devices selected when the
            // command started.
            List<string> targets = AccountInfo.Instance.SelectedIds;
            // All ids are offered as sources, not only the selected ones.
            using (MultiSetDialog dialog = new MultiSetDialog(AccountInfo.Instance.AllIds))
                if (dialog.ShowDialog() == DialogResult.OK)
                    Copy(dialog.Copier, dialog.SourceDevice, dialog.SourceFile, targets, dialog.TargetFile, dialog.DeletePreviousSettings);
        }

        /// <summary>
        /// Hands the source and the target devices (of the first one's model), or the target file for their model, to the
        /// copier, then runs its dialog and the copy. False when the source cannot be read or a device does not take the feature.
        /// </summary>
        public static bool Copy(IMultiSetCopier copier, string sourceDevice, string sourceFile, List<string> targets, string targetFile, bool deletePreviousSettings)
        {
            try
            {
                // A device source wins over a file; when both are null or empty (the new-setting
                // choice) no source is set.
                if (!string.IsNullOrEmpty(sourceDevice))
                    copier.SetSourceDevice(sourceDevice);
                else if (!string.IsNullOrEmpty(sourceFile))
                    copier.SetSourceFile(sourceFile);
            }
            catch (SourceCommunicationException)
            {
                // An unreachable source ends the copy with false before any destination is set; no
                // message is shown here.
                return false;
            }
            // Even with a file target, the selected targets still drive the model loop below.
            if (string.IsNullOrEmpty(targetFile))
                copier.SetDestinationDevices(targets);
            else
                copier.SetDestinationFile(targetFile);
            // Only copiers implementing IAddableSettingsCopier take the delete option.
            if (copier is IAddableSettingsCopier)
                ((IAddableSettingsCopier)copier).DeletePreviousSettings = deletePreviousSettings;
            // Starts from the source's check and is ANDed with each target's, so one unsupported
            // target rejects the whole copy; with no targets only the source counts.
            bool supported = copier.IsSupportedBySource;
            // For targets A, B, C the types are set as C, B, then A.
            for (int i = targets.Count - 1; i >= 0; i--) // each target's model; the first one's stays the copier's
            {
                // BASE_MODEL_NAME is preferred; MODEL_NAME is used only when it is null.
                copier.SetDestinationType(AccountInfo.Instance.GetPropertyById(targets[i], "BASE_MODEL_NAME") ?? AccountInfo.Instance.GetPropertyById(targets[i], "MODEL_NAME"));
                supported &= copier.IsSupportedByDestination;
            }
            if (!supported)
            {
                MessageBox.Show(string.Format(LocalizeManager.GetLocalized("msNotSupportedFeature"), LocalizeManager.GetLocalized(copier.Name)));
                return false;
            }
            // Copy runs right after the copier's own dialog returns, and true follows once Copy
            // returns.
            copier.ViewAndEdit();
            copier.Copy();
            return true;
        }
    }

    /// <summary>
    /// Asks for the feature, its source (new, a device or a template file), its target (the selected devices or a template
    /// file) and, for a copier that can, whether the targets' present settings go.
    /// </summary>
    public class MultiSetDialog : Form
    {
        /// <summary>
        /// Each item's Value is the copier that the Copier property returns.
        /// </summary>
        private readonly ComboBox features = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
        /// <summary>
        /// Items pair a short device description with the id that SourceDevice returns.
        /// </summary>
        private readonly ComboBox devices = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
        private readonly TextBox file = new TextBox { Width = 220 }, targetFile = new TextBox { Width = 220 };
        /// <summary>
        /// fromNew and toDevices start checked, so by default there is no source and the targets
        /// are devices.
        /// </summary>
        private readonly RadioButton fromNew = new RadioButton { Checked = true, AutoSize = true }, fromDevice = new RadioButton { AutoSize = true },
            fromFile = new RadioButton { AutoSize = true }, toDevices = new RadioButton { Checked = true, AutoSize = true }, toFile = new RadioButton { AutoSize = true };
        private readonly CheckBox deletePrevious = new CheckBox { AutoSize = true };

        public MultiSetDialog(IEnumerable<string> deviceIds)
        {
            Text = LocalizeManager.GetLocalized("tool_multiset_prop");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 300);
            foreach (IMultiSetCopier copier in AddInTree.BuildItems(MultiSetCommand.COPIERS_PATH, this, false))
                features.Items.Add(new Item(LocalizeManager.GetLocalized(copier.Name), copier));
            foreach (string id in deviceIds)
                devices.Items.Add(new Item(CoperUtilites.GetShortDeviceInformation(id), id));
            // Attached before the first feature is selected on the next line, so the delete
            // option's state fits that feature at once.
            features.SelectedIndexChanged += delegate { deletePrevious.Enabled = Copier is IAddableSettingsCopier; };
            // With no copiers the index stays -1 and no feature is selected.
            features.SelectedIndex = features.Items.Count > 0 ? 0 : -1;
            fromNew.Text = LocalizeManager.GetLocalized("Newly Created");
            fromDevice.Text = LocalizeManager.GetLocalized("Device");
            fromFile.Text = toFile.Text = LocalizeManager.GetLocalized("File");
            toDevices.Text = LocalizeManager.GetLocalized("multiset_selected_devices");
            deletePrevious.Text = LocalizeManager.GetLocalized("multiset_delete_previous_settings");
            Button browse = new Button { Text = "...", Width = 70 };
            // The filter is the localized text of the current copier's SourceFileFilter; a picked
            // file also checks fromFile, so SourceFile returns that path.
            browse.Click += delegate
            {
                using (OpenFileDialog open = new OpenFileDialog { Filter = LocalizeManager.GetLocalized(Copier.SourceFileFilter) })
                    if (open.ShowDialog(this) == DialogResult.OK)
                    {
                        file.Text = open.FileName;
                        fromFile.Checked = true;
                    }
            };
            Button saveAs = new Button { Text = "...", Width = 70 };
            // The save filter is used as the copier gives it, not localized; a chosen file also
            // checks toFile.
            saveAs.Click += delegate
            {
                using (SaveFileDialog save = new SaveFileDialog { Filter = Copier.DestinationFileFilter })
                    if (save.ShowDialog(this) == DialogResult.OK)
                    {
                        targetFile.Text = save.FileName;
                        toFile.Checked = true;
                    }
            };
            TableLayoutPanel fields = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, Padding = new Padding(8) };
            fields.Controls.Add(new Label { Text = LocalizeManager.GetLocalized("Feature"), AutoSize = true }, 0, 0);
            fields.Controls.Add(features, 1, 0);
            fields.Controls.Add(fromNew, 0, 1);
            fields.Controls.Add(fromDevice, 0, 2);
            fields.Controls.Add(devices, 1, 2);
            fields.Controls.Add(fromFile, 0, 3);
            FlowLayoutPanel fileRow = new FlowLayoutPanel { AutoSize = true };
            fileRow.Controls.Add(file);
            fileRow.Controls.Add(browse);
            fields.Controls.Add(fileRow, 1, 3);
            fields.Controls.Add(new Label { Text = LocalizeManager.GetLocalized("multiset_target"), AutoSize = true }, 0, 4);
            // Radio buttons exclude each other per container, so toDevices and toFile pair up
            // apart from the source buttons in the table.
            FlowLayoutPanel target = new FlowLayoutPanel { AutoSize = true }; // its own group of radio buttons
            target.Controls.AddRange(new Control[] { toDevices, toFile, targetFile, saveAs });
            fields.Controls.Add(target, 1, 4);
            fields.Controls.Add(deletePrevious, 1, 5);
            DialogButtons.Add(this, fields, null);
        }

        public IMultiSetCopier Copier { get { return (IMultiSetCopier)((Item)features.SelectedItem).Value; } }
        /// <summary>
        /// Null unless the device option is checked and a device is picked.
        /// </summary>
        public string SourceDevice { get { return fromDevice.Checked && devices.SelectedItem != null ? (string)((Item)devices.SelectedItem).Value : null; } }
        public string SourceFile { get { return fromFile.Checked ? file.Text : null; } }
        public string TargetFile { get { return toFile.Checked ? targetFile.Text : null; } }
        /// <summary>
        /// False when the current copier has no delete option, even if the box was left checked
        /// from another feature.
        /// </summary>
        public bool DeletePreviousSettings { get { return deletePrevious.Enabled && deletePrevious.Checked; } }

        /// <summary>
        /// The combo boxes display ToString, so Text is what the user sees while Value carries the
        /// copier or device id.
        /// </summary>
        private class Item
        {
            public readonly string Text;
            public readonly object Value;
            public Item(string text, object value) { Text = text; Value = value; }
            public override string ToString() { return Text; }
        }
    }
}
