using System;
using System.Windows.Forms;
using Fenvevo.Core.Launcher;
using Fenvevo.Core.Workbench;

namespace Fenvevo
{
    /// <summary>
    /// Starts the workbench: the framework, the add-ins and the main window; or, with --launch NAME,
    /// runs that launcher's job without the main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // first: a launcher runs where no display is (a scheduled refresh); only its -sp progress window needs one
            if (args.Length > 0 && args[0] == LauncherManager.LAUNCH_OPTION)
                return LauncherManager.Run(AppDomain.CurrentDomain.BaseDirectory, args);
            Application.EnableVisualStyles();
            Application.ThreadException += WorkbenchStartup.ShowError;
            WorkbenchStartup.Start(AppDomain.CurrentDomain.BaseDirectory, null);
            try
            {
                Application.Run(new WorkbenchForm());
            }
            finally
            {
                WorkbenchStartup.Stop();
            }
            return 0;
        }
    }
}
