using System.ComponentModel;
using System.IO;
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
        public const string IMPORT_EXPORT_PATH = "/Fenvevo/Workspace/ImportExport";
        public const string REFRESH_PATH = "/Fenvevo/Workspace/Refresh";
        public const string EXPORT_FILE = "Workspace.xml";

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

        /// <summary>
        /// Has each refresh extension bring its data up to date with the workspace's devices, each
        /// reporting over its share of 0..100 % (its FeatureName is its codon id).
        /// </summary>
        public static void Refresh(Migration.RefreshBackgroundWorker worker)
        {
            AddInTreeNode node = AddInTree.GetTreeNode(REFRESH_PATH, false);
            if (node == null)
                return;
            for (int i = 0; i < node.Codons.Count && !worker.CancellationPending; i++)
            {
                ExtensionPoints.IWSRefresh extension = (ExtensionPoints.IWSRefresh)node.Codons[i].BuildItem(null, null);
                ExtensionPoints.IWSFeature feature = extension as ExtensionPoints.IWSFeature;
                if (feature != null)
                    feature.FeatureName = node.Codons[i].Id;
                extension.RefreshWSData(worker, 100 * i / node.Codons.Count, 100 * (i + 1) / node.Codons.Count);
            }
        }

        /// <summary>
        /// Has each import/export extension write its data into the folder; what they return is
        /// saved there in Workspace.xml under their codon ids.
        /// </summary>
        public static void Export(string dir)
        {
            Directory.CreateDirectory(dir);
            Properties exported = new Properties();
            AddInTreeNode node = AddInTree.GetTreeNode(IMPORT_EXPORT_PATH, false);
            if (node != null)
                foreach (Codon codon in node.Codons)
                    exported.Set(codon.Id, ((IWSImportExport)codon.BuildItem(null, null)).GetExportData(dir));
            exported.Save(Path.Combine(dir, EXPORT_FILE));
        }

        /// <summary>
        /// Hands each import/export extension the data it exported into the folder.
        /// </summary>
        public static void Import(string dir)
        {
            Properties exported = Properties.Load(Path.Combine(dir, EXPORT_FILE));
            AddInTreeNode node = AddInTree.GetTreeNode(IMPORT_EXPORT_PATH, false);
            if (node != null)
                foreach (Codon codon in node.Codons)
                {
                    Properties data = exported.Get<Properties>(codon.Id, null);
                    if (data != null)
                        ((IWSImportExport)codon.BuildItem(null, null)).ProcessImportData(data, dir);
                }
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
