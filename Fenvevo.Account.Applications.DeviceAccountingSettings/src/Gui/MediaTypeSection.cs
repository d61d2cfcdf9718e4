/*
 * Shows one row per media counter, each offering a media type and a paper size choice, and keeps
 * the user's picks in two string lists that stand in for the section's two list properties. The
 * constructor builds the rows, and InitSectionEntity declares the two properties.
 * RenderPropertyValue copies each property's per-counter values into a local list, fills every
 * row's matching combo box and subscribes to its change events. Those events write the new choice
 * back into the local list and flag the property as changed. GetPropertyValue then hands the
 * edited lists back to the base section.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Account.Applications.AccountProperties;
using Fenvevo.Account.Data.AccountInfoData;

namespace Fenvevo.Account.Applications.DeviceAccountingSettings.Gui
{
    public partial class MediaTypeSection : PropSectionControl
    {
		public const string SECTION_ID = "MediaType";
        /// <summary>
        /// Property ids for the two list properties; RenderPropertyValue, GetPropertyValue and the
        /// change handlers all branch on them.
        /// </summary>
        private const int MEDIATYPE_SUPPORTED = 1025;
        private const int MEDIASIZE_SUPPORTED = 1026;
        private string sectionId;
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Both lists are null until RenderPropertyValue sees a List&lt;String&gt; value, and the
        /// change handlers index them by counter number minus one.
        /// </summary>
        private List<string> listMediaTypes;		// Visited Media Type list entry values
        private List<string> listMediaSizes;        // Visited Media Size list entry values

        public MediaTypeSection()
        {
            sectionId = SECTION_ID;

            InitializeComponent();
            MediaTypePanel newPanel = null;
            // Counters are numbered from 1 so that each panel's number matches a 1-based position
            // in the property value lists.
            for (int cntr = 1; cntr <= AccountPropertyController.MEDIA_COUNTERS.Count; cntr++)
            {
                newPanel = new MediaTypePanel(cntr);
                newPanel.Parent = pnlMediaType;
                newPanel.Dock = DockStyle.Top;
                pnlMediaType.Controls.Add(newPanel);
                // BringToFront puts each new panel first in the z-order, and top-docked controls
                // are laid out from the back of the z-order, so counter 1 ends up at the top and
                // the last panel created ends up lowest.
                newPanel.BringToFront();
            }
            // Fits the container to the lowest panel, the one created last.
            pnlMediaType.Height = newPanel.Bottom;

            cpnlSection.PanelExpanding += new System.EventHandler(this.cpnlSection_OnPanelExpanding);
            NormalizeSize();
        }

        #region overrides

        public override string SectionId
        { 
            get
            {
                return sectionId;
            }
            set
            {
                sectionId = value;
            }
        }

        public override System.Windows.Forms.Panel SectionPanel
        {
			get
			{
				return cpnlSection;
			}
        }

        protected override Panel FlowPanel
        {
            get
            {
                return flowPanel;
            }
        }
        protected override SectionEntity InitSectionEntity()
        {
            SectionEntity result = new SectionEntity();

            // Media types use id 1025 and sizes use id 1026; the Tag marks the panel with the
            // media type id.
            ListPropertyEntity lpropMediaType = new ListPropertyEntity( MEDIATYPE_SUPPORTED );
            ListPropertyEntity lpropMediaSize = new ListPropertyEntity( MEDIASIZE_SUPPORTED );
            pnlMediaType.Tag = MEDIATYPE_SUPPORTED;

            result.AddProperties(new PropertyEntity[] { lpropMediaType, lpropMediaSize });
            return result;
        }

		protected override Object GetPropertyValue(PropertyEntity property)
		{
            // Returns the locally edited copies rather than the entity's own value, so choices
            // made in the combo boxes are what the base class reads back.
            if (property.PropertyID == MEDIATYPE_SUPPORTED)         return listMediaTypes;
            if (property.PropertyID == MEDIASIZE_SUPPORTED)	        return listMediaSizes;
			
			return base.GetPropertyValue(property);
		}

		protected override void RenderPropertyValue(PropertyEntity property)
		{
            logger.Debug("DeviceAccountSettings.MediaTypeSection.RenderPropertyValue");

            ListPropertyEntity listEntry = property as ListPropertyEntity;
            if (listEntry != null)
            {
                // Values holds the selectable options, while Value holds the per-counter
                // selections; the selections are copied so edits never touch the entity's list.
                List<String> reqList = listEntry.Value as List<String>;
                List<string> newList = null;
                if (reqList != null)
                    newList = new List<string>(reqList);
                if (property.PropertyID == MEDIATYPE_SUPPORTED)
                    listMediaTypes = newList;
                else if (property.PropertyID == MEDIASIZE_SUPPORTED)
                    listMediaSizes = newList;
                try
                {
                    int i = 0;
                    foreach (string value in listEntry.Values)
                        logger.DebugFormat("DeviceAccountSettings.MediaTypeSection.RenderPropertyValue: listEntry.Values[{0}]: {1}", i++, value);
                }
                catch { }

                // Pairs each option key (Original) with its display text (Localized) for data
                // binding.
                IList<LocalizedString> locList = LocalizeManager.Instance.getLocalizedObjectsList(listEntry.Values);
                try
                {
                    int i = 0;
                    foreach (LocalizedString ll in locList)
                        logger.DebugFormat("DeviceAccountSettings.MediaTypeSection.RenderPropertyValue: locList.Values[{0}]: {1} => {2}", i++, ll.Original, ll.Localized);
                }
                catch { }

                foreach (Control crtl in pnlMediaType.Controls)
                {
                    // Each combo box gets its own list instance; combo boxes bound to one shared
                    // list would share a currency manager and change selection together.
                    LocalizedString[] locArray = new LocalizedString[locList.Count];
                    locList.CopyTo(locArray, 0);
                    List<LocalizedString> newlocList = new List<LocalizedString>(locArray);

                    if (crtl as MediaTypePanel != null)
                    {
                        MediaTypePanel panel = crtl as MediaTypePanel;
                        Control[] ctrls = null;
                        if (panel != null)
                            if (property.PropertyID == MEDIATYPE_SUPPORTED)
                                ctrls = panel.Controls.Find(MediaTypePanel.MediaTypeControlName, true);
                            else if (property.PropertyID == MEDIASIZE_SUPPORTED)
                                ctrls = panel.Controls.Find(MediaTypePanel.PaperSizeControlName, true);

                        if (ctrls != null && ctrls.Length > 0)
                        {
                            if (listEntry.Value is List<String>)
                            {
                                // When MultiSetStyle is off, the last eight media type entries
                                // show their raw device value as text, under keys CUSTOM1 to
                                // CUSTOM8.
                                if (MultiSetStyle == false && property.PropertyID == MEDIATYPE_SUPPORTED)
                                {
                                    for (int i = newlocList.Count - 8; i < newlocList.Count; i++)
                                    {
                                        // With 20 options, i runs from 12 to 19 and the key number
                                        // is i - 20 + 9, so it runs from 1 to 8.
                                        string newLocalizedKey = "CUSTOM" + (i - newlocList.Count + 9).ToString();
                                        LocalizedString newLocalizedValue = new LocalizedString(newLocalizedKey);
                                        newLocalizedValue.Localized = listEntry.Values[i];
                                        try
                                        {
                                            logger.DebugFormat("DeviceAccountSettings.MediaTypeSection.RenderPropertyValue:[{2}] original: {0} => {1}", newlocList[i].Original, newLocalizedValue.Original, i);
                                            logger.DebugFormat("DeviceAccountSettings.MediaTypeSection.RenderPropertyValue:[{2}] localized: {0} => {1}", newlocList[i].Localized, newLocalizedValue.Localized, i);
                                        }
                                        catch { }
                                        newlocList[i] = newLocalizedValue;
                                    }
                                }
                                // Each panel shows the selection stored at its own counter index;
                                // counter 3 reads element 2.
                                string val = (string)((List<String>)listEntry.Value)[panel.ConterIndex - 1];

                                setComboBoxValues((ComboBox)ctrls[0], newlocList, val);
                            }
                            else
                                setComboBoxValues((ComboBox)ctrls[0], newlocList, null);
                        }
                    }
                    // The base render call and the two flags are run once for each child control.
                    base.RenderPropertyValue(property);

                    property.IsChanged = false;
                    property.IsPropertyRendered = true;
                }
            }
            // Each render subscribes every panel to the handler for the property just drawn.
            foreach (Control crtl in pnlMediaType.Controls)
            {
                if (crtl as MediaTypePanel != null)
                {
                    MediaTypePanel panel = crtl as MediaTypePanel;
                    if (panel != null)
                        if (property.PropertyID == MEDIATYPE_SUPPORTED)
                            panel.MediaTypeChanged += new MediaTypePanel.MediaTypeChangedEventHandler(newPanel_MediaTypeChanged);
                        else if (property.PropertyID == MEDIASIZE_SUPPORTED)
                            panel.PaperSizeChanged += new MediaTypePanel.PaperSizeChangedEventHandler(newPanel_PaperSizeChanged);
                }
            }
		}
        #endregion

        #region local properties

        /// <summary>
        /// The id is the panel's 1-based counter number. The property is flagged as changed even
        /// when no local list exists to update.
        /// </summary>
        void newPanel_MediaTypeChanged(int id, object sender, EventArgs e)
        {
            if (listMediaTypes != null)
                listMediaTypes[id - 1] = GetSelectedItemAsString((ComboBox)sender);
            SetChanged(MEDIATYPE_SUPPORTED);
        }

        void newPanel_PaperSizeChanged(int id, object sender, EventArgs e)
        {
            if (listMediaSizes != null)
                listMediaSizes[id - 1] = GetSelectedItemAsString((ComboBox)sender);
            SetChanged( MEDIASIZE_SUPPORTED );
        }

        /// <summary>
        /// Get selected item as a string
        /// </summary>
        /// <param name="cb"></param>
        /// <returns></returns>
        public static string GetSelectedItemAsString(ComboBox cb)
        {
            if (cb != null)
                if (cb.SelectedValue != null)
                    if (cb.SelectedValue as string != null)
                        return (string)cb.SelectedValue;
            return null;
        }

        
        // mark a property as changed so further 'Apply' procedures can detect it;
        private void SetChanged(int propertyKey)
        {
            // Sets the flag only if the id is found, but the owning SectionsDialog is notified
            // either way, even with a null entity.
            PropertyEntity entity = GetPropertyById(propertyKey);
            if (entity != null)
                entity.IsChanged = true;

            if (Owner is SectionsDialog)
                ((SectionsDialog)Owner).NotifyAboutPropertyChanged(entity);
        }

        public void setComboBoxValues(ComboBox box, IEnumerable locList, object selectedValue)
        {
            try
            {
                // Binds options so that SelectedValue returns the untranslated key and the list
                // shows the localized text.
                box.DataSource = locList;
                box.ValueMember = "Original";
                box.DisplayMember = "Localized";
                if (selectedValue != null)
                {
                    // An int is taken as a 1-based position, so 1 selects the first item; any
                    // other value is matched against the keys through its string form.
                    if (selectedValue is int)
                        box.SelectedIndex = (int)selectedValue - 1;
                    else
                        box.SelectedValue = selectedValue.ToString();
                }
                else
                    box.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                // Binding or selection errors are only logged at debug level, so the box can be
                // left partly set up.
                logger.Debug("DeviceAccountingSettings.setComboBoxValues", ex);
            }
        }

        public void HideUnsupportedMediaCounters( int mediaTypeCounters )
        {
            foreach (Control panel in pnlMediaType.Controls)
            {
                MediaTypePanel mPanel = panel as MediaTypePanel;
                // Hides panels whose counter number is above the supported count; the container
                // height then follows the bottom of the last panel hidden in this loop.
                if (mPanel.ConterIndex > mediaTypeCounters)
                {
                    mPanel.Visible = false;
                    pnlMediaType.Height = mPanel.Bottom;
                }

            }
        }

        public int GetSupportedMediaCounters( string deviceId )
        {
		    // Only the number of supported counters is used, not which ones they are.
		    List<int> list = AccountPropertyController.GetSupportedMediaCounters( deviceId );
		    return list.Count;
        }

        #endregion


    }
}
