/*
 * Builds an account properties section with three print restriction rows (total, full color and
 * single color), each made of a radio group that picks a mode and a numeric limit that accepts 1
 * to 9999999. InitSectionEntity gives each row's panel a property id through its Tag and registers
 * six property entities with the base PropSectionControl. Once loading finishes, and whenever a
 * counter limit button changes state, UpdateControlsState decides which limit properties stay
 * enabled. FinishLoading runs that update on the UI thread before handing over to the base class.
 */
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
        /// <summary>
        /// Returned by SectionId; the setter can replace it.
        /// </summary>
        private string sectionId = "ScanRestriction";
        #endregion // Fields
        
        
        
        #region Constructor
        /// <summary>
        /// InitializeComponent has to run first because it creates cpnlSection; subscribing to
        /// PanelExpanding before it would dereference a null field.
        /// </summary>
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
        /// <summary>
        /// Each panel's Tag is set to the same id as the entity built beside it, so the panel and
        /// its property share one id.
        /// </summary>
        protected override SectionEntity InitSectionEntity() {
            SectionEntity res = new SectionEntity();
            ListPropertyEntity pnlPrintTotalEnt = new ListPropertyEntity(AccountPropertyController.PRINT_TOTAL_ITEM);
            this.pnlPrintTotal.Tag = AccountPropertyController.PRINT_TOTAL_ITEM;

            TrackBarPropertyEntity pnlPrintTotalLimitEnt = new TrackBarPropertyEntity(AccountPropertyController.PRINT_TOTAL_LIMIT);
            // All three limit entities use the same LIMIT_RANGE id as their LimitPropertyId.
            pnlPrintTotalLimitEnt.LimitPropertyId = AccountPropertyController.LIMIT_RANGE;
            this.pnlPrintTotalLimit.Tag = AccountPropertyController.PRINT_TOTAL_LIMIT;

            ListPropertyEntity pnlPrintFullEnt = new ListPropertyEntity(AccountPropertyController.PRINT_FULLCOLOR_ITEM);
            this.pnlPrintFull.Tag = AccountPropertyController.PRINT_FULLCOLOR_ITEM;

            TrackBarPropertyEntity pnlPrintFullLimitEnt = new TrackBarPropertyEntity(AccountPropertyController.PRINT_FULLCOLOR_LIMIT);
            pnlPrintFullLimitEnt.LimitPropertyId = AccountPropertyController.LIMIT_RANGE;
            this.pnlPrintFullLimit.Tag = AccountPropertyController.PRINT_FULLCOLOR_LIMIT;

            ListPropertyEntity pnlPrintSingleEnt = new ListPropertyEntity(AccountPropertyController.PRINT_SINGLECOLOR_ITEM);
            this.pnlPrintSingle.Tag = AccountPropertyController.PRINT_SINGLECOLOR_ITEM;

            TrackBarPropertyEntity pnlPrintSingleLimitEnt = new TrackBarPropertyEntity(AccountPropertyController.PRINT_SINGLECOLOR_LIMIT);
            pnlPrintSingleLimitEnt.LimitPropertyId = AccountPropertyController.LIMIT_RANGE;
            this.pnlPrintSingleLimit.Tag = AccountPropertyController.PRINT_SINGLECOLOR_LIMIT;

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

        /// <summary>
        /// Lets UpdateControlsState be passed to Control.Invoke.
        /// </summary>
        private delegate void DUpdateControls();

        /// <summary>
        /// Finish the Loading and update controls
        /// </summary>
        public override void FinishLoading() {
            // When FinishLoading is called off the UI thread, the controls can't be touched
            // directly, so Invoke runs the update on the UI thread and waits for it;
            // base.FinishLoading runs after the update in both branches.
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
            // The lookups are dereferenced without a null check, so InitSectionEntity must have
            // registered all three limit ids.
            PropertyEntity pnlPrintTotalLimitEntity = GetPropertyById(AccountPropertyController.PRINT_TOTAL_LIMIT);
            PropertyEntity pnlPrintFullLimitEntity = GetPropertyById(AccountPropertyController.PRINT_FULLCOLOR_LIMIT);
            PropertyEntity pnlPrintSingleLimitEntity = GetPropertyById(AccountPropertyController.PRINT_SINGLECOLOR_LIMIT);
            // The result is true only if Counter Limit is checked and the property is already
            // enabled. With Off or Reject Usage checked, the limit is disabled no matter what its
            // current state is.
            SetPropertyEnabled(pnlPrintTotalLimitEntity.PropertyID, rbCounterLimitPT.Checked && IsPropertyEnabled(pnlPrintTotalLimitEntity));
            SetPropertyEnabled(pnlPrintFullLimitEntity.PropertyID, rbCounterLimitPF.Checked && IsPropertyEnabled(pnlPrintFullLimitEntity));
            SetPropertyEnabled(pnlPrintSingleLimitEntity.PropertyID, rbCounterLimitPS.Checked && IsPropertyEnabled(pnlPrintSingleLimitEntity));
        }

        /// <summary>
        /// CheckedChanged fires both when the button is checked and when it is cleared, so moving
        /// into or out of Counter Limit triggers a refresh. A switch between Off and Reject Usage
        /// needs no refresh because both disable the limit.
        /// </summary>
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
