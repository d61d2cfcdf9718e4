using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.Core;
using log4net;
using log4net.Config;
using Fenvevo.Core.Common.Localization;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Workbench.Gui;
using WELMEVIO.SetupToolUtilites;

namespace WELMEVIO.SetupTool
{
    /// <summary>
    /// Starts the setup tool (bin/SetupTool.exe): logging, its settings, the texts, the add-ins of its editor (parts 013
    /// and 014, SetupToolAddIns/) and of the copiers its templates use (the workbench's AddIns/), then its window,
    /// MainForm. Its mode is chosen by MainForm from the profile file beside the program (SetupToolConf or IDRConf).
    /// </summary>
    public static class Program
    {
        public const string SETTINGS_FILE = "SetupTool.xml";

        /// <summary>The add-in files read, in this order: the editor's, then the copiers' and their dialogs'.</summary>
        public static readonly string[] AddInFiles =
        {
            @"SetupToolAddIns\MSTE.MultisetTemplateEditorUtilites.addin",
            @"SetupToolAddIns\WELMEVIO.SetupToolUtilites.addin",
            @"AddIns\Fenvevo.Account.Applications.DeviceAccountingSettings.addin",
            @"AddIns\Fenvevo.Account.Applications.DeviceAccounts.addin",
            @"AddIns\Fenvevo.Account.Applications.AccountProperties.addin",
            @"AddIns\Fenvevo.Account.Applications.MultiSet.Copiers.addin",
        };

        private static readonly Dictionary<string, string[]> noArgs = new Dictionary<string, string[]>();

        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.ThreadException += Fenvevo.Core.Workbench.WorkbenchStartup.ShowError;
            Start(AppDomain.CurrentDomain.BaseDirectory);
            try
            {
                Application.Run(MainForm.Instance);
            }
            finally
            {
                PluginManager.Stop(noArgs);
                LogManager.Shutdown();
            }
            return 0;
        }

        /// <summary>
        /// Sets up what MainForm needs. What a host already set up (the workbench in the same process) is kept: its
        /// log, settings and texts; add-in files already read are not read again.
        /// </summary>
        public static void Start(string applicationDirectory)
        {
            if (!LogManager.GetRepository().Configured)
            {
                Directory.CreateDirectory(Configuration.WorkspaceDirectory);
                GlobalContext.Properties["WorkspaceDirectory"] = Configuration.WorkspaceDirectory;
                string logConfig = Path.Combine(applicationDirectory, "log4net.config");
                if (File.Exists(logConfig))
                    XmlConfigurator.Configure(new FileInfo(logConfig));
            }
            if (PropertyService.ConfigFile == null)
            {
                PropertyService.Load(Path.Combine(applicationDirectory, SETTINGS_FILE));
                ResourceService.RegisterNeutralStrings(CommonStringResourceManager.StringResourceManager);
                AddInTree.Doozers["ToolbarItem"] = new ToolbarItemDoozer();
            }
            foreach (string file in AddInFiles)
            {
                string path = Path.GetFullPath(Path.Combine(applicationDirectory, file.Replace('\\', Path.DirectorySeparatorChar)));
                if (AddInTree.AddIns.Exists(a => Path.GetFullPath(a.FileName) == path))
                    continue;
                AddInTree.LoadFile(path);
                AddIn addIn = AddInTree.AddIns[AddInTree.AddIns.Count - 1];
                string className = addIn.Properties["activator"];
                if (string.IsNullOrEmpty(className))
                    continue;
                IActivator activator = (IActivator)addIn.CreateObject(className);
                activator.Initialize(noArgs);
                activator.Start(noArgs);
                PluginManager.Activators.Add(activator);
            }
        }
    }
}
