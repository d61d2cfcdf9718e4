/*
 * Four WinForms dialogs for the setup tools. The first is a start-up gate that compares typed text
 * with a password handed in by the caller. The second writes a new password, encrypted and
 * Base64-encoded, into the IDRConf XML file in the application base directory. The third is an
 * About box, and the fourth is a marquee progress window that hides instead of closing. The three
 * dialogs with buttons pass their content control, and an OK callback where they have one, to
 * DialogButtons.Add, which lays them out. The OK callbacks set DialogResult only when their check
 * succeeds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace WELMEVIO.SetupToolUtilites
{
    /// <summary>
    /// ID Register's start-up gate: OK only with the password of IDRConf (MainForm decrypts it); Cancel closes the tool.
    /// </summary>
    public class PasswordDlg : Form
    {
        /// <summary>
        /// Held as given and compared verbatim by Check; a null value never equals the box text, so
        /// every entry would then be refused.
        /// </summary>
        private readonly string password;
        private readonly TextBox tbxPassword = new TextBox { PasswordChar = '*', Dock = DockStyle.Top };

        public PasswordDlg(string password)
        {
            this.password = password;
            Text = LocalizeManager.GetLocalized("password_dialog_title");
            ClientSize = new Size(300, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // The text box is the dialog's only content, and OK runs Check instead of closing
            // directly.
            Fenvevo.Device.Applications.CommonDeviceProperties.DialogButtons.Add(this, tbxPassword, (s, e) => Check());
        }

        /// <summary>The password typed.</summary>
        public string Password
        {
            get { return tbxPassword.Text; }
            set { tbxPassword.Text = value; }
        }

        /// <summary>OK: a wrong password is refused (the dialog stays).</summary>
        public void Check()
        {
            // String == is ordinal and case-sensitive, so "Abc" and "abc" differ; an empty
            // password accepts an empty box.
            if (tbxPassword.Text == password)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show(this, LocalizeManager.GetLocalized("incorrect_password"), LocalizeManager.GetLocalized("error_dialog_title"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Selecting the wrong entry lets the next keystrokes replace it.
            tbxPassword.SelectAll();
        }
    }

    /// <summary>
    /// ID Register's Password menu: sets the start-up password (typed twice) as the PW element of IDRConf, encrypted as
    /// MainForm reads it (the same key derivation, Rijndael with its default sizes, Base64).
    /// </summary>
    public class PasswordEditDlg : Form
    {
        private readonly TextBox tbxPassword = new TextBox { PasswordChar = '*', Width = 200 };
        private readonly TextBox tbxConfirm = new TextBox { PasswordChar = '*', Width = 200 };

        public PasswordEditDlg()
        {
            Text = LocalizeManager.GetLocalized("password_dialog_title");
            ClientSize = new Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.Add(new Label { Text = LocalizeManager.GetLocalized("new_password"), AutoSize = true });
            table.Controls.Add(tbxPassword);
            table.Controls.Add(new Label { Text = LocalizeManager.GetLocalized("confirm_password"), AutoSize = true });
            table.Controls.Add(tbxConfirm);
            Fenvevo.Device.Applications.CommonDeviceProperties.DialogButtons.Add(this, table, (s, e) => Save());
        }

        public string Password
        {
            get { return tbxPassword.Text; }
            set { tbxPassword.Text = value; }
        }

        public string Confirmation
        {
            get { return tbxConfirm.Text; }
            set { tbxConfirm.Text = value; }
        }

        /// <summary>OK: the two entries must match; the password is then written to IDRConf.</summary>
        public void Save()
        {
            // Only equality is checked, so two empty entries pass and an empty password is
            // encrypted and saved.
            if (tbxPassword.Text != tbxConfirm.Text)
            {
                MessageBox.Show(this, LocalizeManager.GetLocalized("incorrect_password"), LocalizeManager.GetLocalized("error_dialog_title"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The file has no extension and lives next to the executable, not in a per-user
            // folder.
            string confFilePath = AppDomain.CurrentDomain.BaseDirectory + "IDRConf";
            XmlDocument doc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // file.
            doc.XmlResolver = null;
            try
            {
                doc.Load(confFilePath);
            }
            catch (Exception)
            {
                // A missing or malformed file is replaced by a bare root, so any other content of
                // a malformed file is lost at Save.
                doc.LoadXml("<IDRConf />");
            }
            // Reuses the first PW child if one exists; otherwise a new one is appended.
            XmlElement pw = doc.DocumentElement["PW"] ?? (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("PW"));
            pw.InnerText = Encrypt(tbxPassword.Text);
            // If Save throws, the exception propagates and DialogResult stays unset.
            doc.Save(confFilePath);
            DialogResult = DialogResult.OK;
        }

        private static string Encrypt(string password)
        {
            RijndaelManaged rijndael = new RijndaelManaged();
            byte[] key, iv;
            // The key and IV come from a fixed passphrase at RijndaelManaged's default 256-bit key
            // and 128-bit block. Any reader of PW must derive the same pair, or existing values
            // become unreadable.
            MainForm.GenerateKeyFromPassword("KEY_PASSWORD_PLACEHOLDER", rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;
            // Defaults are CBC with PKCS7 padding. For example, a 5-byte password pads to one
            // 16-byte block, which encodes to 24 Base64 characters.
            byte[] plain = Encoding.UTF8.GetBytes(password);
            using (ICryptoTransform encryptor = rijndael.CreateEncryptor())
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
        }
    }

    /// <summary>
    /// Help > About: the tool's picture (the Setup Tool's or ID Register's), its name and version.
    /// </summary>
    public class About : Form
    {
        public About(bool isSetupTool)
        {
            Text = LocalizeManager.GetLocalized("about");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 200);
            // The flag selects both the picture and the name shown beside the version.
            Bitmap picture = isSetupTool ? Properties.Resources.about_screen_setup_tool_ : Properties.Resources.about_screen_TA_setup_tool;
            Label name = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = (isSetupTool ? "Setup Tool" : "ID Register") + Environment.NewLine + "Version " + typeof(About).Assembly.GetName().Version
            };
            // With a null callback, no OK check runs.
            Fenvevo.Device.Applications.CommonDeviceProperties.DialogButtons.Add(this, name, null);
            Controls.Add(new PictureBox { Image = picture, Dock = DockStyle.Top, Height = 64, SizeMode = PictureBoxSizeMode.CenterImage });
        }
    }

    /// <summary>
    /// The batch conversion's progress window (MainForm shows it again between files and closes it at the end).
    /// </summary>
    public class ProgressBar : Form
    {
        public ProgressBar()
        {
            Text = LocalizeManager.GetLocalized("initializing");
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 40);
            // Fully qualified because this namespace's own ProgressBar class shadows the WinForms
            // control. Marquee style animates without a value, so no percentage is ever set.
            Controls.Add(new System.Windows.Forms.ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee });
        }

        /// <summary>Hides the window (it may be shown again).</summary>
        public void form_Close()
        {
            // Hide keeps the form undisposed so Show can reuse it, whereas Close on a modeless
            // form would dispose it.
            Hide();
        }
    }
}
