using ICSharpCode.Core;

namespace Fenvevo.Core.Workbench
{
    /// <summary>
    /// The workspace is open in the main window.
    /// </summary>
    public class WorkspaceConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            return WorkbenchForm.Instance != null && !WorkbenchForm.Instance.IsDisposed;
        }
    }

    /// <summary>
    /// A view is active in the main window.
    /// </summary>
    public class ActiveMVConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            return new WorkspaceConditionEvaluator().IsValid(caller, condition) && WorkbenchForm.Instance.ActiveManagerView != null;
        }
    }

    /// <summary>
    /// The active view has one or more items selected.
    /// </summary>
    public class SelectConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            return new ActiveMVConditionEvaluator().IsValid(caller, condition) && WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount > 0;
        }
    }

    /// <summary>
    /// The active view has exactly one item selected.
    /// </summary>
    public class SingleSelectConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            return new ActiveMVConditionEvaluator().IsValid(caller, condition) && WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount == 1;
        }
    }

    /// <summary>
    /// The active view shows one or more items.
    /// </summary>
    public class NotEmptyDisplayConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            if (!new ActiveMVConditionEvaluator().IsValid(caller, condition))
                return false;
            DefaultManagerView view = WorkbenchForm.Instance.ActiveManagerView as DefaultManagerView;
            return view != null && view.DisplayItemTotalCount > 0;
        }
    }

    /// <summary>
    /// A manual quick view of the active view is selected and some of its items are selected.
    /// </summary>
    public class RemoveFromViewConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            if (!new SelectConditionEvaluator().IsValid(caller, condition))
                return false;
            QuickView quickView = WorkbenchForm.Instance.SelectedQuickView;
            return quickView != null && quickView.ViewType == QuickViewType.Manual && quickView.ManagerView == WorkbenchForm.Instance.ActiveManagerView;
        }
    }

    /// <summary>
    /// A quick view is selected in the view tree.
    /// </summary>
    public class QuickViewConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            return new WorkspaceConditionEvaluator().IsValid(caller, condition) && WorkbenchForm.Instance.SelectedQuickView != null;
        }
    }

    /// <summary>
    /// The active view offers the command named by the condition's "command": RefreshAll or RemoveFromView.
    /// </summary>
    public class ManagerViewCommandConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            DefaultManagerView view = new ActiveMVConditionEvaluator().IsValid(caller, condition) ? WorkbenchForm.Instance.ActiveManagerView as DefaultManagerView : null;
            if (view == null)
                return false;
            switch (condition.Properties["command"])
            {
                case "RefreshAll":
                    return view.IsRefreshAllEnabled;
                case "RemoveFromView":
                    return view.IsRemoveFromViewEnabled;
                default:
                    return false;
            }
        }
    }
}
