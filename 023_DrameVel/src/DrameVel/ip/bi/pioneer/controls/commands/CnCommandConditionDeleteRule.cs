/*
 * Removes the condition rule selected in the command's context view from the Rules list of the
 * condition it points back to. It is enabled only while the context's model object is a
 * CrConditionRule, and it always stays in the context menu.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.conditions;

// ReSharper disable once CheckNamespace
namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandConditionDeleteRule : CoCommandBase
    {
        private int mRuleIndex;

        public int RuleIndex
        {
            get { return mRuleIndex; }
            set { mRuleIndex = value; }
        }

        protected override void Init()
        {
            string commandText = CoLanguageOptions.GetLocalizedText("cmd.ConditionDeleteRule", "Delete");
            Init("dramevel.ip.bi.pioneer.controls.command.conditionDeleteRule", -1, commandText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = false;
            IsChanging = true;
            IsContextDependent = false;
        }

        /// <summary>
        /// Standard CTOR.
        /// </summary>
        public CnCommandConditionDeleteRule(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public CnCommandConditionDeleteRule(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        protected override bool ExecuteCommand()
        {
            bool executed = false;

            if (CommandContext != null &&
                CommandContext.FirstView != null &&
                CommandContext.FirstView.ModelObject is CrConditionRule)
            {
                // The owning list is reached through the rule's Condition back-reference, which
                // the add command sets. A rule without a condition, or a condition without a rules
                // list, leaves executed false.
                CrConditionRule theRule = (CrConditionRule)CommandContext.FirstView.ModelObject;
                if (theRule.Condition != null && theRule.Condition.Rules != null)
                {
                    // Checking Contains first makes a repeated delete harmless: a rule that is
                    // already removed returns false instead of reporting success.
                    if (theRule.Condition.Rules.Contains(theRule))
                    {
                        theRule.Condition.Rules.Remove(theRule);
                        executed = true;
                    }
                }
            }

            return executed;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;

            // Enabled when the context object is a condition rule, the only object execution
            // works on.
            if (iCommandContext != null &&
                iCommandContext.FirstView != null &&
                iCommandContext.FirstView.ModelObject != null &&
                iCommandContext.FirstView.ModelObject is CrConditionRule)
                enabled = true;

            Enabled = enabled;
            // The context-menu entry is shown in every context; only Enabled reflects whether a
            // rule is selected.
            VisibleInContextMenu = true;
        }
    }
}
