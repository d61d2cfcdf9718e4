using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Core.Workbench
{
    /// <summary>
    /// A command run from a menu item of the add-in tree.
    /// </summary>
    public abstract class AbstractKMMenuCommand : AbstractMenuCommand
    {
    }

    /// <summary>
    /// A command run from a toolbar item of the add-in tree; ToolbarItem is the button that runs it.
    /// </summary>
    public abstract class AbstractKMToolCommand : AbstractCommand
    {
        public object ToolbarItem { get; set; }
    }

    /// <summary>
    /// File > Export Workspace: each import/export extension writes its data into the chosen folder.
    /// </summary>
    public class ExportWorkspaceCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                if (dialog.ShowDialog(WorkbenchForm.Instance) == DialogResult.OK)
                    Workspace.WorkspaceManager.Export(dialog.SelectedPath);
        }
    }

    /// <summary>
    /// File > Import Workspace: each import/export extension reads its data back from the chosen folder; the open
    /// view then shows it.
    /// </summary>
    public class ImportWorkspaceCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                if (dialog.ShowDialog(WorkbenchForm.Instance) == DialogResult.OK)
                {
                    Workspace.WorkspaceManager.Import(dialog.SelectedPath);
                    WorkbenchForm.Instance.ShowSelectedNode();
                }
        }
    }

    /// <summary>
    /// File > Refresh Workspace: each refresh extension brings its data up to date with the devices, behind a progress window.
    /// </summary>
    public class RefreshWorkspaceCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            using (LoadingWindow window = new LoadingWindow())
            {
                Workspace.Migration.RefreshBackgroundWorker worker = new Workspace.Migration.RefreshBackgroundWorker();
                // closed from the worker itself: its completion is posted to a synchronization context
                // that Mono shares between the threads of a process, which can be one that has ended
                worker.DoWork += delegate
                {
                    try { Workspace.WorkspaceManager.Refresh(worker); }
                    finally { window.CloseProgress(); }
                };
                worker.ProgressChanged += delegate(object sender, ProgressChangedEventArgs e) { window.SendProgress(e.ProgressPercentage); };
                window.SetWindowCaption(LocalizeManager.GetLocalized("Refresh Workspace"));
                window.SetProgressMaximum(100);
                window.Shown += delegate { worker.RunWorkerAsync(); };
                window.ShowDialog(WorkbenchForm.Instance);
            }
        }
    }

    /// <summary>
    /// The active view of the main window, for the commands of the View and Edit menus.
    /// </summary>
    public abstract class ManagerViewCommand : AbstractKMMenuCommand
    {
        protected DefaultManagerView View
        {
            get { return WorkbenchForm.Instance.ActiveManagerView as DefaultManagerView ?? new DefaultManagerView(); }
        }
    }

    public class RefreshViewCommand : ManagerViewCommand
    {
        public override void Run() { if (View.IsRefreshEnabled) View.RefreshCommand(); }
    }

    public class RefreshAllViewCommand : ManagerViewCommand
    {
        public override void Run() { if (View.IsRefreshAllEnabled) View.RefreshAllCommand(); }
    }

    public class RemoveFromViewMenuCommand : ManagerViewCommand
    {
        public override void Run() { if (View.IsRemoveFromViewEnabled) View.RemoveFromViewCommand(); }
    }

    public class DeleteQuickViewCommand : ManagerViewCommand
    {
        public override void Run() { WorkbenchForm.Instance.DeleteQuickView(WorkbenchForm.Instance.SelectedQuickView); }
    }

    public class CutCommand : ManagerViewCommand
    {
        public override void Run() { View.Cut(); }
    }

    public class CopyCommand : ManagerViewCommand
    {
        public override void Run() { View.Copy(); }
    }

    public class PasteCommand : ManagerViewCommand
    {
        public override void Run() { View.Paste(); }
    }

    public class SelectAllCommand : ManagerViewCommand
    {
        public override void Run() { View.SelectAll(); }
    }

    public class QuickSearchCommand : ManagerViewCommand
    {
        public override void Run() { View.FocusQuickSearch(); }
    }

    /// <summary>
    /// Edit > Search: filters the active view by a criteria expression (e.g. MODEL_NAME LIKE 'FV*'),
    /// which a dynamic quick view then keeps.
    /// </summary>
    public class SearchCommand : ManagerViewCommand
    {
        public override void Run()
        {
            using (Form form = new Form())
            {
                TextBox criteria = new TextBox { Text = View.SearchCriteria, Dock = DockStyle.Top };
                Button ok = new Button { Text = LocalizeManager.GetLocalized("OK"), DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Text = LocalizeManager.GetLocalized("Search");
                form.ClientSize = new System.Drawing.Size(400, 56);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.Add(criteria);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(WorkbenchForm.Instance) == DialogResult.OK)
                    View.Search(criteria.Text.Trim());
            }
        }
    }

    /// <summary>
    /// File > Exit: closes the main window.
    /// </summary>
    public class ExitCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            WorkbenchForm.Instance.Close();
        }
    }
}

namespace Fenvevo.Core.Workbench.Gui
{
    /// <summary>
    /// Toolbar button of a codon: label (shown as tooltip when there is an icon), icon, tooltip, the command run on click,
    /// conditions on Enabled/Visible.
    /// </summary>
    public class ToolbarButton : ToolStripButton, IStatusUpdate
    {
        private readonly object caller;
        private readonly Codon codon;

        public ToolbarButton(object caller, Codon codon)
        {
            this.caller = caller;
            this.codon = codon;
            Name = codon.Id;
            if (codon.Properties.Contains("label"))
                Text = ResourceService.Parse(codon.Properties["label"]);
            if (codon.Properties.Contains("tooltip"))
                ToolTipText = ResourceService.Parse(codon.Properties["tooltip"]);
            if (codon.Properties.Contains("icon"))
            {
                Image = ResourceService.GetBitmap(codon.Properties["icon"]);
                DisplayStyle = ToolStripItemDisplayStyle.Image; // the label is its tooltip
            }
            UpdateStatus();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ICommand command = (ICommand)codon.AddIn.CreateObject(codon.Properties["class"]);
            command.Owner = caller;
            AbstractKMToolCommand toolCommand = command as AbstractKMToolCommand;
            if (toolCommand != null)
                toolCommand.ToolbarItem = this;
            command.Run();
        }

        public void UpdateStatus()
        {
            ConditionFailedAction action = codon.GetFailedAction(caller);
            Visible = action != ConditionFailedAction.Exclude;
            Enabled = action != ConditionFailedAction.Disable;
            foreach (Condition condition in codon.Conditions)
            {
                if (condition.Properties.Contains("new_control_caption"))
                    Text = condition.Properties["new_control_caption"];
                Checked = condition.Properties["checked"] == "true";
            }
        }
    }

    public class ToolbarItemDoozer : IDoozer
    {
        public bool HandleConditions
        {
            get { return true; }
        }

        public object BuildItem(object caller, Codon codon, ArrayList subItems)
        {
            if (codon.Properties["type"] == "Separator")
                return new ToolStripSeparator();
            return new ToolbarButton(caller, codon);
        }
    }
}
