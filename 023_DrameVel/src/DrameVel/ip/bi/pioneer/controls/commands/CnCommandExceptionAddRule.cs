/*
 * Adds a rule to the rules-based exception shown in the command's context view. It takes both
 * operands, the operator and the exception level from properties that the caller sets before
 * execution. Unlike the condition variant, it needs no query view and attaches no structure
 * selections. The command stays visible and enabled in every context.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.selector;

// ReSharper disable once CheckNamespace
namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandExceptionAddRule : CoCommandBase
    {
        /// <summary>
        /// All four fields are NonSerialized, so a serialized copy of the command carries none of
        /// them, and they read null until reassigned.
        /// </summary>
        [NonSerialized]
        private CrDoubleOperand mOperand1 = null;
        [NonSerialized]
        private CrDoubleOperand mOperand2 = null;
        [NonSerialized]
        private CrExceptionLevel mLevel = null;
        [NonSerialized]
        private CrNumberOperator mOperator = null;

        public CrDoubleOperand Operand1
        {
            get { return mOperand1; }
            set { mOperand1 = value; }
        }

        public CrDoubleOperand Operand2
        {
            get { return mOperand2; }
            set { mOperand2 = value; }
        }

        public CrExceptionLevel Level
        {
            get { return mLevel; }
            set { mLevel = value; }
        }

        public CrNumberOperator Operator
        {
            get { return mOperator; }
            set { mOperator = value; }
        }

        protected override void Init()
        {
            string commandText = CoLanguageOptions.GetLocalizedText("cmd.ExceptionAddRule", "Add");
            Init("dramevel.ip.bi.pioneer.controls.command.exceptionAddRule", -1, commandText);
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
        public CnCommandExceptionAddRule(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public CnCommandExceptionAddRule(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        protected override bool ExecuteCommand()
        {
            bool executed = false;

            // When the first view's model object is not a CrRulesBasedException, nothing is
            // created and false is returned.
            if (CommandContext != null &&
                CommandContext.FirstView != null &&
                CommandContext.FirstView.ModelObject is CrRulesBasedException)
            {
                CrRulesBasedException theException = (CrRulesBasedException)CommandContext.FirstView.ModelObject;

                CrExceptionRule theRule = new CrExceptionRule();
                // Values are assigned by reference, and any property the caller left unset, the
                // level included, arrives in the rule as null.
                theRule.Operand1 = mOperand1;
                theRule.Operand2 = mOperand2;
                theRule.Operator = mOperator;
            
                theRule.Level = Level;

                // The delete command follows this back-reference to the owning exception to remove
                // the rule again.
                theRule.Exception = theException;

                theException.Rules.Add(theRule);
                executed = true;
            }

            return executed;
        }

        /// <summary>
        /// Context is ignored here; ExecuteCommand rejects an unsuitable selection by returning
        /// false.
        /// </summary>
        public override void UpdateVisibleState()
        {
            Visible = true;
            Enabled = true;
        }
    }
}
