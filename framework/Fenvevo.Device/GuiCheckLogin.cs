using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// The framework dialogs' OK / Cancel row below their content, the form's accept and cancel buttons (Cancel closes a
    /// dialog shown modal or modeless).
    /// </summary>
    public static class DialogButtons
    {
        /// <summary>Adds the content and the row; OK runs onOk, or without one closes the dialog with OK.</summary>
        public static void Add(Form form, Control content, EventHandler onOk)
        {
            Button ok = new Button { Text = LocalizeManager.GetLocalized("OK") }, cancel = new Button { Text = LocalizeManager.GetLocalized("Cancel"), DialogResult = DialogResult.Cancel };
            if (onOk == null)
                ok.DialogResult = DialogResult.OK;
            else
                ok.Click += onOk;
            cancel.Click += delegate { if (!form.Modal) form.Close(); };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            form.Controls.Add(content);
            form.Controls.Add(buttons);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
        }
    }

    /// <summary>
    /// Makes sure the device takes the stored login before a job of a level starts: when it refuses, the user is asked
    /// for a user name and password until the device takes them (they are then saved) or the user cancels.
    /// </summary>
    public static class GuiCheckLogin
    {
        public enum LoginLevel
        {
            Admin,
            Administrator,
            COUNTER_READING,
            DeviceSetting,
            LevelSecurity,
            User
        }

        public static bool Login(string deviceId, LoginLevel level)
        {
            return Login(null, deviceId, level);
        }

        /// <summary>
        /// False when the user cancels (the sender's Result is then DialogResult.Cancel) or the device cannot be reached
        /// (Result is the exception).
        /// </summary>
        public static bool Login(IProgressSender sender, string deviceId, LoginLevel level)
        {
            try
            {
                ConnectionInfo info = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
                if (TryLogin(info))
                    return true;
                string user = info.Login.GetLogin, password = info.Login.GetPassword;
                while (true)
                {
                    Func<DialogResult> ask = () => LoginDialog.Ask(CoperUtilites.GetShortDeviceInformation(deviceId), ref user, ref password);
                    DialogResult answer = sender == null ? ask() : (DialogResult)sender.InvokeMethod(ask, null);
                    if (answer != DialogResult.OK)
                    {
                        if (sender != null)
                            sender.Result = DialogResult.Cancel;
                        return false;
                    }
                    info.Login.UserAccessLogin = user;
                    info.Login.UserAccessPassword = password;
                    if (TryLogin(info))
                    {
                        info.Login.GetLogin = user;
                        info.Login.GetPassword = password;
                        DeviceConnection.Instance.UpdateConnection(info);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                if (sender != null)
                    sender.Result = ex;
                return false;
            }
        }

        private static bool TryLogin(ConnectionInfo info)
        {
            return LoginController.GetLoginController(info.GetAdaptorParams(), info.ModelName, info.DeviceId)
                .Login(LoginController.LoginLevel.User, LoginController.LoginLevel.User);
        }
    }

    /// <summary>
    /// Asks for the user name and password of a device.
    /// </summary>
    public class LoginDialog : Form
    {
        private readonly TextBox user = new TextBox { Width = 200 }, password = new TextBox { Width = 200, UseSystemPasswordChar = true };

        private LoginDialog(string device)
        {
            Text = LocalizeManager.GetLocalized("Login");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(340, 150);
            TableLayoutPanel fields = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill };
            fields.Controls.Add(new Label { Text = string.Format(LocalizeManager.GetLocalized("login_refused"), device), AutoSize = true }, 0, 0);
            fields.SetColumnSpan(fields.GetControlFromPosition(0, 0), 2);
            fields.Controls.Add(new Label { Text = LocalizeManager.GetLocalized("Login User Name"), AutoSize = true }, 0, 1);
            fields.Controls.Add(user, 1, 1);
            fields.Controls.Add(new Label { Text = LocalizeManager.GetLocalized("Login Password"), AutoSize = true }, 0, 2);
            fields.Controls.Add(password, 1, 2);
            DialogButtons.Add(this, fields, null);
        }

        public LoginDialog() : this(string.Empty) { }
        public string HeaderText { set { Text = value; } }
        public string Login { get { return user.Text; } }

        public static DialogResult Ask(string device, ref string userName, ref string userPassword)
        {
            using (LoginDialog dialog = new LoginDialog(device))
            {
                dialog.user.Text = userName;
                dialog.password.Text = userPassword;
                DialogResult result = dialog.ShowDialog();
                userName = dialog.user.Text;
                userPassword = dialog.password.Text;
                return result;
            }
        }
    }
}
