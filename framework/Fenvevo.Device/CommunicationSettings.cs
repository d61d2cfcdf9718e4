/*
 * Holds the communication settings panel and two dialogs built on it, one for a single device and
 * one for several. Show fills the boxes from a ConnectionInfo and records the text each box
 * displays. Save then compares every box with that record, writes only the differing fields into a
 * ConnectionInfo and stores it through DeviceConnection. Show must come before Save: without it,
 * every box placed on the panel counts as changed. The multi-device dialog leaves the address box
 * off, shows the first device's values and applies the user's edits to each device.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui
{
    /// <summary>
    /// The fields of a device's communication settings: address (optional), ports, SNMP community, login,
    /// accounting administrator code.
    /// </summary>
    public class CommunicationSettingsPanel : TableLayoutPanel
    {
        private readonly TextBox address = new TextBox(), snmpPort = new TextBox(), httpPort = new TextBox(), tcpPort = new TextBox(),
            community = new TextBox(), user = new TextBox(), password = new TextBox(), adminCode = new TextBox();
        /// <summary>
        /// Holds the text each box had at the last Show; a box missing here counts as changed.
        /// </summary>
        private readonly Dictionary<TextBox, string> shown = new Dictionary<TextBox, string>();

        /// <summary>
        /// Without the address box, that box never gets a parent, so Changed always reports it
        /// unchanged and Save never writes the address.
        /// </summary>
        public CommunicationSettingsPanel(bool withAddress)
        {
            ColumnCount = 2;
            AutoSize = true;
            Dock = DockStyle.Top;
            password.UseSystemPasswordChar = adminCode.UseSystemPasswordChar = true;
            if (withAddress)
                AddRow("IP Address", address);
            AddRow("SNMP Port", snmpPort);
            AddRow("HTTP Port", httpPort);
            AddRow("TCP Port", tcpPort);
            AddRow("SNMP Community", community);
            AddRow("Login User Name", user);
            AddRow("Login Password", password);
            AddRow("Administrator Code", adminCode);
            // These defaults are what a dialog that never calls Show starts with, as the Add
            // Device dialog does.
            SnmpPort = ConnectionInfo.DEFAULT_SNMP_PORT;
            HttpPort = ConnectionInfo.DEFAULT_HTTP_PORT;
            TcpPort = ConnectionInfo.DEFAULT_TCP_PORT;
            Community = "public";
        }

        private void AddRow(string key, TextBox box)
        {
            box.Width = 200;
            // With two columns, each label and its box fill one row.
            Controls.Add(new Label { Text = LocalizeManager.GetLocalized(key), AutoSize = true, Anchor = AnchorStyles.Left });
            Controls.Add(box);
        }

        private static int Number(TextBox box)
        {
            int value;
            // Only 1 to 65535 are accepted. For example, "", "abc", "0" and "70000" all throw with
            // the key "invalid_port", which the dialogs localize.
            if (!int.TryParse(box.Text, out value) || value <= 0 || value > 65535)
                throw new FormatException("invalid_port");
            return value;
        }

        public string Address { get { return address.Text.Trim(); } set { address.Text = value; } }
        public int SnmpPort { get { return Number(snmpPort); } set { snmpPort.Text = value.ToString(); } }
        public int HttpPort { get { return Number(httpPort); } set { httpPort.Text = value.ToString(); } }
        public int TcpPort { get { return Number(tcpPort); } set { tcpPort.Text = value.ToString(); } }
        public string Community { get { return community.Text; } set { community.Text = value; } }
        public string User { get { return user.Text; } set { user.Text = value; } }
        public string Password { get { return password.Text; } set { password.Text = value; } }
        public string AdminCode { get { return adminCode.Text; } set { adminCode.Text = value; } }

        /// <summary>
        /// Lays a settings dialog out: the panel, then OK (running onOk) and Cancel.
        /// </summary>
        public static void Layout(Form form, CommunicationSettingsPanel panel, EventHandler onOk)
        {
            DialogButtons.Add(form, panel, onOk);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(380, 290);
        }

        /// <summary>
        /// Writes the values the user changed since Show into a connection and saves it (the connection keeps its
        /// own values for the others); the address only where the panel shows it.
        /// </summary>
        public void Save(ConnectionInfo info)
        {
            // A port is parsed only when its box changed. If a changed port is invalid, the fields
            // set before it are already written into info, but UpdateConnection is not reached.
            if (Changed(address))
                info.IpAddress = Address;
            if (Changed(snmpPort))
                info.SnmpPort = SnmpPort;
            if (Changed(httpPort))
                info.HttpPort = HttpPort;
            if (Changed(tcpPort))
                info.TcpPort = TcpPort;
            if (Changed(community))
                info.SnmpCommunity = Community;
            // The one login box feeds both the get and the user-access login; the password below
            // is handled the same way.
            if (Changed(user))
                info.Login.GetLogin = info.Login.UserAccessLogin = User;
            if (Changed(password))
                info.Login.GetPassword = info.Login.UserAccessPassword = Password;
            if (Changed(adminCode))
                info.Login.AccountingAdministratorCode = AdminCode;
            DeviceConnection.Instance.UpdateConnection(info);
        }

        private bool Changed(TextBox box)
        {
            string text;
            // If Show recorded "161" and the box still reads "161", the box is unchanged; "162"
            // counts as changed. Compared text is raw, so adding only spaces to the address counts
            // as a change.
            return box.Parent != null && (!shown.TryGetValue(box, out text) || text != box.Text);
        }

        public void Show(ConnectionInfo info)
        {
            Address = info.IpAddress;
            SnmpPort = info.SnmpPort;
            HttpPort = info.HttpPort;
            TcpPort = info.TcpPort;
            Community = info.SnmpCommunity;
            User = info.Login.GetLogin;
            Password = info.Login.GetPassword;
            AdminCode = info.Login.AccountingAdministratorCode;
            // The text is recorded after the setters run, so ports are compared in their ToString
            // form.
            foreach (TextBox box in new[] { address, snmpPort, httpPort, tcpPort, community, user, password, adminCode })
                shown[box] = box.Text;
        }
    }

    /// <summary>
    /// Shows and saves the communication settings of one device.
    /// </summary>
    public class DeviceCommunicationSettingsDlg : Form
    {
        private readonly CommunicationSettingsPanel settings = new CommunicationSettingsPanel(true);
        private readonly ConnectionInfo info;

        public DeviceCommunicationSettingsDlg(string deviceId)
        {
            // The connection is fetched once, and Save writes into this same object.
            info = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
            Text = LocalizeManager.GetLocalized("Communication Settings");
            CommunicationSettingsPanel.Layout(this, settings, OnOk);
            settings.Show(info);
        }

        private void OnOk(object sender, EventArgs e)
        {
            try
            {
                settings.Save(info);
                // The dialog closes only when saving succeeded; otherwise it stays open with the
                // user's input.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, LocalizeManager.GetLocalized(ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }

    /// <summary>
    /// Shows the communication settings of the first of several devices and saves the ones the user changed (never
    /// the address) to each.
    /// </summary>
    public class MultiDeviceCommunicationSettingsDlg : Form
    {
        private readonly CommunicationSettingsPanel settings = new CommunicationSettingsPanel(false);
        private readonly List<string> deviceIds;

        public MultiDeviceCommunicationSettingsDlg(List<string> deviceIds)
        {
            // Copies the list, so later changes to the caller's list do not change which devices
            // are saved. The list needs at least one ID for the line below.
            this.deviceIds = new List<string>(deviceIds);
            Text = LocalizeManager.GetLocalized("Communication Settings");
            CommunicationSettingsPanel.Layout(this, settings, OnOk);
            settings.Show(DeviceConnection.Instance.GetPrimaryConnection(deviceIds[0]));
        }

        private void OnOk(object sender, EventArgs e)
        {
            try
            {
                // Changes are measured against the first device's values. A field left alone keeps
                // each device's own value, while an edited field is written to every device. If a
                // save throws partway, the devices already saved keep the change.
                foreach (string deviceId in deviceIds)
                    settings.Save(DeviceConnection.Instance.GetPrimaryConnection(deviceId));
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, LocalizeManager.GetLocalized(ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
