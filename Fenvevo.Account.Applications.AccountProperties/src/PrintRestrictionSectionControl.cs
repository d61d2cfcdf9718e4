using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonMultiSet;

namespace Fenvevo.Account.Applications.AccountProperties.Gui {
    /// <summary>
    /// Section holding the print restriction settings of an account.
    /// </summary>
    public partial class PrintRestrictionSection: PropSectionControl {
        #region Consts
        
        
        #endregion // Consts

        #region Fields
        private string sectionId = "ScanRestriction";
        #endregion // Fields
        
        
        
        #region Constructor
        public PrintRestrictionSection() {
            InitializeComponent();
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }
        #endregion // Constructor

        #region Properties
        public override string SectionId { 
            get { return sectionId; }
            set { sectionId = value; }
        }
        public override Panel SectionPanel {
            get { return cpnlSection; }
        }
        protected override Panel FlowPanel {
            get { return flowPanel; }
        }
        #endregion // Properties

        #region Methods
        protected override SectionEntity InitSectionEntity() {
            SectionEntity res = new SectionEntity();
            ListPropertyEntity pnlPrintTotalEnt = new ListPropertyEntity(1282);
            this.pnlPrintTotal.Tag = 1282;

            TrackBarPropertyEntity pnlPrintTotalLimitEnt = new TrackBarPropertyEntity(1281);
            pnlPrintTotalLimitEnt.LimitPropertyId = 1537;
            this.pnlPrintTotalLimit.Tag = 1281;

            ListPropertyEntity pnlPrintFullEnt = new ListPropertyEntity(1284);
            this.pnlPrintFull.Tag = 1284;

            TrackBarPropertyEntity pnlPrintFullLimitEnt = new TrackBarPropertyEntity(1283);
            pnlPrintFullLimitEnt.LimitPropertyId = 1537;
            this.pnlPrintFullLimit.Tag = 1283;

            ListPropertyEntity pnlPrintSingleEnt = new ListPropertyEntity(1286);
            this.pnlPrintSingle.Tag = 1286;

            TrackBarPropertyEntity pnlPrintSingleLimitEnt = new TrackBarPropertyEntity(1285);
            pnlPrintSingleLimitEnt.LimitPropertyId = 1537;
            this.pnlPrintSingleLimit.Tag = 1285;

            res.AddProperties(new PropertyEntity[] {
                pnlPrintTotalEnt,
                pnlPrintTotalLimitEnt,
                pnlPrintFullEnt,
                pnlPrintFullLimitEnt,
                pnlPrintSingleEnt,
                pnlPrintSingleLimitEnt
            });

            return res;
        }

        private delegate void DUpdateControls();

        /// <summary>
        /// Finish the Loading and update controls
        /// </summary>
        public override void FinishLoading() {
            if (InvokeRequired) {
                DUpdateControls d = new DUpdateControls(UpdateControlsState);
                this.Invoke(d);
            } else {
                UpdateControlsState();
            }

            base.FinishLoading();
        }

        /// <summary>
        /// Update the controls state by the property state.
        /// </summary>
        private void UpdateControlsState() {
            PropertyEntity pnlPrintTotalLimitEntity = GetPropertyById(1281);
            PropertyEntity pnlPrintFullLimitEntity = GetPropertyById(1283);
            PropertyEntity pnlPrintSingleLimitEntity = GetPropertyById(1285);
            SetPropertyEnabled(pnlPrintTotalLimitEntity.PropertyID, rbCounterLimitPT.Checked && IsPropertyEnabled(pnlPrintTotalLimitEntity));
            SetPropertyEnabled(pnlPrintFullLimitEntity.PropertyID, rbCounterLimitPF.Checked && IsPropertyEnabled(pnlPrintFullLimitEntity));
            SetPropertyEnabled(pnlPrintSingleLimitEntity.PropertyID, rbCounterLimitPS.Checked && IsPropertyEnabled(pnlPrintSingleLimitEntity));
        }

        private void rbCounterLimitPF_CheckedChanged(object sender, EventArgs e) {
            UpdateControlsState();
        }

        private void rbCounterLimitPS_CheckedChanged(object sender, EventArgs e) {
            UpdateControlsState();
        }
        private void rbCounterLimitPT_CheckedChanged(object sender, EventArgs e) {
            UpdateControlsState();
        }
        #endregion // Methods
    }
}
