/*
 * Builds a modal property dialog whose sections come from the add-in tree. The constructor creates
 * the sections, initialises each with the controller and the first device id, and hands them to
 * the properties panel. OnLoad then loads data for the sections that are visible and expanded.
 * Reported changes recompute IsAnyProprtyChanged, which also drives the Apply button. Save
 * validates every section before writing any changed property, and Update clears the controller
 * cache and reloads only the sections already loaded.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties.MessageService;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// A property dialog whose sections are the Class codons under the add-in path given to it, each
    /// in its collapsible panel. The controller loads a section's properties when it is shown expanded
    /// or expands; OK and Apply check the values and save the changed properties, Update reloads.
    /// </summary>
    public class SectionsDialog : Form
    {
        /// <summary>
        /// Protected so subclasses can reach the sections; it is filled by AddPropertiesSections at
        /// the end of the constructor.
        /// </summary>
        protected PropertiesPanel pnlProperties = new PropertiesPanel();
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
        private readonly Button btnOK = new Button(), btnCancel = new Button(), btnApply = new Button(), btnUpdate = new Button();
        private readonly IPropertyController flowController;
        /// <summary>
        /// Always written through IsAnyProprtyChanged, so it matches btnApply.Enabled.
        /// </summary>
        private bool isAnyPropertyChanged;

        public SectionsDialog(string addInSectionsPath, string[] ids, IPropertyController controller, bool multiSet)
        {
            flowController = controller;
            Size = new Size(700, 600);
            StartPosition = FormStartPosition.CenterParent;
            pnlProperties.Dock = DockStyle.Fill;
            pnlProperties.BackColor = Color.White;
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 36;
            // Right-to-left flow puts the first button added at the right edge, so from right to
            // left the row is Cancel, Apply, OK, Update.
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            AddButton(btnCancel, "Cancel", delegate { DialogResult = DialogResult.Cancel; Close(); });
            // The flag is cleared only when Save succeeds; after a failed check or save, Apply
            // stays enabled.
            AddButton(btnApply, "Apply", delegate { if (Save()) IsAnyProprtyChanged = false; });
            // The dialog closes only on a successful Save; otherwise it stays open with the errors
            // shown.
            AddButton(btnOK, "OK", delegate { if (Save()) { DialogResult = DialogResult.OK; Close(); } });
            AddButton(btnUpdate, "Update", btnUpdate_Click);
            btnApply.Enabled = false;
            // Enter runs the OK handler, and therefore Save; Escape runs Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // Docking handles the last-added control first, so the buttons take the bottom 36 px
            // and the properties fill the rest.
            Controls.Add(pnlProperties);
            Controls.Add(pnlButtons);

            // The false argument makes a missing path yield an empty list rather than an error.
            // Each item is cast to PropSectionControl in the loop, so an item of another type
            // throws.
            ArrayList sections = AddInTree.BuildItems(addInSectionsPath, this, false);
            // Only the first id reaches the sections; null or empty ids give a null device id.
            string deviceId = ids != null && ids.Length > 0 ? ids[0] : null;
            foreach (PropSectionControl section in sections)
                section.Initialize(controller, deviceId, multiSet);
            pnlProperties.AddPropertiesSections(this, sections);
        }

        public IPropertyController FlowController
        {
            get { return flowController; }
        }

        public bool IsAnyProprtyChanged
        {
            get { return isAnyPropertyChanged; }
            // Also enables or disables Apply, so the flag and the button cannot disagree.
            set { isAnyPropertyChanged = btnApply.Enabled = value; }
        }

        public ISection getSection(string sectionId)
        {
            // Linear search; returns null when no section matches, or when the match is not an
            // ISection.
            foreach (IPropertiesSection section in pnlProperties.Sections)
                if (section.SectionId == sectionId)
                    return section as ISection;
            return null;
        }

        public virtual void NotifyAboutPropertyChanged(PropertyEntity entity)
        {
            // Recomputed from the whole panel rather than set to true, so Apply goes back to
            // disabled when the panel reports nothing changed.
            IsAnyProprtyChanged = pnlProperties.IsChanged();
        }

        protected virtual string GetWindowText()
        {
            return Text;
        }

        protected void UpdateWindowText()
        {
            // Called from OnLoad, so an overridden GetWindowText runs after the subclass
            // constructor has finished.
            Text = GetWindowText();
        }

        protected void HideRefreshButton()
        {
            btnUpdate.Visible = false;
        }

        protected void HideApplyButton()
        {
            btnApply.Visible = false;
        }

        /// <summary>
        /// Reloads the sections loaded so far.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // Runs before the reloads so they do not see what the controller cached earlier.
            flowController.ClearCache();
            foreach (PropSectionControl section in pnlProperties.Sections)
                if (section.IsLoaded)
                    section.LoadData();
            // Reset after the reload so Apply is disabled even if edits were pending.
            IsAnyProprtyChanged = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateWindowText();
            foreach (PropSectionControl section in pnlProperties.Sections)
            {
                // A section whose panel is not an AutoSizeCollapsible counts as expanded.
                AutoSizeCollapsible panel = section.SectionPanel as AutoSizeCollapsible;
                if (section.Visible && (panel == null || !panel.Collapsed))
                    section.LoadData();
            }
        }

        private void AddButton(Button button, string key, EventHandler click)
        {
            button.Text = LocalizeManager.GetLocalized(key);
            button.Click += click;
            pnlButtons.Controls.Add(button);
        }

        /// <summary>
        /// Checks every section's values, then saves each changed property through the controller.
        /// </summary>
        private bool Save()
        {
            bool valid = true;
            foreach (PropSectionControl section in pnlProperties.Sections)
                valid &= section.ValidateValues();
            if (!valid)
                return false;
            try
            {
                foreach (PropSectionControl section in pnlProperties.Sections)
                    foreach (PropertyEntity property in section.Properties)
                    {
                        if (!property.IsChanged)
                            continue;
                        // The value is copied from the section's control into the entity just
                        // before it is saved.
                        property.Value = section.ValueOf(property);
                        flowController.SaveSingleProperty(property);
                        // Cleared only after a save that did not throw. If one throws, the
                        // properties before it are already saved and cleared, while it and the
                        // rest stay marked as changed.
                        property.IsChanged = false;
                    }
            }
            catch (Exception ex)
            {
                // Any exception is shown and Save returns false, so neither OK nor Apply goes on.
                ErrorMessage.Show(this, ex);
                return false;
            }
            return true;
        }
    }
}
