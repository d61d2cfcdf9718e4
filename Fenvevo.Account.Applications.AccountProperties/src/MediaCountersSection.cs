/*
 * Shows a collapsible section of media counter rows, one per slot 1 to 5 plus an "other" row, each
 * made of a panel holding a label and a text box. InitSectionEntity declares the section's
 * properties and tags each row panel with its property ID. RenderPropertyValue handles one
 * property at a time: it rebuilds two lookups from the MediaCounters and AvailableCiMediaCounters
 * values, then FillLabel rewrites the label of the matching slot. Rendering depends on both list
 * properties being present, because every call reads them whatever property is being rendered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
// using Fenvevo.Device.DeviceInfo; (nothing of it is used)
using Fenvevo.Device.Services.DeviceSettings;

using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Applications.AccountProperties.Data;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Device.Data.DeviceInfoData;
// using Fenvevo.EnumeratedText; (nothing of it is used)

namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
    /// <summary>
    /// Class for Media Counter section UI.
    /// </summary>
    public class MediaCountersSection : PropSectionControl
    {
        #region Constant

        /// <summary>
        /// Default section ID, copied into sectionId by the constructor. The SectionId setter can
        /// replace it later.
        /// </summary>
        public const string SECTION_ID = "Media";

        #endregion

        #region Members

        private string sectionId;

        private System.ComponentModel.IContainer components;

        private AutoSizeCollapsible cpnlMediaSection;

        private System.Windows.Forms.FlowLayoutPanel flowPanel;

        private System.Windows.Forms.Panel pnlMedia1;
        private System.Windows.Forms.Label lblMedia1;

        private System.Windows.Forms.Panel pnlMedia2;
        private System.Windows.Forms.Label lblMedia2;

        private System.Windows.Forms.Panel pnlMedia3;
        private System.Windows.Forms.Label lblMedia3;

        private System.Windows.Forms.TextBox tbMedia1;
        private System.Windows.Forms.TextBox tbMedia2;
        private System.Windows.Forms.TextBox tbMedia3;
        private System.Windows.Forms.Panel pnlMedia4;
        private System.Windows.Forms.TextBox tbMedia4;
        private System.Windows.Forms.Label lblMedia4;
        private System.Windows.Forms.Panel pnlMedia5;
        private System.Windows.Forms.TextBox tbMedia5;
        private System.Windows.Forms.Label lblMedia5;
        private System.Windows.Forms.Panel pnlMediaOther;
        private System.Windows.Forms.TextBox tbMediaOther;
        private System.Windows.Forms.Label lblMediaOther;

        /// <summary>
        /// Each label's text as FillLabel first saw it, keyed by the Label instance. Later renders
        /// format from this stored text, so the paper and type details replace the earlier ones
        /// instead of piling up.
        /// </summary>
        private Dictionary<Label, string> baseLabelTexts = new Dictionary<Label, string>();

        #endregion

        #region Initialization

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MediaCountersSection() : base()
        {
            sectionId = SECTION_ID;

            // Must run before the subscription below, because cpnlMediaSection is created inside
            // InitializeComponent and is still null before it.
            InitializeComponent();

            cpnlMediaSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);
        }

        #endregion


        #region PropSectionControl implementation

        /// <summary>
        /// Control's section ID
        /// </summary>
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

        /// <summary>
        /// Reference to control's panel
        /// </summary>
        public override Panel SectionPanel
        {
            get
            {
                // The collapsible panel is the section's outer container, and flowPanel sits
                // inside it.
                return cpnlMediaSection;
            }
        }

        /// <summary>
        /// Reference to FlowPanel
        /// </summary>
        protected override Panel FlowPanel
        {
            get
            {
                return flowPanel;
            }
        }

        /// <summary>
        /// This call returns SectionEntity with set of PropertyEntity objects
        /// that represent all controls within Printer media counters section.
        /// </summary>
        /// <returns> SectionEntity with controls that belong to Printer media counters section </returns>
        protected override SectionEntity InitSectionEntity()
        {
            SectionEntity medSection = new SectionEntity();

            PropertyEntity mediaCountersProperty = new PropertyEntity((int)PropertyID.MediaCounters);
            PropertyEntity availMediaTypes = new PropertyEntity((int)PropertyID.AvailableCiMediaCounters);
            // Each row panel's Tag holds the integer property ID it displays, which links the
            // panel to its PropertyEntity.
            PropertyEntity media1Property = new PropertyEntity((int)PropertyID.Media1CI); pnlMedia1.Tag = (int)PropertyID.Media1CI;
            PropertyEntity media2Property = new PropertyEntity((int)PropertyID.Media2CI); pnlMedia2.Tag = (int)PropertyID.Media2CI;
            PropertyEntity media3Property = new PropertyEntity((int)PropertyID.Media3CI); pnlMedia3.Tag = (int)PropertyID.Media3CI;
            PropertyEntity media4Property = new PropertyEntity((int)PropertyID.Media4CI); pnlMedia4.Tag = (int)PropertyID.Media4CI;
            PropertyEntity media5Property = new PropertyEntity((int)PropertyID.Media5CI); pnlMedia5.Tag = (int)PropertyID.Media5CI;
            PropertyEntity mediaOtherProperty = new PropertyEntity((int)PropertyID.MediaOTHERCI); pnlMediaOther.Tag = (int)PropertyID.MediaOTHERCI;

            // Eight properties: two list-valued sources used only as lookups, then one property
            // per row.
            medSection.AddProperties(new PropertyEntity[]
            {
                availMediaTypes,
                mediaCountersProperty,
                media1Property,
                media2Property,
                media3Property,
                media4Property,
                media5Property,
                mediaOtherProperty,
            });

            return medSection;
        }

        /// <summary>
        /// This call renders particular property in the section. It is one of the main logical calls
        /// that control contents of the section.
        /// </summary>
        /// <param name="property"> PropertyEntity object that contains property value to be displayed. </param>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            base.RenderPropertyValue(property);

            // Both lookup properties are fetched on every call, so the tables below always reflect
            // their current values.
            PropertyEntity allProperty = GetPropertyById((int)PropertyID.MediaCounters);
            PropertyEntity customTypeProperty = GetPropertyById((int)PropertyID.AvailableCiMediaCounters);

            // The "as" casts give null when a value is missing or of another type. The null checks
            // below then leave that table empty, and no slot label is changed.
            List<DeviceMedia> knownTypes = allProperty.Value as List<DeviceMedia>;
            List<string> customNames = customTypeProperty.Value as List<string>;

            Hashtable knownMedia = new Hashtable();
            if (knownTypes != null)
            {
                foreach (DeviceMedia media in knownTypes)
                {
                    // MediaType and PaperSize are overwritten in place on the shared DeviceMedia
                    // objects with their localized text.
                    if (null != media.MediaType)
                        media.MediaType = LocalizeManager.Instance.getLocalized(media.MediaType);
                    if (null != media.PaperSize)
                        media.PaperSize = LocalizeManager.Instance.getLocalized(media.PaperSize);
                    // Keys are MediaID values, and Hashtable.Add throws ArgumentException on a
                    // duplicate MediaID.
                    knownMedia.Add(media.MediaID, media);
                }
            }

            Hashtable customTypes = new Hashtable();
            if (customNames != null)
            {
                // Maps the localized names of CUSTOM1 to CUSTOM8 to the last eight entries of
                // customNames. For example, with Count = 12, i = 1 reads index 4 and i = 8 reads
                // index 11. A list with fewer than eight entries gives a negative index and throws
                // ArgumentOutOfRangeException.
                for (int i = 1; i < 9; i++)
                {
                    string key = "CUSTOM" + i.ToString();
                    LocalizedString ls = new LocalizedString(key);
                    customTypes.Add(ls.Localized, customNames[customNames.Count - 9 + i]);
                }
            }

            // Only slots 1 to 5 change the display; the two list properties and the Other slot
            // leave the UI as it is. The lookups use the string keys "1" to "5", so a slot is
            // filled only when a MediaID equals that string.
            switch (property.PropertyID)
            {
                case (int)PropertyID.MediaCounters:
                    break;
                case (int)PropertyID.AvailableCiMediaCounters:
                    break;
                case (int)PropertyID.Media1CI:
                    FillLabel(lblMedia1, knownMedia["1"] as DeviceMedia, customTypes);
                    break;
                case (int)PropertyID.Media2CI:
                    FillLabel(lblMedia2, knownMedia["2"] as DeviceMedia, customTypes);
                    break;
                case (int)PropertyID.Media3CI:
                    FillLabel(lblMedia3, knownMedia["3"] as DeviceMedia, customTypes);
                    break;
                case (int)PropertyID.Media4CI:
                    FillLabel(lblMedia4, knownMedia["4"] as DeviceMedia, customTypes);
                    break;
                case (int)PropertyID.Media5CI:
                    FillLabel(lblMedia5, knownMedia["5"] as DeviceMedia, customTypes);
                    break;
                case (int)PropertyID.MediaOTHERCI:
                    //AccountProperties app does NOT not support Other media value currently.
                    break;
            }

            // Clears the changed flag once the value has been rendered, so the displayed value is
            // not reported as an edit.
            property.IsChanged = false;
        }

        /// <summary>
        /// Leaves the label untouched when dm is null or its PaperSize or MediaType is empty. For
        /// example, base text "Media 1", PaperSize "A4" and MediaType "Plain", where "Plain" is not
        /// a custom key, gives "Media 1 (A4, Plain)". When MediaType matches a localized CUSTOMn
        /// key, the device's custom name is shown instead of the type.
        /// </summary>
        private void FillLabel(Label lbl, DeviceMedia dm, Hashtable customTypes)
        {
            if (null != dm)
            {
                if (!String.IsNullOrEmpty(dm.PaperSize) && !String.IsNullOrEmpty(dm.MediaType))
                {
                    string baseText;
                    // The first call for a label records its designer text. Later calls reuse that
                    // text, so a label rendered twice shows one suffix, not two.
                    if (!baseLabelTexts.TryGetValue(lbl, out baseText))
                    {
                        baseText = lbl.Text;
                        baseLabelTexts[lbl] = baseText;
                    }
                    if (customTypes.ContainsKey(dm.MediaType))
                        lbl.Text = string.Format("{0} ({1}, {2})", baseText, dm.PaperSize, customTypes[dm.MediaType]);
                    else
                        lbl.Text = string.Format("{0} ({1}, {2})", baseText, dm.PaperSize, dm.MediaType);
                }
            }
        }

        #endregion PropSectionControl implementation

        #region Utilities

        /// <summary>
        /// Disposing the container also disposes the components registered with it, which includes
        /// cpnlMediaSection, since it was constructed with this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Texts, sizes and positions come from the resource file through ApplyResources, so the
        /// label texts set here are the base texts that FillLabel later stores and extends.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaCountersSection));
            this.cpnlMediaSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlMedia1 = new System.Windows.Forms.Panel();
            this.tbMedia1 = new System.Windows.Forms.TextBox();
            this.lblMedia1 = new System.Windows.Forms.Label();
            this.pnlMedia2 = new System.Windows.Forms.Panel();
            this.tbMedia2 = new System.Windows.Forms.TextBox();
            this.lblMedia2 = new System.Windows.Forms.Label();
            this.pnlMedia3 = new System.Windows.Forms.Panel();
            this.tbMedia3 = new System.Windows.Forms.TextBox();
            this.lblMedia3 = new System.Windows.Forms.Label();
            this.pnlMedia4 = new System.Windows.Forms.Panel();
            this.tbMedia4 = new System.Windows.Forms.TextBox();
            this.lblMedia4 = new System.Windows.Forms.Label();
            this.pnlMedia5 = new System.Windows.Forms.Panel();
            this.tbMedia5 = new System.Windows.Forms.TextBox();
            this.lblMedia5 = new System.Windows.Forms.Label();
            this.pnlMediaOther = new System.Windows.Forms.Panel();
            this.tbMediaOther = new System.Windows.Forms.TextBox();
            this.lblMediaOther = new System.Windows.Forms.Label();
            this.cpnlMediaSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlMedia1.SuspendLayout();
            this.pnlMedia2.SuspendLayout();
            this.pnlMedia3.SuspendLayout();
            this.pnlMedia4.SuspendLayout();
            this.pnlMedia5.SuspendLayout();
            this.pnlMediaOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlMediaSection
            // 
            this.cpnlMediaSection.BackColor = System.Drawing.Color.White;
            this.cpnlMediaSection.Collapsed = false;
            this.cpnlMediaSection.Controls.Add(this.flowPanel);
            this.cpnlMediaSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlMediaSection, "cpnlMediaSection");
            this.cpnlMediaSection.Name = "cpnlMediaSection";
            this.cpnlMediaSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlMediaSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlMedia1);
            this.flowPanel.Controls.Add(this.pnlMedia2);
            this.flowPanel.Controls.Add(this.pnlMedia3);
            this.flowPanel.Controls.Add(this.pnlMedia4);
            this.flowPanel.Controls.Add(this.pnlMedia5);
            this.flowPanel.Controls.Add(this.pnlMediaOther);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlMedia1
            // 
            resources.ApplyResources(this.pnlMedia1, "pnlMedia1");
            this.pnlMedia1.Controls.Add(this.tbMedia1);
            this.pnlMedia1.Controls.Add(this.lblMedia1);
            this.pnlMedia1.Name = "pnlMedia1";
            // 
            // tbMedia1
            // 
            resources.ApplyResources(this.tbMedia1, "tbMedia1");
            this.tbMedia1.Name = "tbMedia1";
            // 
            // lblMedia1
            // 
            resources.ApplyResources(this.lblMedia1, "lblMedia1");
            this.lblMedia1.Name = "lblMedia1";
            // 
            // pnlMedia2
            // 
            resources.ApplyResources(this.pnlMedia2, "pnlMedia2");
            this.pnlMedia2.Controls.Add(this.tbMedia2);
            this.pnlMedia2.Controls.Add(this.lblMedia2);
            this.pnlMedia2.Name = "pnlMedia2";
            // 
            // tbMedia2
            // 
            resources.ApplyResources(this.tbMedia2, "tbMedia2");
            this.tbMedia2.Name = "tbMedia2";
            // 
            // lblMedia2
            // 
            resources.ApplyResources(this.lblMedia2, "lblMedia2");
            this.lblMedia2.Name = "lblMedia2";
            // 
            // pnlMedia3
            // 
            resources.ApplyResources(this.pnlMedia3, "pnlMedia3");
            this.pnlMedia3.Controls.Add(this.tbMedia3);
            this.pnlMedia3.Controls.Add(this.lblMedia3);
            this.pnlMedia3.Name = "pnlMedia3";
            // 
            // tbMedia3
            // 
            resources.ApplyResources(this.tbMedia3, "tbMedia3");
            this.tbMedia3.Name = "tbMedia3";
            // 
            // lblMedia3
            // 
            resources.ApplyResources(this.lblMedia3, "lblMedia3");
            this.lblMedia3.Name = "lblMedia3";
            // 
            // pnlMedia4
            // 
            resources.ApplyResources(this.pnlMedia4, "pnlMedia4");
            this.pnlMedia4.Controls.Add(this.tbMedia4);
            this.pnlMedia4.Controls.Add(this.lblMedia4);
            this.pnlMedia4.Name = "pnlMedia4";
            // 
            // tbMedia4
            // 
            resources.ApplyResources(this.tbMedia4, "tbMedia4");
            this.tbMedia4.Name = "tbMedia4";
            // 
            // lblMedia4
            // 
            resources.ApplyResources(this.lblMedia4, "lblMedia4");
            this.lblMedia4.Name = "lblMedia4";
            // 
            // pnlMedia5
            // 
            resources.ApplyResources(this.pnlMedia5, "pnlMedia5");
            this.pnlMedia5.Controls.Add(this.tbMedia5);
            this.pnlMedia5.Controls.Add(this.lblMedia5);
            this.pnlMedia5.Name = "pnlMedia5";
            // 
            // tbMedia5
            // 
            resources.ApplyResources(this.tbMedia5, "tbMedia5");
            this.tbMedia5.Name = "tbMedia5";
            // 
            // lblMedia5
            // 
            resources.ApplyResources(this.lblMedia5, "lblMedia5");
            this.lblMedia5.Name = "lblMedia5";
            // 
            // pnlMediaOther
            // 
            resources.ApplyResources(this.pnlMediaOther, "pnlMediaOther");
            this.pnlMediaOther.Controls.Add(this.tbMediaOther);
            this.pnlMediaOther.Controls.Add(this.lblMediaOther);
            this.pnlMediaOther.Name = "pnlMediaOther";
            // 
            // tbMediaOther
            // 
            resources.ApplyResources(this.tbMediaOther, "tbMediaOther");
            this.tbMediaOther.Name = "tbMediaOther";
            // 
            // lblMediaOther
            // 
            resources.ApplyResources(this.lblMediaOther, "lblMediaOther");
            this.lblMediaOther.Name = "lblMediaOther";
            // 
            // MediaCountersSection
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlMediaSection);
            this.Name = "MediaCountersSection";
            resources.ApplyResources(this, "$this");
            this.cpnlMediaSection.ResumeLayout(false);
            this.cpnlMediaSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlMedia1.ResumeLayout(false);
            this.pnlMedia1.PerformLayout();
            this.pnlMedia2.ResumeLayout(false);
            this.pnlMedia2.PerformLayout();
            this.pnlMedia3.ResumeLayout(false);
            this.pnlMedia3.PerformLayout();
            this.pnlMedia4.ResumeLayout(false);
            this.pnlMedia4.PerformLayout();
            this.pnlMedia5.ResumeLayout(false);
            this.pnlMedia5.PerformLayout();
            this.pnlMediaOther.ResumeLayout(false);
            this.pnlMediaOther.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
