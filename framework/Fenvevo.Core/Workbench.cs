using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.Core;
using log4net;
using log4net.Config;
using Fenvevo.Core.Common.Localization;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Workbench.Gui;
using Fenvevo.Core.Workspace;

namespace Fenvevo.Core.Workbench
{
    /// <summary>
    /// Starts and stops the workbench: logging, settings, add-ins, activators and the workspace.
    /// </summary>
    public static class WorkbenchStartup
    {
        public const string SETTINGS_FILE = "Settings.xml";

        private static readonly Dictionary<string, string[]> noArgs = new Dictionary<string, string[]>();

        /// <summary>
        /// Shows the message of an error a command leaves to the program, which goes on (as under .NET; Mono ends a
        /// program that sets no handler).
        /// </summary>
        public static void ShowError(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Sets up logging and settings in the workspace, reads the add-in files and starts their activators.
        /// </summary>
        public static void Start(string applicationDirectory, object owner)
        {
            string workspace = Configuration.WorkspaceDirectory;
            Directory.CreateDirectory(workspace);
            GlobalContext.Properties["WorkspaceDirectory"] = workspace;
            string logConfig = Path.Combine(applicationDirectory, "log4net.config");
            if (File.Exists(logConfig))
                XmlConfigurator.Configure(new FileInfo(logConfig));
            PropertyService.Load(Path.Combine(workspace, SETTINGS_FILE));
            DbControllerFactory.CreateDatabase();

            ResourceService.RegisterNeutralStrings(CommonStringResourceManager.StringResourceManager);
            AddInTree.Doozers["ToolbarItem"] = new ToolbarItemDoozer();
            AddInTree.Doozers["ManagerView"] = new ManagerViewDoozer();
            AddInTree.Load(Path.Combine(applicationDirectory, "AddIns"));
            PluginManager.Initialize(owner, noArgs);
            PluginManager.Start(noArgs);
            SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
            WorkspaceManager.Open();
        }

        /// <summary>
        /// Closes the workspace, stops the activators and saves the settings.
        /// </summary>
        public static void Stop()
        {
            WorkspaceManager.Close();
            PluginManager.Stop(noArgs);
            SchedulerManagerFactory.GetSchedulerManager().Shutdown();
            PropertyService.Save();
            LogManager.Shutdown();
        }
    }
}
