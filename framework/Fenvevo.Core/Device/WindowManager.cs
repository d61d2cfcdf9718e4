/*
 * Keeps a process-wide dictionary from string keys to open dialog forms, reached through the
 * single static instance. GenerateKey builds keys from a form type and ids. GetDialogWindow,
 * IsMaximumWindowsOpened and SetDialogWindow all read or write the same dictionary. An entry
 * leaves it when its form closes or through RemoveDialogWindow.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager
{
    public interface IWindowManager
    {
        string GenerateKey(Type formType, params string[] ids);
        Form GetDialogWindow(string key);
        void SetDialogWindow(string key, Form form);
        void RemoveDialogWindow(string key);
        bool IsMaximumWindowsOpened(Type formType);
        void CenterFormTo(Form form, Form owner);
    }

    /// <summary>
    /// Keeps one modeless dialog open per key (dialog type and ids), up to a number per type.
    /// </summary>
    public class WindowManager : IWindowManager
    {
        /// <summary>
        /// The per-type limit IsMaximumWindowsOpened compares against.
        /// </summary>
        public const int MAXIMUM_WINDOWS = 10;
        /// <summary>
        /// Created once when the type is initialised; Instance() returns this same object each
        /// time.
        /// </summary>
        private static readonly WindowManager instance = new WindowManager();
        private readonly Dictionary<string, Form> windows = new Dictionary<string, Form>();

        public static IWindowManager Instance()
        {
            return instance;
        }

        public static void SetFormIcon(Form form)
        {
            // The icon is left unchanged when no workbench form exists.
            if (Fenvevo.Core.Workbench.WorkbenchForm.Instance != null)
                form.Icon = Fenvevo.Core.Workbench.WorkbenchForm.Instance.Icon;
        }

        public string GenerateKey(Type formType, params string[] ids)
        {
            // Type Foo.Bar with ids "3" and "7" gives "Foo.Bar|3|7"; with no ids it gives
            // "Foo.Bar|".
            return formType.FullName + "|" + string.Join("|", ids);
        }

        public Form GetDialogWindow(string key)
        {
            Form form;
            // A disposed form still in the dictionary is reported as absent, but its entry is not
            // removed here.
            return windows.TryGetValue(key, out form) && !form.IsDisposed ? form : null;
        }

        public void SetDialogWindow(string key, Form form)
        {
            // Replaces any form already stored under the key.
            windows[key] = form;
            // Frees the key once the form closes.
            form.FormClosed += delegate { windows.Remove(key); };
        }

        public void RemoveDialogWindow(string key)
        {
            windows.Remove(key);
        }

        public bool IsMaximumWindowsOpened(Type formType)
        {
            int count = 0;
            foreach (Form form in windows.Values)
                if (form.GetType() == formType && !form.IsDisposed)
                    count++;
            return count >= MAXIMUM_WINDOWS;
        }

        public void CenterFormTo(Form form, Form owner)
        {
            // Without an owner the form's position is left as it is.
            if (owner == null)
                return;
            form.StartPosition = FormStartPosition.Manual;
            // Owner at (100,100) sized 800×600 with a 400×300 form gives (300,250). A form larger
            // than its owner gets negative offsets and extends past the owner's left and top
            // edges.
            form.Location = new Point(owner.Left + (owner.Width - form.Width) / 2, owner.Top + (owner.Height - form.Height) / 2);
        }
    }
}
