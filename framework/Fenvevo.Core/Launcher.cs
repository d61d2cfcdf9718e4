using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Core.Launcher
{
    public enum OperationType
    {
        Normal,
        BeforePrint,
        Notification
    }

    /// <summary>
    /// A job that can be run from the command line instead of the main window; the add-ins register
    /// launchers as Class codons under /Fenvevo/Launchers.
    /// </summary>
    public interface ILauncher
    {
        string Name { get; }
        string TranslatedName { get; }
        OperationType Type { get; }
        bool Supported(string address);

        /// <summary>Null when the arguments will do, else the message to show.</summary>
        string ValidateParam(Dictionary<string, string[]> args);

        /// <summary>Null when there is nothing to tell, else the message to show.</summary>
        string Launch(Dictionary<string, string[]> args, LauncherAppContext appContext);
    }

    /// <summary>
    /// What a launcher may do with the program while it runs: close the splash screen before it shows a window.
    /// </summary>
    public class LauncherAppContext
    {
        public Form SplashScreen { get; set; }

        public void CloseSplashScreen()
        {
            if (SplashScreen != null && !SplashScreen.IsDisposed)
                SplashScreen.Close();
        }
    }

    /// <summary>
    /// Runs a launcher from the command line: Fenvevo.exe --launch NAME [-w WORKSPACE] [-KEY VALUE...]...,
    /// e.g. --launch RefreshAccounts -w ~/ws -a 10.0.0.5 10.0.0.6 -sp. Each -KEY takes the values up to
    /// the next -KEY; -w is the workspace directory.
    /// </summary>
    public static class LauncherManager
    {
        public const string LAUNCHERS_PATH = "/Fenvevo/Launchers";
        public const string LAUNCH_OPTION = "--launch";

        public static Dictionary<string, string[]> ParseArguments(string[] args, int start)
        {
            Dictionary<string, List<string>> values = new Dictionary<string, List<string>>();
            string key = null;
            for (int i = start; i < args.Length; i++)
            {
                if (args[i].StartsWith("-"))
                    values[key = args[i].TrimStart('-')] = new List<string>();
                else if (key != null)
                    values[key].Add(args[i]);
            }
            Dictionary<string, string[]> result = new Dictionary<string, string[]>();
            foreach (KeyValuePair<string, List<string>> pair in values)
                result[pair.Key] = pair.Value.ToArray();
            return result;
        }

        /// <summary>
        /// Starts the framework in the workspace, runs the named launcher and stops; returns the exit code
        /// (0 done, 1 the launcher's message was written to the error output, 2 no such launcher).
        /// </summary>
        public static int Run(string applicationDirectory, string[] commandLine)
        {
            string name = commandLine.Length > 1 ? commandLine[1] : "";
            Dictionary<string, string[]> args = ParseArguments(commandLine, 2);
            if (args.ContainsKey("w") && args["w"].Length > 0)
                Configuration.WorkspaceDirectory = args["w"][0];
            WorkbenchStartup.Start(applicationDirectory, null);
            try
            {
                foreach (ILauncher launcher in AddInTree.BuildItems(LAUNCHERS_PATH, null, false))
                {
                    if (launcher.Name != name)
                        continue;
                    string message = launcher.ValidateParam(args) ?? launcher.Launch(args, new LauncherAppContext());
                    if (message == null)
                        return 0;
                    Console.Error.WriteLine(message);
                    return 1;
                }
                Console.Error.WriteLine("No launcher " + name);
                return 2;
            }
            finally
            {
                WorkbenchStartup.Stop();
            }
        }
    }
}
