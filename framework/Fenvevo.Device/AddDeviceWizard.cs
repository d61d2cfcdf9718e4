/*
 * The Add Device dialog collects a device's address, ports and login on a shared settings panel
 * and, on OK, calls AddDevice. AddDevice first refuses an address and SNMP port pair already in
 * the cached device table. It then sends one SNMP GET for four OIDs and stores the answers,
 * together with the dialog's values, as a new entry under a fresh ID. Failures come back as
 * exceptions whose message is a localization key; the dialog shows it as a warning and stays open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommunicationSettings.Gui;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Device.Applications.AddDeviceWizard
{
    /// <summary>
    /// Adds a device to the device table from its address and ports, reading its identity over SNMP.
    /// </summary>
    public class AddDeviceWizard
    {
        public const string OID_SYS_NAME = "1.3.6.1.2.1.1.5.0";
        public const string OID_MODEL = "1.3.6.1.2.1.25.3.2.1.3.1";
        public const string OID_SERIAL = "1.3.6.1.2.1.43.5.1.1.17.1";
        public const string OID_MAC = "1.3.6.1.2.1.2.2.1.6.1";

        public static void Show()
        {
            using (Gui.DiscoveryProgressDlg dlg = new Gui.DiscoveryProgressDlg())
                dlg.ShowDialog(Fenvevo.Core.Workbench.WorkbenchForm.Instance);
        }

        /// <summary>
        /// Reads the device's model, serial number, MAC address and host name and saves it with its communication
        /// settings, accounting administrator code and its model's features (MFP, FAX, color) in Conf/AccountModelGroup.xml;
        /// returns its new ID. Throws InvalidOperationException with a message key when the address is
        /// already known or does not answer.
        /// </summary>
        public static string AddDevice(string address, int snmpPort, int httpPort, int tcpPort, string community, string user, string password, string adminCode = null)
        {
            foreach (DataRow row in DeviceInfoMemoryDB.CacheDataSet.Tables[DeviceInfoDBConstant.TBL_DEVICE_INFO].Select())
                if (string.Equals(row["IP_ADDRESS"] as string, address, StringComparison.OrdinalIgnoreCase)
                    && (row.IsNull("SNMP_PORT") ? 161 : Convert.ToInt32(row["SNMP_PORT"])) == snmpPort)
                    throw new InvalidOperationException("device_already_exists");

            SnmpParams snmp = new SnmpParams();
            snmp.Host = address;
            snmp.Port = snmpPort;
            snmp.Community = community;
            // With Retry at 0, one request is made and no resend is attempted, so an address that
            // does not answer fails at once.
            snmp.Retry = 0;
            // The values come back in the order of the OIDs passed, which is what ToValue(0) to
            // ToValue(3) below rely on. Reordering these arguments would swap the host name,
            // model, serial and MAC.
            SnmpData data = AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(snmp.CreateTarget(), OID_SYS_NAME, OID_MODEL, OID_SERIAL, OID_MAC);
            // Either a failed transport or a nonzero SNMP error status gives the same key, and
            // nothing is stored.
            if (data.OpStatus != SnmpWrapper.OperationStatus.Success || data.ErrorStatus != 0)
                throw new InvalidOperationException("device_not_answering");

            // The "N" format gives 32 hex digits without hyphens; this is the ID that AddDevice
            // returns.
            ObjectEntry entry = new ObjectEntry(Guid.NewGuid().ToString("N"));
            // Maps each table column name to the entry's property name, so every value is stored
            // under the name the device table uses.
            Action<string, object> set = (column, value) => entry.Properties[DeviceInfoDBConstant.GetPropertyName(column)] = value;
            string hostName = Text(data.ToValue(0));
            set("HOST_NAME", hostName);
            set("DISPLAY_NAME", hostName);
            set("MODEL_NAME", Text(data.ToValue(1)));
            // The model's features decide the three flags below; for example, a model with
            // MaxFaxPortNum 0 gets SUPPORT_FAX "no". A missing model text is looked up as "".
            AccountModel model = ModelHandler.GetModelHandler().GetAccountModelGroupHandler().GetAcconutModel(Text(data.ToValue(1)) ?? "");
            set("SUPPORT_SCANNER", model.IsMFP ? "yes" : "no");
            set("SUPPORT_FAX", model.MaxFaxPortNum > 0 ? "yes" : "no");
            set("COLOR_MONO", model.IsColor ? "Color" : "Monochrome");
            set("SERIAL_NUMBER", Text(data.ToValue(2)));
            set("MAC_ADDRESS", BitConverter.ToString(data.ToValue(3).Octet ?? new byte[0]).Replace('-', ':'));
            set("IP_ADDRESS", address);
            set("SNMP_PORT", snmpPort);
            set("HTTP_PORT", httpPort);
            set("TCP_PORT", tcpPort);
            set("SNMP_COMMUNITY", community);
            set("LOGIN_USER", user);
            set("LOGIN_PASSWORD", password);
            set("ADMIN_CODE", adminCode);
            DeviceInfoMemoryDB.InsertUpdateDeviceInfo(entry);
            return entry.ID;
        }

        private static string Text(SnmpValue value)
        {
            // A missing value, or one without octets, yields null instead of text; octets are
            // decoded as UTF-8.
            return value == null || value.Octet == null ? null : Encoding.UTF8.GetString(value.Octet);
        }
    }
}

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    /// <summary>
    /// The Add Device dialog: the address, ports and login of a device; it stays in VisibleInstances while open.
    /// </summary>
    public class DiscoveryProgressDlg : Form
    {
        /// <summary>
        /// Shared by every dialog instance and changed only by the Shown and FormClosed handlers
        /// below.
        /// </summary>
        private static readonly List<DiscoveryProgressDlg> visibleInstances = new List<DiscoveryProgressDlg>();
        private readonly CommunicationSettingsPanel settings = new CommunicationSettingsPanel(true);

        public static List<DiscoveryProgressDlg> VisibleInstances
        {
            get { return visibleInstances; }
        }

        public DiscoveryProgressDlg()
        {
            Text = LocalizeManager.GetLocalized("Add Device");
            CommunicationSettingsPanel.Layout(this, settings, OnOk);
            // The dialog is added on Shown rather than in the constructor, so the list holds only
            // dialogs actually on screen.
            Shown += delegate { visibleInstances.Add(this); };
            FormClosed += delegate { visibleInstances.Remove(this); };
        }

        private void OnOk(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The port getters throw FormatException("invalid_port") before AddDevice runs,
                // and the catch below localizes that key like the others.
                AddDeviceWizard.AddDevice(settings.Address, settings.SnmpPort, settings.HttpPort, settings.TcpPort,
                    settings.Community, settings.User, settings.Password, settings.AdminCode);
                // Setting DialogResult closes the modal dialog; after a failure it is left unset,
                // so the user can correct the fields.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, LocalizeManager.GetLocalized(ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
