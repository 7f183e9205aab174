/*
 * Defines a command that holds two selector-member operands and a range operator, exposed as
 * read/write properties for the caller to fill in before execution. It registers under its own
 * command name with a localized title and is marked as changing the document but not undoable. Its
 * visibility ignores the command context: it is always shown and enabled.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Diagnostics.CodeAnalysis;
using dramevel.ip.bi.pioneer.core.models.exceptions;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    /// <summary>
    /// The operands and the operator are NonSerialized, so a serialized copy of this command comes
    /// back with null operands and the operator's default value; they must be set again before use.
    /// </summary>
    [Serializable]
    public class CnCommandFilterAddRange : CoCommandBase
    {
        // command attributes
        [NonSerialized]
        private ICrSelectorMemberBase mOperand1;
        [NonSerialized]
        private ICrSelectorMemberBase mOperand2;
        [NonSerialized]
        private CrRangeOperator mOperator;
        public ICrSelectorMemberBase Operand1
        {
            get
            {
                return mOperand1;
            }
            set
            {
                mOperand1 = value;
            }
        }
        public ICrSelectorMemberBase Operand2
        {
            get
            {
                return mOperand2;
            }
            set
            {
                mOperand2 = value;
            }
        }
        public CrRangeOperator Operator
        {
            get
            {
                return mOperator;
            }
            set
            {
                mOperator = value;
            }
        }
        #region Command Members

        // local initialization
        protected override void Init()
        {
            // Falls back to "Add" when no localized text exists for the key, then hands off to the
            // three-argument overload, which sets the flags.
            var lTitle = CoLanguageOptions.GetLocalizedText("cmd.ExceptionAddRule", "Add");
            Init("dramevel.ip.bi.pioneer.controls.command.filterAddRange", -1, lTitle);
        }

        /// <summary>
        /// Flags are applied after base.Init so they override whatever defaults the base sets.
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = false;
            IsChanging = true;
            IsContextDependent = false;
        }

        public CnCommandFilterAddRange(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        public CnCommandFilterAddRange(CoCommandBase iCommand)
            : base(iCommand)
        { }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected override bool ExecuteCommand()
        {
            bool lIsOK = false;
            ICoSelectable lSelectable = null;
            if (CommandContext != null)
            {
                 lSelectable = CommandContext.FirstView;
            }

           
            return lIsOK;
        }

        /// <summary>
        /// Does not look at the command context, so the command stays visible and enabled whatever
        /// is selected.
        /// </summary>
        public override void UpdateVisibleState()
        {
            Visible = true;
            Enabled = true;
        }

        #endregion Command Members 
    }
}
