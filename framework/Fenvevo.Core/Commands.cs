using System;
using System.Collections;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench.Gui;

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
    /// File > Import Workspace: each import/export extension reads its data back from the chosen folder.
    /// </summary>
    public class ImportWorkspaceCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                if (dialog.ShowDialog(WorkbenchForm.Instance) == DialogResult.OK)
                    Workspace.WorkspaceManager.Import(dialog.SelectedPath);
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
    /// Toolbar button of a codon: label, icon, tooltip, the command run on click, conditions on Enabled/Visible.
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
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                TextImageRelation = TextImageRelation.ImageAboveText;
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
        public object BuildItem(object caller, Codon codon, ArrayList subItems)
        {
            if (codon.Properties["type"] == "Separator")
                return new ToolStripSeparator();
            return new ToolbarButton(caller, codon);
        }
    }
}
