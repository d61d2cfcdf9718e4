/*
 * Builds the main window from the add-in tree in its constructor: the main menu, the toolbar, one
 * root tree node per manager view, and then the quick view nodes restored from the workspace's
 * QV0, QV1, ... entries. Selecting a node runs ShowSelectedNode, which makes that node's view
 * active, puts the view's content on the right and passes the quick view's Properties to the
 * view's Select. Adding, updating, renaming, deleting and dropping onto quick views all change the
 * quickViews list and end in SaveQuickViews, which rewrites the QV entries from that list. The
 * static Instance is the form most recently constructed, which the condition evaluators read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Services.Configuration;

namespace Fenvevo.Core.Workbench
{
    /// <summary>
    /// The main window: menu and toolbar from the add-in tree, the tree of views on the left,
    /// the active view's content on the right and a status bar. Under each view the tree shows its
    /// quick views (saved views), kept in the workspace's Properties as QV0, QV1, ...
    /// </summary>
    public class WorkbenchForm : Form
    {
        public const string MAIN_MENU_PATH = "/Fenvevo/Workbench/MainMenu";
        public const string TOOLBAR_PATH = "/Fenvevo/Workbench/Toolbar";
        public const string MANAGER_VIEWS_PATH = "/Fenvevo/Workbench/ManagerViews";
        private const string CHANGED_MARK = " *";

        /// <summary>
        /// Set by the constructor and never cleared, which is why the condition evaluators also
        /// check IsDisposed.
        /// </summary>
        private static WorkbenchForm instance;

        private readonly MenuStrip mainMenu = new MenuStrip();
        private readonly ToolStrip toolbar = new ToolStrip();
        private readonly StatusStrip statusBar = new StatusStrip();
        private readonly ToolStripStatusLabel statusLabel = new ToolStripStatusLabel();
        private readonly SplitContainer split = new SplitContainer();
        private readonly TreeView viewTree = new TreeView();
        private readonly List<IManagerView> managerViews = new List<IManagerView>();
        private readonly List<QuickView> quickViews = new List<QuickView>();
        private IManagerView activeManagerView;
        private bool selQuickViewChanged, highlightOnly;

        public event EventHandler F1Pressed;

        public static WorkbenchForm Instance
        {
            get { return instance; }
        }

        public WorkbenchForm()
        {
            instance = this;
            Text = ApplicationName;
            Size = new Size(1024, 700);
            KeyPreview = true;
            split.Dock = DockStyle.Fill;
            split.FixedPanel = FixedPanel.Panel1;
            // Selecting the first view on Load raises AfterSelect, so its content is shown as soon
            // as the window appears.
            Load += delegate
            {
                split.SplitterDistance = 220;
                if (viewTree.Nodes.Count > 0)
                    viewTree.SelectedNode = viewTree.Nodes[0];
            };
            viewTree.Dock = DockStyle.Fill;
            viewTree.HideSelection = false;
            viewTree.LabelEdit = true;
            viewTree.AllowDrop = true;
            viewTree.AfterSelect += delegate(object sender, TreeViewEventArgs e) { ShowSelectedNode(); };
            // Only quick view nodes can be renamed; editing a view's own node is cancelled.
            viewTree.BeforeLabelEdit += delegate(object sender, NodeLabelEditEventArgs e) { e.CancelEdit = !(e.Node.Tag is QuickView); };
            viewTree.AfterLabelEdit += OnRenameQuickView;
            viewTree.DragOver += delegate(object sender, DragEventArgs e) { e.Effect = DropTarget(e) != null ? DragDropEffects.Copy : DragDropEffects.None; };
            viewTree.DragDrop += OnDropOnQuickView;
            // DeleteQuickView ignores null, so pressing Delete on a view's own node does nothing.
            viewTree.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Delete) DeleteQuickView(SelectedQuickView); };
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
            // Tag and TreeNodeData link each node and its view both ways; AddQuickViewNode,
            // FindNode and SelectManagerView rely on this link.
            foreach (IManagerView view in AddInTree.BuildItems(MANAGER_VIEWS_PATH, this, false))
            {
                TreeNode node = new TreeNode(view.Text);
                node.Tag = view;
                view.TreeNodeData = node;
                viewTree.Nodes.Add(node);
                managerViews.Add(view);
            }
            Properties workspace = Configuration.WorkspaceProperty.Properties;
            // Loading stops at the first missing index, so with QV0, QV1 and QV3 only the first
            // two load. Entries whose view id matches no loaded view are skipped, and the next
            // SaveQuickViews, which writes only the list, drops them.
            for (int i = 0; workspace.Contains("QV" + i); i++)
            {
                Properties properties = workspace.Get<Properties>("QV" + i, null);
                IManagerView view = properties == null ? null : GetManagerView(properties["ManagerView"]);
                if (view != null)
                    AddQuickViewNode(new QuickView { ViewType = properties.Get("Type", QuickViewType.Dynamic), Properties = properties, ManagerView = view });
            }
        }

        public string ApplicationName
        {
            get { return Configuration.ProductLabel; }
        }

        public IManagerView ActiveManagerView
        {
            get { return activeManagerView; }
            set { activeManagerView = value; }
        }

        /// <summary>
        /// The view of the selected node of the view tree (of its quick view's view for a quick view).
        /// </summary>
        public IManagerView SelectedManagerView
        {
            get
            {
                TreeNode node = viewTree.SelectedNode;
                if (node == null)
                    return null;
                // For a quick view node the result is the view that owns the quick view.
                return node.Tag is QuickView ? ((QuickView)node.Tag).ManagerView : node.Tag as IManagerView;
            }
        }

        /// <summary>
        /// The quick view of the selected node, or null when a view itself is selected.
        /// </summary>
        public QuickView SelectedQuickView
        {
            get { return viewTree.SelectedNode == null ? null : viewTree.SelectedNode.Tag as QuickView; }
        }

        public TreeNode SelectedQVNode
        {
            get { return viewTree.SelectedNode; }
        }

        /// <summary>
        /// The next view selected is only highlighted in the tree; its content is not shown again.
        /// </summary>
        public bool HighlightManagerViewOnly
        {
            // Set this just before changing the selection; the next ShowSelectedNode call uses it
            // and resets it.
            set { highlightOnly = value; }
        }

        /// <summary>
        /// The innermost control that is active in the main window (it stays so while a menu of the window is open).
        /// Which control contains the focus is no guide: under Mono that no longer led there once a modal dialog had been shown.
        /// </summary>
        public Control FocusControl
        {
            get
            {
                Control control = ActiveControl;
                // Follows nested containers' ActiveControl down to the innermost control.
                while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
                    control = ((ContainerControl)control).ActiveControl;
                return control;
            }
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
            // Invoke waits until the UI thread has set the text, so this can be called from job
            // threads or asynchronous event handlers.
            if (InvokeRequired)
                Invoke(new Action<string>(WriteStatusMessage), message);
            else
                statusLabel.Text = message;
        }

        /// <summary>
        /// Saves the active view's state as a new quick view under it: 1 dynamic (its criteria), 2 manual (its selected items).
        /// </summary>
        public void AddQuickView(int nQVType)
        {
            IManagerView view = ActiveManagerView;
            if (view == null)
                return;
            // The view's own state comes first; the keys set next overwrite any of the same name.
            Properties properties = view.AddQuickView(nQVType);
            properties["Type"] = nQVType.ToString();
            properties["ManagerView"] = view.ViewId;
            properties["Id"] = Guid.NewGuid().ToString("N");
            // Names count the existing quick views of the same type: with two manual views the new
            // one is "Manual View 3". After a deletion a name can repeat, so only Id is unique.
            int number = quickViews.FindAll(qv => qv.ViewType == nQVType).Count + 1;
            properties["Name"] = (nQVType == QuickViewType.Manual ? "Manual View " : "Dynamic View ") + number;
            QuickView quickView = new QuickView { ViewType = nQVType, Properties = properties, ManagerView = view };
            TreeNode node = AddQuickViewNode(quickView);
            SaveQuickViews();
            // Selecting the new node runs ShowSelectedNode, which shows the quick view just saved.
            viewTree.SelectedNode = node;
        }

        /// <summary>
        /// Saves the selected quick view's view state (its items for a manual view) in it.
        /// </summary>
        public void UpdateQuickView()
        {
            QuickView quickView = SelectedQuickView;
            if (quickView == null)
                return;
            Properties properties = quickView.ManagerView.UpdateQuickView(quickView.ViewType);
            // Every returned key but "Type" is copied, so an update cannot change the quick view's
            // type; keys not returned keep their old values.
            foreach (string key in properties.Keys)
                if (key != "Type")
                    quickView.Properties[key] = properties[key];
            SaveQuickViews();
            SetQuickViewChanged(false);
        }

        public void DeleteQuickView(QuickView quickView)
        {
            // The view can refuse the deletion, and then nothing changes.
            if (quickView == null || !quickView.ManagerView.DeleteQuickView(quickView.Properties))
                return;
            quickViews.Remove(quickView);
            // Selection moves to the owning view before the node is removed, so the tree shows
            // that view rather than a node it picks itself after the removal.
            viewTree.SelectedNode = quickView.ManagerView.TreeNodeData;
            FindNode(quickView).Remove();
            SaveQuickViews();
        }

        /// <summary>
        /// Marks the selected quick view as shown differently from how it is saved.
        /// </summary>
        public void SetQuickViewChanged(bool changed)
        {
            // When a plain view is selected there is no node to mark, and the flag is forced to
            // false. For "Dynamic View 1", true gives the label "Dynamic View 1 *".
            TreeNode node = SelectedQuickView == null ? null : viewTree.SelectedNode;
            selQuickViewChanged = changed && node != null;
            if (node != null)
                node.Text = SelectedQuickView.Properties["Name"] + (selQuickViewChanged ? CHANGED_MARK : "");
        }

        public bool IsSelQuickViewChanged()
        {
            return selQuickViewChanged;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // KeyPreview is set, so F1 reaches the form even while a child control has the focus.
            if (e.KeyCode == Keys.F1 && F1Pressed != null)
                F1Pressed(this, EventArgs.Empty);
        }

        private TreeNode AddQuickViewNode(QuickView quickView)
        {
            quickViews.Add(quickView);
            TreeNode node = new TreeNode(quickView.Properties["Name"]);
            node.Tag = quickView;
            // The view's node must already be set; expanding it keeps the new quick view visible.
            quickView.ManagerView.TreeNodeData.Nodes.Add(node);
            quickView.ManagerView.TreeNodeData.Expand();
            return node;
        }

        private TreeNode FindNode(QuickView quickView)
        {
            foreach (TreeNode node in quickView.ManagerView.TreeNodeData.Nodes)
                if (node.Tag == quickView)
                    return node;
            return null;
        }

        private void SaveQuickViews()
        {
            Properties workspace = Configuration.WorkspaceProperty.Properties;
            // All old keys are removed and the list is written back from 0, so indexes stay
            // contiguous: deleting QV1 of three moves the old QV2 to QV1.
            for (int i = 0; workspace.Contains("QV" + i); i++)
                workspace.Remove("QV" + i);
            for (int i = 0; i < quickViews.Count; i++)
                workspace.Set("QV" + i, quickViews[i].Properties);
            // Every quick view change saves the whole settings file at once.
            PropertyService.Save();
        }

        private void OnRenameQuickView(object sender, NodeLabelEditEventArgs e)
        {
            // WinForms passes a null Label when the text was not changed; an empty name is also
            // rejected, so the label reverts.
            if (string.IsNullOrEmpty(e.Label))
            {
                e.CancelEdit = true;
                return;
            }
            ((QuickView)e.Node.Tag).Properties["Name"] = e.Label;
            SaveQuickViews();
        }

        /// <summary>
        /// The manual quick view under the mouse that the active view can drop its selected items on.
        /// </summary>
        private QuickView DropTarget(DragEventArgs e)
        {
            // DragEventArgs gives screen coordinates, so they are converted to the tree's client
            // area.
            TreeNode node = viewTree.GetNodeAt(viewTree.PointToClient(new Point(e.X, e.Y)));
            QuickView quickView = node == null ? null : node.Tag as QuickView;
            DefaultManagerView view = ActiveManagerView as DefaultManagerView;
            if (quickView == null || quickView.ViewType != QuickViewType.Manual || view == null || !view.SupportDrop(quickView.ManagerView.ViewId))
                return null;
            return quickView;
        }

        private void OnDropOnQuickView(object sender, DragEventArgs e)
        {
            QuickView quickView = DropTarget(e);
            if (quickView == null)
                return;
            ((DefaultManagerView)ActiveManagerView).AddItemsToQV(quickView);
            SaveQuickViews();
        }

        internal void ShowSelectedNode()
        {
            // A highlight-only selection skips everything else, including resetting the changed
            // flag, so the content shown stays as it was.
            if (highlightOnly)
            {
                highlightOnly = false;
                return;
            }
            selQuickViewChanged = false;
            QuickView quickView = SelectedQuickView;
            IManagerView view = SelectedManagerView;
            if (view == null)
                return;
            ActiveManagerView = view;
            // Clearing removes the previous content without disposing it, so a view can hand back
            // the same control next time.
            split.Panel2.Controls.Clear();
            Control content = view.ContentView;
            if (content != null)
            {
                content.Dock = DockStyle.Fill;
                split.Panel2.Controls.Add(content);
            }
            // A plain view node passes null, so the view shows its full content with no quick view
            // state.
            view.Select(quickView == null ? null : quickView.Properties);
            view.UpdateToolbar();
            // The toolbar's enabled states depend on the active view and its selection, so they
            // are evaluated again after each switch.
            ToolbarService.UpdateToolbar(toolbar);
        }
    }
}
