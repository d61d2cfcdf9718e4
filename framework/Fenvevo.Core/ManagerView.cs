/*
 * Defines the contract for the views listed in the workbench's view tree, a base class whose
 * members return empty or neutral values, the quick view record, and the doozer that builds views
 * from ManagerView codons. The doozer creates the codon's class, which must derive from
 * DefaultManagerView, and fills in its id, data, view type and label. WorkbenchForm then links
 * each view to its tree node through TreeNodeData, shows its ContentView and calls the quick view
 * methods, storing their Properties as quick views. A view overrides only the members it needs;
 * the rest keep the defaults below.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.Core;

namespace Fenvevo.Core.Workbench
{
    /// <summary>
    /// A view of the workbench's view tree; its content is shown on the right of the main window.
    /// </summary>
    public interface IManagerView
    {
        string ViewId { get; }
        string Data { get; }
        int ViewType { get; }
        string Text { get; }
        string ViewName { get; }
        Control ContentView { get; set; }
        /// <summary>
        /// WorkbenchForm sets this to the view's root node in the tree, and it adds quick view
        /// nodes beneath it.
        /// </summary>
        TreeNode TreeNodeData { get; set; }
        List<string> SelectedItemIds { get; }
        int SelectedItemCount { get; }
        string SearchCriteria { get; }
        string DisplaySearchCriteria { get; }
        string DisplayItemsCriteria { get; }
        string QuickSearchCriteria { get; }
        string QuickSearchText { get; }
        void Select(Properties quickViewProperties);
        Properties AddQuickView(int nQVType);
        Properties UpdateQuickView(int nQVType);
        bool DeleteQuickView(Properties quickViewProperties);
        void UpdateToolbar();
    }

    /// <summary>
    /// The base of the views that the add-ins register; each member does nothing until a view overrides it.
    /// </summary>
    public class DefaultManagerView : IManagerView
    {
        public string ViewId { get; set; }
        public string Data { get; set; }
        public int ViewType { get; set; }
        public string Text { get; set; }
        public TreeNode TreeNodeData { get; set; }

        /// <summary>
        /// The same text as Text, which the doozer fills from the codon's label after resolving
        /// resource references.
        /// </summary>
        public string ViewName
        {
            get { return Text; }
        }

        public virtual Control ContentView { get; set; }

        /// <summary>
        /// A new empty list on each call, so adding to it changes nothing in the view.
        /// </summary>
        public virtual List<string> SelectedItemIds
        {
            get { return new List<string>(); }
        }

        public virtual int SelectedItemCount
        {
            get { return 0; }
        }

        public virtual string SearchCriteria
        {
            get { return ""; }
        }

        public virtual string DisplaySearchCriteria
        {
            get { return ""; }
        }

        public virtual string DisplayItemsCriteria
        {
            get { return ""; }
        }

        public virtual string QuickSearchCriteria
        {
            get { return ""; }
        }

        public virtual string QuickSearchText
        {
            get { return ""; }
        }

        public virtual int DisplayItemTotalCount
        {
            get { return 0; }
        }

        public virtual bool EnablePaste
        {
            get { return false; }
        }

        public virtual Image ManualViewImage
        {
            get { return null; }
        }

        public virtual Image DynamicViewImage
        {
            get { return null; }
        }

        public virtual Image DefaultViewImage
        {
            get { return null; }
        }

        public virtual bool IsRefreshEnabled
        {
            get { return false; }
        }

        public virtual bool IsRefreshAllEnabled
        {
            get { return false; }
        }

        public virtual bool IsRemoveFromViewEnabled
        {
            get { return false; }
        }

        public virtual void SelectAll() { }
        public virtual void Cut() { }
        public virtual void Copy() { }
        public virtual void Paste() { }
        public virtual void FocusQuickSearch() { }
        public virtual void Select(Properties quickViewProperties) { }
        public virtual void Search(string sSearchCriteria) { }
        public virtual void UpdateToolbar() { }
        public virtual void AddItemsToQV(QuickView qv) { }
        public virtual void RefreshCommand() { }
        public virtual void RefreshAllCommand() { }
        public virtual void RemoveFromViewCommand() { }

        /// <summary>
        /// WorkbenchForm.AddQuickView then writes Type, ManagerView, Id and Name into the returned
        /// Properties, so a view only needs to add its own state, such as criteria or item ids.
        /// </summary>
        public virtual Properties AddQuickView(int nQVType)
        {
            return new Properties();
        }

        /// <summary>
        /// Returning false makes WorkbenchForm.DeleteQuickView keep the quick view, so a view can
        /// refuse a deletion; this default allows every deletion.
        /// </summary>
        public virtual bool DeleteQuickView(Properties quickViewProperties)
        {
            return true;
        }

        public virtual Properties UpdateQuickView(int nQVType)
        {
            return new Properties();
        }

        /// <summary>
        /// WorkbenchForm accepts a drop on a manual quick view only when the active view returns
        /// true for the target quick view's view id.
        /// </summary>
        public virtual bool SupportDrop(string targetViewId)
        {
            return false;
        }
    }

    /// <summary>
    /// A saved view under a manager view: its type (1 dynamic, 2 manual) and its saved settings.
    /// </summary>
    public class QuickView
    {
        public int ViewType { get; set; }
        public Properties Properties { get; set; }
        public IManagerView ManagerView { get; set; }

        /// <summary>
        /// Null when no Properties are set; otherwise the "Name" entry, which WorkbenchForm also
        /// uses as the node's label.
        /// </summary>
        public string ViewName
        {
            get { return Properties == null ? null : Properties["Name"]; }
        }
    }

    public static class QuickViewType
    {
        public const int Dynamic = 1;
        public const int Manual = 2;
        public const int CustomFolder = 3;
    }

    /// <summary>
    /// Builds a manager view from a ManagerView codon: class, id, group, label, data (";"-list of column ids)
    /// and viewtype (the kind of view, a number its part reads; 0 by default).
    /// </summary>
    public class ManagerViewDoozer : IDoozer
    {
        /// <summary>
        /// False leaves the codon's conditions to the add-in tree, so this doozer is only asked for
        /// items whose conditions hold.
        /// </summary>
        public bool HandleConditions
        {
            get { return false; }
        }

        /// <summary>
        /// A class that does not derive from DefaultManagerView makes the cast throw. For group
        /// "Devices" and id "Printers" the ViewId is "Devices|Printers"; with no group it is just
        /// "Printers". WorkbenchForm.GetManagerView and the QV entries' "ManagerView" key match on
        /// this id.
        /// </summary>
        public object BuildItem(object caller, Codon codon, ArrayList subItems)
        {
            DefaultManagerView view = (DefaultManagerView)codon.AddIn.CreateObject(codon.Properties["class"]);
            string group = codon.Properties["group"];
            view.ViewId = string.IsNullOrEmpty(group) ? codon.Id : group + "|" + codon.Id;
            view.Data = codon.Properties["data"];
            view.ViewType = codon.Properties.Get("viewtype", 0);
            view.Text = ResourceService.Parse(codon.Properties["label"]);
            return view;
        }
    }
}
