/*
 * Reports the condition valid only while no DeviceFAXSettingsDlg instance is visible; otherwise it
 * fails and the item it guards is disabled.
 */
using System;
using System.Windows.Forms;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceFAXSettings.Commands
{
    internal class FAXSettingsCondition : IConditionEvaluator
    {
        #region IConditionEvaluator Members

        public bool IsValid(object caller, Condition condition)
        {
            if (Gui.DeviceFAXSettingsDlg.VisibleInstances.Count == 0)
            {
                // Action is set on both paths, since a value left by the previous evaluation would
                // otherwise stay on the condition.
                condition.Action = ConditionFailedAction.Nothing;
                return true;
            }
            condition.Action = ConditionFailedAction.Disable;
            return false;
        }

        #endregion
    }
}
