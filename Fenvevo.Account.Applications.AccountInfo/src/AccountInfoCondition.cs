/*
 * Condition evaluators that decide whether menu and toolbar items for accounts and accounting
 * devices are available. Each IsValid returns true with Action set to Nothing, or false with
 * Action set to Disable (shown but greyed) or Exclude (hidden). Most evaluators build fresh
 * instances of shared gates (AccountInfoConditionEvaluator, a view condition, a selection
 * condition, AccountConditionEvaluator) and check them in order, passing the same Condition
 * object. The outer code then overwrites whatever Action an inner gate set, so the outer class
 * alone decides between Disable and Exclude. The device checks read the MANAGE column of each
 * selected device's DataRow from AccountInfo.Instance, and any exception counts as a failure.
 */
using System;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using System.Data;

namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    /// 異動作業 - has one connected from multi devices
    /// </summary>
    public sealed class HasOneConnectedFromMultiDeviceConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Passes as soon as any one selected device is connected; a missing workbench, no active
        /// view or an empty selection disables the item before any device is checked.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            if (WorkbenchForm.Instance == null)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count == 0)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            try
            {
                // Devices are tried in selection order and the loop stops at the first connected
                // one; if IsConnected throws for any device reached, the whole check becomes
                // Disable.
                foreach (string deviceId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    //since client always need to process different result from different devices.
                    if (ConnectedDeviceConditionEvaluator.IsConnected(deviceId))
                    {
                        condition.Action = ConditionFailedAction.Nothing;
                        return true;
                    }
                }
            }
            catch
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Reached when every selected device was checked and none reported connected.
            condition.Action = ConditionFailedAction.Disable;
            return false;
        }
    }

    /// <summary>
    /// 予約作業 - create
    /// 可管理設備 - create or edit
    /// 設備功能&備忘錄 (only create)
    /// </summary>
    public sealed class SelectedManagedDeviceConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Four gates run in order and the first failure stops the check; after that only the first
        /// selected device is inspected, and it must have a row whose MANAGE value is non-zero.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator aiCondition = new AccountInfoConditionEvaluator();
            if (!aiCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            AccountingDevicesViewCondition adCondition = new AccountingDevicesViewCondition();
            if (!adCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            SingleSelectConditionEvaluator suCondition = new SingleSelectConditionEvaluator();
            if (!suCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            AccountConditionEvaluator accountCondition = new AccountConditionEvaluator();
            if (!accountCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            try
            {
                if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count > 0)
                {
                    string deviceId = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
                    // A device with no row in AccountInfo disables the item rather than being
                    // skipped, unlike the multi-device evaluators below.
                    DataRow deviceRow = AccountInfo.Instance.GetDataRow(deviceId);
                    if (deviceRow == null)
                    {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }

                    // MANAGE is unboxed as int, so a DBNull or non-int value throws and ends in
                    // the catch as Disable. Example: MANAGE 0 disables the item, while 1 or any
                    // other non-zero value lets it pass.
                    bool manage = ((int)(deviceRow["MANAGE"]) == 0 ? false : true);
                    if (!manage)
                    {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }
                }
                else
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
    /// 刪除設備
    /// </summary>
    public sealed class SelectedManagedDeviceDisableConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Wraps the managed-device excluder and turns any failure into Disable, so where the
        /// excluder would hide the item this class greys it out instead.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            SelectedManagedDeviceExcluderConditionEvaluator excluder= new SelectedManagedDeviceExcluderConditionEvaluator();
            if (!excluder.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
    /// <summary>
    /// 可管理設備 - delete
    /// </summary>
    public sealed class SelectedManagedDeviceExcluderConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Passes if any selected device is managed. Example: selection [A with MANAGE 0, B with
        /// MANAGE 1] returns true at B; [A with MANAGE 0] alone returns false with Exclude.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            //今日作業，排除option of other
            AccountInfoConditionEvaluator aiCondition = new AccountInfoConditionEvaluator();
            if (!aiCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
            
            AccountingDevicesViewCondition viewCondition = new AccountingDevicesViewCondition();
            if (!viewCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            AccountConditionEvaluator accountCondition = new AccountConditionEvaluator();
            if (!accountCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            try
            {
                if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count > 0)
                {
                    foreach (string deviceId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                    {
                        // Devices without a row are skipped, so a selection whose rows are all
                        // missing falls through to Exclude.
                        DataRow deviceRow = AccountInfo.Instance.GetDataRow(deviceId);
                        if (deviceRow == null)
                            continue;

                        bool manage = ((int)(deviceRow["MANAGE"]) == 0 ) ? false : true;

                        if (manage)
                        {
                            condition.Action = ConditionFailedAction.Nothing;
                            return true;
                        }
                    }

                    condition.Action = ConditionFailedAction.Exclude;
                    return false;
                }
                else
                {
                    condition.Action = ConditionFailedAction.Exclude;
                    return false;
                }
            }
            catch (Exception)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
        }
    }

    /// <summary>
    /// 予約作業刪除Disable status
    /// </summary>
    public sealed class SelectedUnmanagedDeviceDisableConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Same wrapping as the managed version: any failure of the unmanaged excluder becomes
        /// Disable.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            SelectedUnmanagedDeviceExcluderConditionEvaluator excluder = new SelectedUnmanagedDeviceExcluderConditionEvaluator();
            if (!excluder.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>
    ///  予約作業 - delete
    /// </summary>
    public sealed class SelectedUnmanagedDeviceExcluderConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Mirror of the managed excluder: passes on the first selected device whose MANAGE is 0. A
        /// failed AccountInfo gate, no unmanaged device or an empty selection gives Exclude, but a
        /// failed view or account gate or an exception gives Disable.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator aiCondition = new AccountInfoConditionEvaluator();
            if (!aiCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            AccountingDevicesViewCondition viewCondition = new AccountingDevicesViewCondition();
            if (!viewCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            AccountConditionEvaluator accountCondition = new AccountConditionEvaluator();
            if (!accountCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            try
            {
                if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count > 0)
                {
                    foreach (string deviceId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                    {
                        DataRow deviceRow = AccountInfo.Instance.GetDataRow(deviceId);
                        if (deviceRow == null)
                            continue;

                        bool manage = ((int)(deviceRow["MANAGE"]) == 0) ? false : true;

                        // Example: selection [A with MANAGE 1, B with MANAGE 0] returns true at B;
                        // if every device with a row has a non-zero MANAGE, the loop ends and the
                        // item is excluded.
                        if (!manage)
                        {
                            condition.Action = ConditionFailedAction.Nothing;
                            return true;
                        }
                    }

                    condition.Action = ConditionFailedAction.Exclude;
                    return false;
                }
                else
                {
                    condition.Action = ConditionFailedAction.Exclude;
                    return false;
                }
            }
            catch (Exception)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
        }
    }

    /// <summary>
    /// 帳號備忘錄 - individual account
    /// </summary>
    public sealed class SelectedSingleAccountConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Requires the accounts view and a single selection, checked after the AccountInfo gate
        /// and before the account gate; every failure disables.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator aiCondition = new AccountInfoConditionEvaluator();
            if (!aiCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            AccountsViewCondition viewCondition = new AccountsViewCondition();
            if (!viewCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            SingleSelectConditionEvaluator suCondition = new SingleSelectConditionEvaluator();
            if (!suCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            AccountConditionEvaluator accountCondition = new AccountConditionEvaluator();
            if (!accountCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
    /// <summary>
    /// 帳號
    /// </summary>
    public sealed class SelectedSingleOrMultipleAccountExcludeConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Any failure of the single-or-multiple account check is turned into Exclude, whatever
        /// Action the inner check chose.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            SelectedSingleOrMultipleAccountConditionEvaluator selectedEvaluator = new SelectedSingleOrMultipleAccountConditionEvaluator();
            if (!selectedEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>
    /// 刪除帳號
    /// </summary>
    public sealed class SelectedSingleOrMultipleAccountExcludeDisableConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// On failure, AccountingDevicesViewExcludeCondition decides the Action: Exclude when it
        /// passes, Disable when it does not. It is evaluated only on the failure path, and any
        /// Action it sets is overwritten here.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            SelectedSingleOrMultipleAccountConditionEvaluator selectedEvaluator = new SelectedSingleOrMultipleAccountConditionEvaluator();
            AccountingDevicesViewExcludeCondition adCondition = new AccountingDevicesViewExcludeCondition();
            if (!selectedEvaluator.IsValid(caller, condition))
            {
                if(adCondition.IsValid(caller, condition))
                    condition.Action = ConditionFailedAction.Exclude;
                else
                    condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>
    /// single or multiple accounts 
    /// </summary>
    public sealed class SelectedSingleOrMultipleAccountConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Same gate order as the single-account check but with SelectConditionEvaluator; only a
        /// failed accounts-view gate gives Exclude, and the other failures give Disable.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator aiCondition = new AccountInfoConditionEvaluator();
            if (!aiCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            AccountsViewCondition viewCondition = new AccountsViewCondition();
            if (!viewCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            SelectConditionEvaluator suCondition = new SelectConditionEvaluator();
            if (!suCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            AccountConditionEvaluator accountCondition = new AccountConditionEvaluator();
            if (!accountCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>
    /// 予約作業,設備功能&備忘錄,今日作業(不允許Other群組)
    /// </summary>
    public sealed class IsOtherConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Requires the workspace gate, then rejects any selection that includes the account id
        /// "other". When AccountInfo.Instance is null the selection check is skipped and the item
        /// stays enabled.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            //排除帳號管理
            WorkspaceConditionEvaluator evaluator = new WorkspaceConditionEvaluator();
            if (!evaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Example: SelectedIds ["A01", "Other"] matches at "Other" after lower-casing and
            // disables the item; ["A01"] passes.
            if (AccountInfo.Instance != null
                && AccountInfo.Instance.SelectedIds.Exists(ContainsOther))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        private static bool ContainsOther(string accountId)
        {
            // Null ids never match, so they do not block the item.
            return accountId != null && accountId.ToLower() == "other";
        }
    }

    /// <summary>
    /// 帳號備忘錄(允許Other帳號, 排除多擇)
    /// </summary>
    public sealed class SelectedMultiManagedDeviceExcludeConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Any failure of the multi-managed check is turned into Exclude, whatever Action the inner
        /// check chose.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            SelectedMultiManagedDeviceConditionEvaluator selectedEvaluator = new SelectedMultiManagedDeviceConditionEvaluator();
            if (!selectedEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>
    /// 多擇管理設備
    /// </summary>
    public sealed class SelectedMultiManagedDeviceConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Same rule as the managed excluder, where at least one selected device with a row must be
        /// managed, but every failure here disables instead of hiding.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator aiCondition = new AccountInfoConditionEvaluator();
            if (!aiCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            AccountingDevicesViewCondition adCondition = new AccountingDevicesViewCondition();
            if (!adCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            AccountConditionEvaluator accountCondition = new AccountConditionEvaluator();
            if (!accountCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            try
            {
                if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count > 0)
                {
                    foreach (string deviceId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                    {
                        DataRow deviceRow = AccountInfo.Instance.GetDataRow(deviceId);
                        if (deviceRow == null)
                            continue;

                        bool manage = ((int)(deviceRow["MANAGE"]) == 0) ? false : true;
                        if (manage)
                        {
                            condition.Action = ConditionFailedAction.Nothing;
                            return true;
                        }
                    }

                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
                else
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
    }


    /// <summary>
    /// 快速設定- 共同設定
    /// </summary>
    public sealed class SelectedMultiOnlyManagedDeviceConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Requires every selected device that has a row to be managed; the loop stops at the first
        /// unmanaged one.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator aiCondition = new AccountInfoConditionEvaluator();
            if (!aiCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            AccountingDevicesViewCondition adCondition = new AccountingDevicesViewCondition();
            if (!adCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            AccountConditionEvaluator accountCondition = new AccountConditionEvaluator();
            if (!accountCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            try
            {
                if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count > 0)
                {
                    bool isAllManaged = true;
                    foreach (string deviceId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                    {
                        DataRow deviceRow = AccountInfo.Instance.GetDataRow(deviceId);
                        // Skipping missing rows means a selection in which no device has a row
                        // still counts as all managed and passes.
                        if (deviceRow == null)
                            continue;

                        bool manage = ((int)(deviceRow["MANAGE"]) == 0) ? false : true;
                        if (!manage)
                        {
                            isAllManaged = false;
                            break;
                        }
                    }

                    // Example: [A with MANAGE 1, B with MANAGE 0] sets isAllManaged false at B and
                    // disables; [A with MANAGE 1, C with MANAGE 2] passes.
                    if (isAllManaged)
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
                else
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
    }

    /// <summary>
    /// 渲染作業 all disable
    /// </summary>
    public sealed class SFDevicesDisableCondition : IConditionEvaluator
    {
        /// <summary>
        /// Returns true with Action Nothing whatever the caller or the selection is.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>
    /// 不可用帳號
    /// </summary>
    public sealed class IsAccountBelongToNotSFDeviceCondition : IConditionEvaluator
    {
        /// <summary>
        /// Like the class above, returns true with Action Nothing without checking anything.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}
