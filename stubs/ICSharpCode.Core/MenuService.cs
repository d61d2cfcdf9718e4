// Stand-in for ICSharpCode.Core (not served by any registry): menus and toolbars built from codons.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ICSharpCode.Core
{
    public interface ICommand
    {
        object Owner { get; set; }
        void Run();
    }

    public abstract class AbstractCommand : ICommand
    {
        public object Owner { get; set; }
        public abstract void Run();
    }

    public abstract class AbstractMenuCommand : AbstractCommand
    {
    }

    /// <summary>
    /// An item whose state follows its conditions.
    /// </summary>
    public interface IStatusUpdate
    {
        void UpdateStatus();
    }

    /// <summary>
    /// Menu item of a codon: label, icon, tooltip, shortcut (e.g. Control|A), the command run on click, conditions on Enabled/Visible.
    /// </summary>
    public class MenuCommand : ToolStripMenuItem, IStatusUpdate
    {
        private readonly object caller;
        private readonly Codon codon;

        public MenuCommand(object caller, Codon codon, ArrayList subItems)
        {
            this.caller = caller;
            this.codon = codon;
            Text = ResourceService.Parse(codon.Properties["label"]);
            if (codon.Properties.Contains("tooltip"))
                ToolTipText = ResourceService.Parse(codon.Properties["tooltip"]);
            if (codon.Properties.Contains("icon"))
                Image = ResourceService.GetBitmap(codon.Properties["icon"]);
            if (codon.Properties.Contains("shortcut"))
                ShortcutKeys = (Keys)Enum.Parse(typeof(Keys), codon.Properties["shortcut"].Replace('|', ','));
            foreach (object item in subItems)
                DropDownItems.Add((ToolStripItem)item);
            if (subItems.Count > 0)
                DropDownOpening += delegate { MenuService.UpdateStatus(DropDownItems); };
            UpdateStatus();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!codon.Properties.Contains("class"))
                return;
            // A new command object is created on every click here; the library's MenuCommand
            // creates it once and reuses it.
            ICommand command = (ICommand)codon.AddIn.CreateObject(codon.Properties["class"]);
            command.Owner = caller;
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

    public class MenuItemDoozer : IDoozer
    {
        public bool HandleConditions
        {
            get { return true; }
        }

        public object BuildItem(object caller, Codon codon, ArrayList subItems)
        {
            // Only the Separator type is told apart here; the library also builds check boxes,
            // submenus and builder items by type.
            if (codon.Properties["type"] == "Separator")
                return new ToolStripSeparator();
            return new MenuCommand(caller, codon, subItems);
        }
    }

    public static class MenuService
    {
        public static void AddItemsToMenu(ToolStripItemCollection collection, object owner, string addInTreePath)
        {
            foreach (ToolStripItem item in AddInTree.BuildItems(addInTreePath, owner, false))
                collection.Add(item);
        }

        public static void UpdateStatus(IEnumerable items)
        {
            foreach (object item in items)
            {
                IStatusUpdate update = item as IStatusUpdate;
                if (update != null)
                    update.UpdateStatus();
            }
        }
    }

    public static class ToolbarService
    {
        public static ToolStripItem[] CreateToolStripItems(object owner, AddInTreeNode treeNode)
        {
            return (ToolStripItem[])treeNode.BuildChildItems(owner).ToArray(typeof(ToolStripItem));
        }

        public static void UpdateToolbar(ToolStrip toolStrip)
        {
            MenuService.UpdateStatus(toolStrip.Items);
            toolStrip.Refresh();
        }
    }
}
