/*
 * Gives the workspace folder and a few product settings read from the settings store.
 * WorkspaceDirectory is worked out on its first read from the environment and then cached until
 * something sets it. WorkspaceProperty hands out the workspace's Properties, creating and storing
 * an empty set the first time none is stored, so callers always get a set back and never null.
 */
using System;
using System.IO;
using ICSharpCode.Core;

namespace Fenvevo.Core.Services.Configuration
{
    /// <summary>
    /// The workspace's own settings (saved views and such), kept in the settings store.
    /// </summary>
    public class WorkspaceProperty
    {
        private const string WORKSPACE_PROPERTIES = "Workspace";

        public Properties Properties
        {
            get
            {
                Properties properties = PropertyService.Get<Properties>(WORKSPACE_PROPERTIES, null);
                // With nothing stored under the key, an empty set is stored at once, so that later
                // reads find it instead of null.
                if (properties == null)
                {
                    properties = new Properties();
                    PropertyService.Set(WORKSPACE_PROPERTIES, properties);
                }
                return properties;
            }
        }
    }

    public static class Configuration
    {
        private static string workspaceDirectory;
        private static readonly WorkspaceProperty workspaceProperty = new WorkspaceProperty();

        /// <summary>
        /// The workspace folder: the FENVEVO_WORKSPACE environment setting, else a folder in the user's home.
        /// </summary>
        public static string WorkspaceDirectory
        {
            get
            {
                // The cached value wins: a change of FENVEVO_WORKSPACE after the first read has no
                // effect. Setting null makes the next read work the folder out again.
                if (workspaceDirectory == null)
                {
                    string dir = Environment.GetEnvironmentVariable("FENVEVO_WORKSPACE");
                    // An empty variable counts as unset and falls back to the home folder.
                    if (string.IsNullOrEmpty(dir))
                        dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "FenvevoWorkspace");
                    workspaceDirectory = dir;
                }
                return workspaceDirectory;
            }
            set { workspaceDirectory = value; }
        }

        public static WorkspaceProperty WorkspaceProperty
        {
            get { return workspaceProperty; }
        }

        public static bool Oem
        {
            get { return PropertyService.Get("Oem", false); }
        }

        public static string ProductLabel
        {
            get { return PropertyService.Get("ProductLabel", "Fenvevo"); }
        }
    }
}
