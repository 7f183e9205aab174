/*
 * Removes the exception rule selected in the command's context view from the Rules list of its
 * owning exception, reversing what the exception add command appends. It is enabled only while the
 * context's model object is a CrExceptionRule, and it always stays in the context menu.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.exceptions;

// ReSharper disable once CheckNamespace
namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandExceptionDeleteRule : CoCommandBase
    {
        private int mRuleIndex;

        public int RuleIndex
        {
            get { return mRuleIndex; }
            set { mRuleIndex = value; }
        }

        protected override void Init()
        {
            string commandText = CoLanguageOptions.GetLocalizedText("cmd.ExceptionDeleteRule", "Delete");
            Init("dramevel.ip.bi.pioneer.controls.command.exceptionDeleteRule", -1, commandText);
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
        public CnCommandExceptionDeleteRule(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public CnCommandExceptionDeleteRule(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        protected override bool ExecuteCommand()
        {
            bool executed = false;

            if (CommandContext != null &&
                CommandContext.FirstView != null &&
                CommandContext.FirstView.ModelObject is CrExceptionRule)
            {
                // The list is reached through the rule's Exception back-reference. A rule lacking
                // one, or an exception without a rules list, leaves executed false.
                CrExceptionRule theRule = (CrExceptionRule)CommandContext.FirstView.ModelObject;
                if (theRule.Exception != null && theRule.Exception.Rules != null)
                {
                    // Contains guards against a second delete of the same rule, which then returns
                    // false rather than true.
                    if (theRule.Exception.Rules.Contains(theRule))
                    {
                        theRule.Exception.Rules.Remove(theRule);
                        executed = true;
                    }
                }
            }

            return executed;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;

            // This is the same type test that execution applies. Whether the rule is still in a
            // list is only checked when the command runs.
            if (iCommandContext != null &&
                iCommandContext.FirstView != null &&
                iCommandContext.FirstView.ModelObject != null &&
                iCommandContext.FirstView.ModelObject is CrExceptionRule)
                enabled = true;

            Enabled = enabled;
            VisibleInContextMenu = true;
        }
    }
}
