/*
 * Adds a section with one button that resets the counters of the displayed account on its device.
 * Three account properties are registered (id, name and sub name), and RenderPropertyValue stores
 * their values in fields as they are rendered. A click first asks for a Yes/No confirmation. It
 * then builds one-item device and account lists from those fields and from the device's stored
 * display name, host name and IP address, and runs the reset operation through UIController. After
 * that it reloads the account from AccountInfoMemoryDB and refreshes the expanded sections, and
 * any exception is shown in an error box instead of propagating.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using ICSharpCode.Core;
using Fenvevo.Account.Applications.AccountProperties.Resources;

namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
    /// <summary>
    /// Section offering the reset of the account counters on the device.
    /// </summary>
    public partial class ResetCounterSection : PropSectionControl {
        #region Consts
        
        #endregion // Consts

        #region Fields
        private string sectionId = "ResetCounter";

        /// <summary>
        /// Set only by RenderPropertyValue. They stay null until their property is rendered or when
        /// its value is null, and the reset passes them to AccountContent exactly as stored.
        /// </summary>
        private string accountId;
        private string accountName;
        private string accountSubName;

        #endregion // Fields


        #region Constructor
        /// <summary>
        /// InitializeComponent must come first because it creates cpnlSection, which is subscribed
        /// on the next line.
        /// </summary>
        public ResetCounterSection() {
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
            SectionEntity s = new SectionEntity();
            Fenvevo.Device.Services.DeviceSettings.PropertyEntity propAccountID = new PropertyEntity(AccountPropertyController.ACCOUNT_ID_R);
            propAccountID.ReadOnlyAvailableInMultiSet = true;
            PropertyEntity propAccountName = new PropertyEntity(AccountPropertyController.ACCOUNT_NAME_R);
            PropertyEntity propAccountSubName = new PropertyEntity(AccountPropertyController.ACCOUNT_SUBNAME_R);
            s.AddProperties(new PropertyEntity[] {
                propAccountID,
                propAccountName,
                propAccountSubName
            });
            return s;
        }

        /// <summary>
        /// Property ids outside these three cases are ignored. A null value stores null rather than
        /// an empty string.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property) {
            switch (property.PropertyID) {
                case AccountPropertyController.ACCOUNT_ID_R:
                    accountId = property.Value != null ? property.Value.ToString() : null;
                    break;
                case AccountPropertyController.ACCOUNT_NAME_R:
                    accountName = property.Value != null ? property.Value.ToString() : null;
                    break;
                case AccountPropertyController.ACCOUNT_SUBNAME_R:
                    accountSubName = property.Value != null ? property.Value.ToString() : null;
                    break;                 
            }
        }

        void btResetCounters_Click(object sender, EventArgs e) {
            // The cast throws if Owner is not an AccountProperties window; its Text is the title
            // of both message boxes.
            AccountProperties o = (AccountProperties)Owner;
            // Any answer other than Yes returns before anything is sent to the device.
            if (MessageBox.Show(StringResource.reset_counter, o.Text,
			                             MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                            != DialogResult.Yes) {
                return;
            }

            try {
                // The device details are looked up by DeviceId using string property keys.
                string displayName = AccountInfo.AccountInfo.Instance.GetPropertyById(DeviceId, "DISPLAY_NAME");
			    string hostName = AccountInfo.AccountInfo.Instance.GetPropertyById(DeviceId, "HOST_NAME");
			    string ipAddress = AccountInfo.AccountInfo.Instance.GetPropertyById(DeviceId, "IP_ADDRESS");
			    DeviceContent device1Content = new DeviceContent(true, DeviceId, displayName, ipAddress, hostName);
			    System.Collections.Generic.List<DeviceContent> lstDeviceContent = new System.Collections.Generic.List<DeviceContent>();
			    lstDeviceContent.Add(device1Content);
			    AccountContent accountContent = new AccountContent(true, accountId, accountName, accountSubName);
			    System.Collections.Generic.List<AccountContent> lstAccountContent = new System.Collections.Generic.List<AccountContent>();
			    lstAccountContent.Add(accountContent);
			    UIController uiController = new UIController(lstAccountContent, lstDeviceContent);
			    uiController.DoOperation(UIController.AccountOperations.ResetAccountCounters);

                // If FlowController is not an AccountPropertyController, the reset has still run,
                // but the window is neither reloaded nor refreshed.
                AccountPropertyController propertyController = o.FlowController as AccountPropertyController;
                if (propertyController != null) {
                    // The fresh account object is put in place before RefreshExpandedSections is
                    // called, so the refresh comes after the reload.
                    propertyController.ValueToRead = AccountInfoMemoryDB.GetAccountObject(DeviceId, accountId);
                    o.RefreshExpandedSections();
                }
            } catch (Exception ex) {
                // The handler catches failures in the lookups, the reset and the reload, and shows
                // only the exception's message.
                MessageBox.Show(ex.Message, o.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion // Methods
    }
}
