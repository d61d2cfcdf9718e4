// Stand-in for ICSharpCode.Core (not served by any registry): conditions on codons.
using System;

namespace ICSharpCode.Core
{
    public enum ConditionFailedAction
    {
        Nothing,
        Exclude,
        Disable
    }

    public interface IConditionEvaluator
    {
        bool IsValid(object caller, Condition condition);
    }

    /// <summary>
    /// A named condition; its evaluator is the one registered under the same name.
    /// </summary>
    public class Condition
    {
        private ConditionFailedAction action = ConditionFailedAction.Exclude;

        public Condition(string name, Properties properties)
        {
            Name = name;
            Properties = properties;
        }

        public string Name { get; private set; }
        public Properties Properties { get; private set; }

        public ConditionFailedAction Action
        {
            get { return action; }
            set { action = value; }
        }

        public bool IsValid(object caller)
        {
            IConditionEvaluator evaluator;
            if (!AddInTree.ConditionEvaluators.TryGetValue(Name, out evaluator))
                throw new InvalidOperationException("Condition evaluator " + Name + " not found");
            try
            {
                return evaluator.IsValid(caller, this);
            }
            catch (Exception)
            {
                return false;   // an evaluator that fails counts as a failed condition
            }
        }

        /// <summary>
        /// The strongest action of the conditions that fail: Exclude before Disable before Nothing.
        /// </summary>
        public static ConditionFailedAction GetFailedAction(Condition[] conditions, object caller)
        {
            ConditionFailedAction result = ConditionFailedAction.Nothing;
            foreach (Condition condition in conditions)
            {
                if (condition.IsValid(caller))
                    continue;
                if (condition.Action == ConditionFailedAction.Exclude)
                    return ConditionFailedAction.Exclude;
                if (condition.Action == ConditionFailedAction.Disable)
                    result = ConditionFailedAction.Disable;
            }
            return result;
        }
    }
}
