using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.Core;

namespace Fenvevo.Core.Workbench
{
    /// <summary>
    /// The main window: menu and toolbar from the add-in tree, the tree of views on the left,
    /// the active view's content on the right and a status bar.
    /// </summary>
    public class WorkbenchForm : Form
    {
        public const string MAIN_MENU_PATH = "/Fenvevo/Workbench/MainMenu";
        public const string TOOLBAR_PATH = "/Fenvevo/Workbench/Toolbar";
        public const string MANAGER_VIEWS_PATH = "/Fenvevo/Workbench/ManagerViews";

        private static WorkbenchForm instance;

        private readonly MenuStrip mainMenu = new MenuStrip();
        private readonly ToolStrip toolbar = new ToolStrip();
        private readonly StatusStrip statusBar = new StatusStrip();
        private readonly ToolStripStatusLabel statusLabel = new ToolStripStatusLabel();
        private readonly SplitContainer split = new SplitContainer();
        private readonly TreeView viewTree = new TreeView();
        private readonly List<IManagerView> managerViews = new List<IManagerView>();
        private IManagerView activeManagerView;

        public static WorkbenchForm Instance
        {
            get { return instance; }
        }

        public WorkbenchForm()
        {
            instance = this;
            Text = "Fenvevo";
            Size = new Size(1024, 700);
            split.Dock = DockStyle.Fill;
            split.FixedPanel = FixedPanel.Panel1;
            Load += delegate { split.SplitterDistance = 220; };
            viewTree.Dock = DockStyle.Fill;
            viewTree.HideSelection = false;
            viewTree.AfterSelect += delegate(object sender, TreeViewEventArgs e) { ShowManagerView(e.Node.Tag as IManagerView); };
            split.Panel1.Controls.Add(viewTree);
            statusBar.Items.Add(statusLabel);
            Controls.Add(split);
            Controls.Add(toolbar);
            Controls.Add(mainMenu);
            Controls.Add(statusBar);
            MainMenuStrip = mainMenu;

            MenuService.AddItemsToMenu(mainMenu.Items, this, MAIN_MENU_PATH);
            AddInTreeNode toolbarNode = AddInTree.GetTreeNode(TOOLBAR_PATH, false);
            if (toolbarNode != null)
                toolbar.Items.AddRange(ToolbarService.CreateToolStripItems(this, toolbarNode));
            foreach (IManagerView view in AddInTree.BuildItems(MANAGER_VIEWS_PATH, this, false))
            {
                TreeNode node = new TreeNode(view.Text);
                node.Tag = view;
                view.TreeNodeData = node;
                viewTree.Nodes.Add(node);
                managerViews.Add(view);
            }
        }

        public IManagerView ActiveManagerView
        {
            get { return activeManagerView; }
            set { activeManagerView = value; }
        }

        /// <summary>
        /// The view of the selected node of the view tree.
        /// </summary>
        public IManagerView SelectedManagerView
        {
            get { return viewTree.SelectedNode == null ? null : viewTree.SelectedNode.Tag as IManagerView; }
        }

        public IManagerView GetManagerView(string viewId)
        {
            return managerViews.Find(view => view.ViewId == viewId);
        }

        public void SelectManagerView(string viewId)
        {
            IManagerView view = GetManagerView(viewId);
            if (view != null)
                viewTree.SelectedNode = view.TreeNodeData;
        }

        public void WriteStatusMessage(string message)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(WriteStatusMessage), message);
            else
                statusLabel.Text = message;
        }

        private void ShowManagerView(IManagerView view)
        {
            if (view == null)
                return;
            ActiveManagerView = view;
            view.Select(null);
            split.Panel2.Controls.Clear();
            Control content = view.ContentView;
            if (content != null)
            {
                content.Dock = DockStyle.Fill;
                split.Panel2.Controls.Add(content);
            }
            view.UpdateToolbar();
            ToolbarService.UpdateToolbar(toolbar);
        }
    }
}
