using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

using ICSharpCode.Core;

using Fenvevo.Core.Workbench;

namespace Fenvevo.Account.Applications.AccountInfo
{
	/// <summary>
	/// Evaluator to determine whether the Accounting Info data and gui should 
	/// be shown for the currently selected AbstractManagerView
	/// </summary>
	public sealed class WorkspaceLoadedAccountInfoConditionEvaluator : IConditionEvaluator
	{
		
		public bool IsValid(object caller, Condition condition)
		{
			/// If Accounting Info was not loaded into the app domain, we will
			/// not have any Accounting Info menus or data tabs
			WorkspaceConditionEvaluator workspaceConditionEvaluator = new WorkspaceConditionEvaluator();
			if (!workspaceConditionEvaluator.IsValid(caller, condition)) {
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}
	
	public sealed class HideUmnanagedDevicesConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			AccountingDevicesViewCondition accountingDevicesViewCondition =
				new AccountingDevicesViewCondition();
				
			if (!accountingDevicesViewCondition.IsValid(caller, condition))
				return false;

			if (condition.Properties.Contains("new_control_caption"))
				condition.Properties.Remove("new_control_caption");
				
			if (AccountInfo.Instance.IsUnmanagedDevicesHidden)
			{
				condition.Properties["checked"] = "true";
				condition.Properties["new_control_caption"] = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("tool_show_unmanaged");
			}
			else
			{
				if (condition.Properties.Contains("checked"))
					condition.Properties.Remove("checked");
				condition.Properties["new_control_caption"] = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("tool_hide_unmanaged");
			}
			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}
	
    public sealed class HideUmnanagedDevicesForMenuConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			AccountingDevicesViewCondition accountingDevicesViewCondition =
				new AccountingDevicesViewCondition();
				
			if (!accountingDevicesViewCondition.IsValid(caller, condition))
				return false;

			if (condition.Properties.Contains("new_control_caption"))
				condition.Properties.Remove("new_control_caption");
				
			if (AccountInfo.Instance.IsUnmanagedDevicesHidden)
			{
				condition.Properties["checked"] = "true";
				condition.Properties["new_control_caption"] = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("show_unmanaged");
			}
			else
			{
				if (condition.Properties.Contains("checked"))
					condition.Properties.Remove("checked");
				condition.Properties["new_control_caption"] = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("hide_unmanaged");
			}
			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}

    public sealed class IsAccountingViewCondition : IConditionEvaluator
    {
        private string stringToFind = string.Empty;
        private List<IManagerView> accountingViews = new List<IManagerView>();

        public IsAccountingViewCondition(string stringToFind)
        {
            this.stringToFind = stringToFind;
        }

        public bool IsValid(object caller, Condition condition)
        {
            WorkspaceConditionEvaluator workspaceConditionEvaluator = new WorkspaceConditionEvaluator();
            if (!workspaceConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            /// Determine if the selected quick view in the workspace is a custom folder
            if (WorkbenchForm.Instance.SelectedQuickView == null ||
                WorkbenchForm.Instance.SelectedQuickView.ViewType != QuickViewType.CustomFolder)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            FindAccountingView(WorkbenchForm.Instance.SelectedQVNode, stringToFind);

            if (accountingViews.Count < 1)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        private void FindAccountingView(TreeNode selectedNode, string stringToFind)
        {
            if (selectedNode != null)
            {
                QuickView quickView = selectedNode.Tag as QuickView;
                if (quickView != null &&
                    quickView.Properties["ManagerView"].Contains(stringToFind))
                {
                    accountingViews.Add(quickView.ManagerView);
                }

                foreach (TreeNode node in selectedNode.Nodes)
                {
                    FindAccountingView(node, stringToFind);
                }
            }
        }
    }
    /// <summary>
    /// Evaluator to determine whether the Accounting Devices View should 
    /// be shown for the currently selected AbstractManagerView
    /// </summary>
    public sealed class IsAccountingDeicesViewCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            IsAccountingViewCondition isAccountingViewCondition = new IsAccountingViewCondition("AccountInfo_MV_Accounting_Devices");
            if (!isAccountingViewCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
	
    /// <summary>
    /// Evaluator to determine whether the Accounts View should 
    /// be shown for the currently selected AbstractManagerView
    /// </summary>
    public sealed class IsAccountsViewCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            IsAccountingViewCondition isAccountingViewCondition = new IsAccountingViewCondition("AccountInfo_MV_Accounts");
            if (!isAccountingViewCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
	
	
	/// <summary>
    /// Evaluator to determine whether the Account Info manager view should be shown for the currently selected
    /// QuickView.
    /// </summary>
    public sealed class SelectedQVFAConditionEvaluator : IConditionEvaluator
	{
		
		public bool IsValid(object caller, Condition condition)
		{
			/// Determine if the workspace was loaded into the app domain
			WorkspaceConditionEvaluator workspaceConditionEvaluator = new WorkspaceConditionEvaluator();
			if (!workspaceConditionEvaluator.IsValid(caller, condition)) {
				condition.Action = ConditionFailedAction.Exclude;
				return false;
			}
            /// Determine if the selected quick view in the workspace is a custom folder
			if (WorkbenchForm.Instance.SelectedQuickView == null ||
                WorkbenchForm.Instance.SelectedQuickView.ViewType != QuickViewType.CustomFolder)
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

            IsAccountingViewCondition accountingViewsCondition = new IsAccountingViewCondition("AccountInfo_MV");
            if (!accountingViewsCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}
	
	/// <summary>
	/// Disables 'Add Device(s) to 'Account Name':' menu item if wizard is already opened 
	/// </summary>
	public sealed class DiscoveryAddDevicesForAccountCondition : IConditionEvaluator
	{
		
		public bool IsValid(object caller, Condition condition)
		{
			AccountingDevicesViewCondition accountingViewsCondition = new AccountingDevicesViewCondition();
            if (!accountingViewsCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
			bool isInstanceVisible = Fenvevo.Device.Applications.AddDeviceWizard.Gui.DiscoveryProgressDlg.VisibleInstances.Count == 0;
			if (isInstanceVisible)
			{
				condition.Action = ConditionFailedAction.Nothing;		
				return true;
			}
			else
			{
				condition.Action = ConditionFailedAction.Disable;		
				return false;		
			}
		}
	}


    /// <summary>
    /// Evaluator to determine whether the Accouts data should be shown.
    /// </summary>
    public sealed class AccountsViewCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator evalator = new AccountInfoConditionEvaluator();
            if (!evalator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (!WorkbenchForm.Instance.ActiveManagerView.Data.Contains("ACCOUNT_ID"))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }


    /// <summary>
    /// Evaluator to determine whether the Accouting Devices data (Normal version) should be shown.
    /// </summary>
    public sealed class AccountingDevicesViewExcludeCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            AccountingDevicesViewCondition evalator = new AccountingDevicesViewCondition();
            if (!evalator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }


    /// <summary>
    /// Evaluator to determine whether the Accouting Infoand tabs should be shown.
    /// </summary>
    public sealed class AccountingDevicesViewCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator evaluator = new AccountInfoConditionEvaluator();
            if (!evaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (!WorkbenchForm.Instance.ActiveManagerView.Data.Contains("DEVICE_ID"))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }


    /// <summary>
    /// Evaluator to determine whether the Accounting Info data and tabs should be shown.
    /// </summary>
    public sealed class AccountInfoConditionEvaluator : IConditionEvaluator
	{
		
		public bool IsValid(object caller, Condition condition)
		{
			/// If Accounting Info was not loaded into the app domain, we will
			/// not have any Accounting Info menus or data tabs
			WorkspaceConditionEvaluator workspaceConditionEvaluator = new WorkspaceConditionEvaluator();
			if (!workspaceConditionEvaluator.IsValid(caller, condition)) {
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

			if (!AccountInfo.Instance.Visible)
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

			// Determine if this is an Accounting Info ManagerView
			if (WorkbenchForm.Instance.ActiveManagerView == null) {
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if (!(WorkbenchForm.Instance.ActiveManagerView is AccountInfoManagerView)) {
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}

	/// <summary>
	/// Exclude condition evaluator for Accounting Info
	/// </summary>
	public sealed class AccountInfoExcludeConditionEvaluator : IConditionEvaluator
	{
		
		public bool IsValid(object caller, Condition condition)
		{
			/// If Accounting Info was not loaded into the app domain, we will
			/// not have any Accounting Info menus or data tabs
			AccountInfoConditionEvaluator accountInfoConditionEvaluator = new AccountInfoConditionEvaluator();
			if (!accountInfoConditionEvaluator.IsValid(caller, condition)) {
				condition.Action = ConditionFailedAction.Exclude;
				return false;
			}
			
			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}
	
	/// <summary>
	/// Disable condition evaluator
	/// </summary>
	public sealed class AccountInfoDisableConditionEvaluator : IConditionEvaluator
	{
		
		public bool IsValid(object caller, Condition condition)
		{
			/// If Accounting Info was not loaded into the app domain, we will
			/// not have any Accounting Info menus or data tabs
			AccountInfoConditionEvaluator accountInfoConditionEvaluator = new AccountInfoConditionEvaluator();
			if (!accountInfoConditionEvaluator.IsValid(caller, condition)) {
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}

	/// <summary>
	/// Evaluator to determine whether an Account is selected
	/// </summary>
	public sealed class AccountConditionEvaluator : IConditionEvaluator
	{
		
		public bool IsValid(object caller, Condition condition)
		{
			
			/// If Accounting Info was not loaded into the app domain, we will
			/// not have any Accounting Info menus or data tabs
			WorkspaceConditionEvaluator workspaceConditionEvaluator = new WorkspaceConditionEvaluator();
			if (!workspaceConditionEvaluator.IsValid(caller, condition)) {
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			DataRow deviceRow;
			
			foreach (string deviceId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
			{
                try
                {
                    deviceRow = AccountInfo.Instance.GetDataRow(deviceId);
                    if (deviceRow == null)
                    {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }
                }
                catch (Exception)
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
			}
			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}
	
	/// <summary>
	/// Checks whether device module is installed
	/// </summary>
	public sealed class IsDeviceModuleInstaled : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			/// If Accounting Info was not loaded into the app domain, we will
			/// not have any Accounting Info menus or data tabs
			WorkspaceConditionEvaluator workspaceConditionEvaluator = new WorkspaceConditionEvaluator();
			if (!workspaceConditionEvaluator.IsValid(caller, condition))
			{
				return false;
			}
			
			if(WorkbenchForm.Instance == null || WorkbenchForm.Instance.ActiveManagerView == null ||
			   WorkbenchForm.Instance.ActiveManagerView.TreeNodeData == null)
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			foreach (TreeNode node in WorkbenchForm.Instance.ActiveManagerView.TreeNodeData.TreeView.Nodes)
			{
				if (node.Tag != null && node.Tag is string)
				{
					if ((node.Tag as string).Contains("Device") && node.GetNodeCount(true) > 0)
					{
						condition.Action = ConditionFailedAction.Nothing;
						return true;
					}
				}
			}
			
			condition.Action = ConditionFailedAction.Disable;
			return false;
			
		}
	}

	/// <summary>
	/// Evaluator to determine implement basic tests for a single device selection.
	/// </summary>
	public sealed class SelectValidDeviceConditionEvaluator : IConditionEvaluator
	{
		
		public bool IsValid(object caller, Condition condition)
		{
			/// Determine if a single Device is selected
			SelectConditionEvaluator selectConditionEvaluator = new SelectConditionEvaluator();
			if (!selectConditionEvaluator.IsValid(caller, condition))
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			/// Determine if the selected Device is a valid Account device
			AccountConditionEvaluator accountSelectedConditionEvaluator = new AccountConditionEvaluator();
			if (!accountSelectedConditionEvaluator.IsValid(caller, condition))
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}
	
	/// <summary>
	/// Evaluator to determine whether the Accounting Device HomePage
	/// should be loaded if we select a row
	/// </summary>
	public sealed class AccountingDeviceHomepageToolbarConditionEvaluator : IConditionEvaluator
	{
		
		/// <summary>
		/// See <see cref="IConditionEvaluator.IsValid"/>
		/// </summary>
		public bool IsValid(object caller, Condition condition)
		{
			
			IsDeviceModuleInstaled isDeviceModuleInstaled = new IsDeviceModuleInstaled ();
			
			bool isDeviceModuleInstaledValue = isDeviceModuleInstaled.IsValid(caller, condition);
						
			/// Determine if this is the accounting Device view
			AccountingDevicesViewCondition accountingDevicesConditionEvaluator = new AccountingDevicesViewCondition();
			if (!accountingDevicesConditionEvaluator.IsValid(caller, condition))
			{
				condition.Action = ConditionFailedAction.Exclude;
				return false;
			}
			
			/// Determine if the selected Device is a valid AccountInfo device
			AccountConditionEvaluator accountSelectedConditionEvaluator = new AccountConditionEvaluator();
			if (!accountSelectedConditionEvaluator.IsValid(caller, condition))
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			/// Determine if a single AccountInfo device is selected			
			if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1)
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}

	/// <summary>
	/// Evaluator to determine whether the Accounting Device HomePage
	/// should be loaded if we select a row
	/// </summary>
	public sealed class AccountingDeviceHomepageConditionEvaluator : IConditionEvaluator
	{
		
		/// <summary>
		/// See <see cref="IConditionEvaluator.IsValid"/>
		/// </summary>
		public bool IsValid(object caller, Condition condition)
		{
			
			IsDeviceModuleInstaled isDeviceModuleInstaled = new IsDeviceModuleInstaled ();
			
			bool isDeviceModuleInstaledValue = isDeviceModuleInstaled.IsValid(caller, condition);
						
			/// Determine if this is an Accouting Info view
			AccountInfoConditionEvaluator accountConditionEvaluator = new AccountInfoConditionEvaluator();
			if (!accountConditionEvaluator.IsValid(caller, condition))
			{
				condition.Action = isDeviceModuleInstaledValue == true ? ConditionFailedAction.Exclude :ConditionFailedAction.Disable;
				return false;
			}
			
			/// Determine if this is the Accouting Devices view
			AccountingDevicesViewCondition accountingDevicesConditionEvaluator = new AccountingDevicesViewCondition();
			if (!accountingDevicesConditionEvaluator.IsValid(caller, condition))
			{
				condition.Action = isDeviceModuleInstaledValue == true ? ConditionFailedAction.Exclude : ConditionFailedAction.Disable;
				return false;
			}
			
			/// Determine if the selected Device is a valid AccountInfo device
			AccountConditionEvaluator accountSelectedConditionEvaluator = new AccountConditionEvaluator();
			if (!accountSelectedConditionEvaluator.IsValid(caller, condition))
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			/// Determine if a single Account is selected			
			if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1)
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}
	
    /// <summary>
    /// Determine whether we should remove the device from the current accountinfo view
    /// </summary>
	public sealed class RemoveFromViewConditionEvaluator : IConditionEvaluator
	{
		
		public bool IsValid(object caller, Condition condition)
		{
            AccountInfoConditionEvaluator evaluator = new AccountInfoConditionEvaluator();
            if (!evaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            AccountingDevicesViewExcludeCondition viewExcludeEvaluator = new AccountingDevicesViewExcludeCondition();
            if (!viewExcludeEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            Fenvevo.Core.Workbench.RemoveFromViewConditionEvaluator removeViewEvaluator = 
                new Fenvevo.Core.Workbench.RemoveFromViewConditionEvaluator();
            if (!removeViewEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}


    /// <summary>
    /// Determine whether we should remove the device from the current accountinfo view
    /// </summary>
    public sealed class RemoveFromViewAccountConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator evaluator = new AccountInfoConditionEvaluator();
            if (!evaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            AccountingDevicesViewExcludeCondition viewExcludeEvaluator = new AccountingDevicesViewExcludeCondition();
            if (viewExcludeEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            Fenvevo.Core.Workbench.RemoveFromViewConditionEvaluator removeViewEvaluator =
                new Fenvevo.Core.Workbench.RemoveFromViewConditionEvaluator();
            if (!removeViewEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
	
	
	/// <summary>
	/// Tests for Multiply select
	/// </summary>
	public sealed class MultiplySelectConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			ActiveMVConditionEvaluator activeMVConditionEvaluator = new ActiveMVConditionEvaluator();
			if (!activeMVConditionEvaluator.IsValid(caller, condition))
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

			if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount > 0)
			{
				condition.Action = ConditionFailedAction.Nothing;
				return true;
			}
			else
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
		}
	}


    /// <summary>
    /// Verify whether delete option should be showed in Account grid's context menu when multiple row is seleted
    /// </summary>
    public sealed class EditMenuDeleteAccountConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            ActiveMVConditionEvaluator activeMVConditionEvaluator = new ActiveMVConditionEvaluator();
            if (!activeMVConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            Control control = WorkbenchForm.Instance.FocusControl;
            if (control == null || control.Name == null || !control.Name.Equals("dgvDetail"))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }


            AccountsViewCondition accountsViewEvaluator = new AccountsViewCondition();
            if (accountsViewEvaluator.IsValid(caller, condition))
            {
                SelectedSingleAccountConditionEvaluator selectedSingleAccountConditionEvaluator 
                    = new SelectedSingleAccountConditionEvaluator();
                if (selectedSingleAccountConditionEvaluator.IsValid(caller, condition))
                {
                    condition.Action = ConditionFailedAction.Nothing;
                    return true;
                }
                else
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
            }
            condition.Action = ConditionFailedAction.Exclude;
            return false;
        }
    }


    /// <summary>
    /// Determine whether add or remove menu item should be added under edit menu of accountinfo window
    /// </summary>
    public sealed class EditMenuDeleteAccountDeviceConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            ActiveMVConditionEvaluator activeMVConditionEvaluator = new ActiveMVConditionEvaluator();
            if (!activeMVConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            Control control = WorkbenchForm.Instance.FocusControl;
            if (control == null || control.Name == null || !control.Name.Equals("dgvDetail"))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }


            SelectConditionEvaluator selectEvaluator = new SelectConditionEvaluator();
            if (selectEvaluator.IsValid(caller, condition))
            {
                AccountingDevicesViewExcludeCondition viewExcludeEvaluator = new AccountingDevicesViewExcludeCondition();
                if (viewExcludeEvaluator.IsValid(caller, condition))
                {
                    condition.Action = ConditionFailedAction.Nothing;
                    return true;
                }  
            }
            condition.Action = ConditionFailedAction.Exclude;
            return false;
        }
    }


    /// <summary>
    /// Determine whether refresh all states should be enabled or not.
    /// </summary>
    public sealed class AccountingRefreshAllStatesConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            NotEmptyDisplayConditionEvaluator notEmptyDisplayEvaluator = new NotEmptyDisplayConditionEvaluator();
            if (!notEmptyDisplayEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            AccountInfoConditionEvaluator accountInfoCE = new AccountInfoConditionEvaluator();
            /// Determine if this is an Accounting Info view
            if (!accountInfoCE.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            AccountingDevicesViewExcludeCondition viewExcludeEvaluator = new AccountingDevicesViewExcludeCondition();
            if (!viewExcludeEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }


    /// <summary>
    /// Evaluator to check if THE selected device is connected or not
    /// </summary>
    public sealed class IsConnectedDeviceConditionEvaluator : IConditionEvaluator
    {		
        public bool IsValid(object caller, Condition condition)
        {
            try
            {
                ConnectedDeviceConditionEvaluator connectedEvaluator = new ConnectedDeviceConditionEvaluator();
                if (!connectedEvaluator.IsValid(caller, condition))
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
            }
            catch (Exception)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }


    /// <summary>
    /// Evaluator to check if all of the selected devices are connected or not
    /// </summary>
    public sealed class IsConnectedMultiDeviceConditionEvaluator : IConditionEvaluator
    {		
        public bool IsValid(object caller, Condition condition)
        {
            try
            {
                ConnectedMultiDeviceConditionEvaluator connectedEvaluator = new ConnectedMultiDeviceConditionEvaluator();
                if (!connectedEvaluator.IsValid(caller, condition))
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
            }
            catch (Exception)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }


    /// <summary>
    /// Evaluator to check if THE selected device is connected or not
    /// </summary>
    public sealed class ConnectedDeviceConditionEvaluator : IConditionEvaluator
    {		
        const string STATUS_NOT_CONNECTED = "NOT CONNECTED";
        const string STATUS_UPGRADING = "UPGRADING";
        const string STATUS_CONFIGURING = "CONFIGURING";

        /// <summary>
        /// Evaluator to determine whathe selected device is a valid Accounting device.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            if (WorkbenchForm.Instance == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            try
            {
                if (!IsConnected(WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0]))
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;			
                }
            }
            catch
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;	
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        public static bool IsConnected(string SelectedDeviceID)
        {
            DataRow deviceRow = AccountInfo.Instance.GetDataRow(SelectedDeviceID);

            if (deviceRow != null)
            {
                if (!deviceRow.Table.Columns.Contains("DEVICE_STATUS"))
                {
                    return false;
                }
                string connectivityStatus = deviceRow["DEVICE_STATUS"].ToString().ToUpper();
                if (connectivityStatus != STATUS_NOT_CONNECTED &&
                    connectivityStatus != STATUS_UPGRADING &&
                    connectivityStatus != STATUS_CONFIGURING &&
                    !AccountInfo.Instance.IsDeviceBusy(SelectedDeviceID))
                {
                    return true;
                }
            }

            return false;
        }
    }


    /// <summary>
    /// Evaluator to check if THE selected device is connected or not
    /// </summary>
    public sealed class ConnectedMultiDeviceConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Evaluator to determine whathe selected device is a valid Accounting device.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            if (WorkbenchForm.Instance == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count == 0)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // all the selected device are valid or not
            try
            {
                foreach (string deviceId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                    if (!ConnectedDeviceConditionEvaluator.IsConnected(deviceId))
                    {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }                
            }
            catch
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
	
}
