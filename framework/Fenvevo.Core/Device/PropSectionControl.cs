/*
 * Binds a property dialog's section to the properties a controller supplies. Initialize has the
 * controller check the entity built by InitSectionEntity, then hides the section and any panel
 * whose property is not available. LoadData fetches each available property, and
 * RenderPropertyValue writes it into its panel's controls and subscribes once to their change
 * events. Those events copy the controls' value back into the property, mark it changed and notify
 * an owning SectionsDialog, except while the rendering flag is set. Properties are matched to
 * panels by comparing a control's Tag, as text, with the property id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public interface ISection
    {
        string SectionId { get; set; }
    }

    /// <summary>
    /// A section of a property dialog. InitSectionEntity names its properties; each is shown by the
    /// controls of the panel whose Tag is its id: a TextBox, a NumericUpDown, a ComboBox (a list
    /// property's Values) or RadioButtons whose Tags are the values they stand for. The properties are
    /// loaded when the section is shown expanded or expands; an edit marks its property changed.
    /// </summary>
    public abstract class PropSectionControl : UserControl, IPropertiesSection, ISection
    {
        /// <summary>
        /// Added by the subclass through AddValueChecker; ValidateValues runs each one.
        /// </summary>
        private readonly List<TextBoxValueChecker> valueCheckers = new List<TextBoxValueChecker>();
        /// <summary>
        /// Controls already subscribed to, so rendering again does not add a second handler.
        /// </summary>
        private readonly List<Control> hookedControls = new List<Control>();
        private IPropertyController flowController;
        private SectionEntity sectionEntity = new SectionEntity();
        /// <summary>
        /// Set around RenderPropertyValue, so that the change events fired by showing a value are
        /// not taken for user edits.
        /// </summary>
        private bool rendering;

        public abstract string SectionId { get; set; }
        public abstract Panel SectionPanel { get; }
        protected abstract Panel FlowPanel { get; }
        protected abstract SectionEntity InitSectionEntity();

        public Form Owner { get; set; }
        public string DeviceId { get; set; }
        public bool MultiSetStyle { get; set; }

        internal bool IsLoaded { get; private set; }

        internal IEnumerable<PropertyEntity> Properties
        {
            get { return sectionEntity.Properties; }
        }

        /// <summary>
        /// Builds the properties and lets the controller tell which are available.
        /// </summary>
        internal void Initialize(IPropertyController controller, string deviceId, bool multiSet)
        {
            flowController = controller;
            DeviceId = deviceId;
            MultiSetStyle = multiSet;
            // The controller's checked entity replaces the built one, so Properties and every
            // availability flag come from the controller.
            sectionEntity = controller.CheckSection(InitSectionEntity());
            foreach (PropertyEntity property in Properties)
            {
                Control panel = FindPanel(FlowPanel, property.PropertyID);
                if (panel != null)
                    panel.Visible = property.Available;
            }
            Visible = sectionEntity.IsSectionAvailable;
        }

        /// <summary>
        /// Loads every available property from the controller and shows it.
        /// </summary>
        internal void LoadData()
        {
            // Set before loading, so that an expanding during or after a load starts no second
            // one.
            IsLoaded = true;
            foreach (PropertyEntity property in Properties)
            {
                if (!property.Available)
                    continue;
                flowController.LoadSingleProperty(property);
                rendering = true;
                try
                {
                    // The finally block clears the flag even when rendering throws, so later edits
                    // are still recorded.
                    RenderPropertyValue(property);
                }
                finally
                {
                    rendering = false;
                }
            }
            FinishLoading();
        }

        internal object ValueOf(PropertyEntity property)
        {
            return GetPropertyValue(property);
        }

        internal bool ValidateValues()
        {
            bool valid = true;
            // The &= lets every checker run, even after one fails; the result is false if any of
            // them failed.
            foreach (TextBoxValueChecker checker in valueCheckers)
                valid &= checker.CheckAllAndAlarm(false);
            return valid;
        }

        public bool IsChanged()
        {
            foreach (PropertyEntity property in Properties)
                if (property.IsChanged)
                    return true;
            return false;
        }

        public virtual void FinishLoading()
        {
        }

        protected IPropertyController GetFlowController()
        {
            return flowController;
        }

        protected void cpnlSection_OnPanelExpanding(object sender, EventArgs e)
        {
            // flowController is null until Initialize, so an expanding before it loads nothing.
            if (!IsLoaded && flowController != null)
                LoadData();
        }

        protected void AddValueChecker(TextBoxValueChecker checker)
        {
            valueCheckers.Add(checker);
        }

        protected PropertyEntity GetPropertyById(int id)
        {
            foreach (PropertyEntity property in Properties)
                if (property.PropertyID == id)
                    return property;
            return null;
        }

        protected void SetPropertyEnabled(int id, bool enabled)
        {
            Control panel = FindPanel(FlowPanel, id);
            if (panel != null)
                panel.Enabled = enabled;
        }

        protected bool IsPropertyEnabled(PropertyEntity property)
        {
            // Only an available ReadWrite property is editable; other access levels show the value
            // read-only.
            return property.Available && property.Access == PropertyEntity.PropertyAccess.ReadWrite;
        }

        protected void NormalizeSize()
        {
            // Fits this control's height to the bottom edge of SectionPanel.
            Height = SectionPanel.Bottom;
        }

        /// <summary>
        /// Shows the value in the controls of the property's panel and follows their edits.
        /// </summary>
        protected virtual void RenderPropertyValue(PropertyEntity property)
        {
            Control panel = FindPanel(FlowPanel, property.PropertyID);
            // Cleared first; ShowValue may set it again when a number has to be changed to fit its
            // box.
            property.IsChanged = false;
            if (panel != null)
            {
                bool writable = IsPropertyEnabled(property);
                foreach (Control control in panel.Controls)
                {
                    ShowValue(control, property, writable);
                    // Each control is hooked once, on its first render, and later renders only
                    // show the new value.
                    if (hookedControls.Contains(control))
                        continue;
                    hookedControls.Add(control);
                    EventHandler changed = delegate { OnControlChanged(property); };
                    if (control is RadioButton)
                        ((RadioButton)control).CheckedChanged += changed;
                    else if (control is NumericUpDown)
                        ((NumericUpDown)control).ValueChanged += changed;
                    else if (control is ComboBox)
                        ((ComboBox)control).SelectedIndexChanged += changed;
                    else if (control is TextBox)
                        control.TextChanged += changed;
                }
            }
            property.IsPropertyRendered = true;
        }

        /// <summary>
        /// The value the controls of the property's panel hold.
        /// </summary>
        protected virtual object GetPropertyValue(PropertyEntity property)
        {
            Control panel = FindPanel(FlowPanel, property.PropertyID);
            if (panel != null)
                foreach (Control control in panel.Controls)
                {
                    if (control is RadioButton)
                    {
                        // Among radio buttons only the checked one returns its Tag; with none
                        // checked the loop goes on, and in the end the stored value is returned.
                        if (((RadioButton)control).Checked)
                            return control.Tag;
                    }
                    else if (control is NumericUpDown)
                        return (int)((NumericUpDown)control).Value;
                    else if (control is ComboBox)
                    {
                        object item = ((ComboBox)control).SelectedItem;
                        // A localized item yields its Original text, the value the property holds,
                        // rather than the text shown.
                        return item is LocalizedString ? ((LocalizedString)item).Original : item;
                    }
                    else if (control is TextBox)
                        return control.Text;
                }
            // Without a panel, or without a control of a handled type, the stored value comes back
            // unchanged.
            return property.Value;
        }

        private void OnControlChanged(PropertyEntity property)
        {
            // Events fired while a value is being shown are ignored.
            if (rendering)
                return;
            property.Value = GetPropertyValue(property);
            property.IsChanged = true;
            SectionsDialog dialog = Owner as SectionsDialog;
            if (dialog != null)
                dialog.NotifyAboutPropertyChanged(property);
        }

        private static void ShowValue(Control control, PropertyEntity property, bool writable)
        {
            object value = property.Value;
            string text = Convert.ToString(value);
            if (control is RadioButton)
                ((RadioButton)control).Checked = value != null && Convert.ToString(control.Tag) == text;
            else if (control is NumericUpDown)
            {
                NumericUpDown number = (NumericUpDown)control;
                TrackBarPropertyEntity range = property as TrackBarPropertyEntity;
                // The range is applied only when it is a real one; MinValue equal to or above
                // MaxValue keeps the box's own limits.
                if (range != null && range.MaxValue > range.MinValue)
                {
                    number.Minimum = range.MinValue;
                    number.Maximum = range.MaxValue;
                }
                decimal d;
                bool given = decimal.TryParse(text, out d);
                if (given)
                    number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, d));
                // A value out of the box's range is shown as its nearest end, and none keeps the box's own:
                // either is saved as shown.
                if ((!given || number.Value != d) && writable)
                {
                    // For a range 0..100, a value of "150" shows 100 and stores 100 as changed; a
                    // value that is not a number stores what the box already showed. A read-only
                    // property keeps its value.
                    property.Value = (int)number.Value;
                    property.IsChanged = true;
                }
            }
            else if (control is ComboBox)
            {
                ComboBox combo = (ComboBox)control;
                ListPropertyEntity list = property as ListPropertyEntity;
                if (list != null && list.Values != null)
                {
                    // The items are rebuilt from the property's Values on every render; without
                    // Values the combo keeps the items it has.
                    combo.Items.Clear();
                    foreach (LocalizedString item in LocalizeManager.Instance.getLocalizedObjectsList(list.Values))
                        combo.Items.Add(item);
                }
                // Cleared first, so a value that matches no item leaves nothing selected; if
                // several items match, the last one stays selected.
                combo.SelectedIndex = -1;
                foreach (object item in combo.Items)
                    if (item is LocalizedString ? ((LocalizedString)item).Original == text : Convert.ToString(item) == text)
                        combo.SelectedItem = item;
            }
            else if (control is TextBox)
            {
                // Text boxes stay enabled and only become read-only, while the other controls are
                // disabled when not writable; the return skips that.
                control.Text = text;
                ((TextBox)control).ReadOnly = !writable;
                return;
            }
            else
                return;
            control.Enabled = writable;
        }

        private static Control FindPanel(Control parent, int id)
        {
            foreach (Control child in parent.Controls)
            {
                // The search is depth first: the first control in control order whose Tag matches
                // wins, including one nested deep inside another panel. Because Tags are compared
                // as text, an int 5 and a string "5" both match id 5.
                if (child.Tag != null && Convert.ToString(child.Tag) == id.ToString())
                    return child;
                Control found = FindPanel(child, id);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
