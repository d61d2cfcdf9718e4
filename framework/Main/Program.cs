using System;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;

namespace Fenvevo
{
    /// <summary>
    /// Starts the workbench: the framework, the add-ins and the main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            WorkbenchStartup.Start(AppDomain.CurrentDomain.BaseDirectory, null);
            try
            {
                Application.Run(new WorkbenchForm());
            }
            finally
            {
                WorkbenchStartup.Stop();
            }
        }
    }
}
