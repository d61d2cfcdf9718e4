using System.ComponentModel;
using ICSharpCode.Core;

namespace Fenvevo.Core.Workspace
{
    /// <summary>
    /// A workspace extension told when the workspace is opened and closed.
    /// </summary>
    public interface IWSLoadUnload
    {
        void OnLoaded();
        void OnUnload();
    }

    /// <summary>
    /// A workspace extension that exports its data with the workspace and imports it back.
    /// </summary>
    public interface IWSImportExport
    {
        Properties GetExportData(string exportDir);
        void ProcessImportData(Properties wsData, string importDir);
    }

    /// <summary>
    /// Opens and closes the workspace through the extensions registered under the workspace paths.
    /// </summary>
    public static class WorkspaceManager
    {
        public const string LOAD_UNLOAD_PATH = "/Fenvevo/Workspace/LoadUnload";

        private static System.Collections.ArrayList loaded = new System.Collections.ArrayList();

        public static void Open()
        {
            loaded = AddInTree.BuildItems(LOAD_UNLOAD_PATH, null, false);
            foreach (IWSLoadUnload extension in loaded)
                extension.OnLoaded();
        }

        public static void Close()
        {
            foreach (IWSLoadUnload extension in loaded)
                extension.OnUnload();
            loaded.Clear();
        }
    }
}

namespace Fenvevo.Core.Workspace.ExtensionPoints
{
    public interface IWSFeature
    {
        string FeatureName { get; set; }
    }

    /// <summary>
    /// A workspace extension that brings its data up to date with the workspace's devices.
    /// </summary>
    public interface IWSRefresh
    {
        void RefreshWSData(Migration.RefreshBackgroundWorker bgwImport, int nStartProgress, int nEndProgress);
    }
}

namespace Fenvevo.Core.Workspace.Migration
{
    public class RefreshBackgroundWorker : BackgroundWorker
    {
        public RefreshBackgroundWorker()
        {
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
        }
    }
}
