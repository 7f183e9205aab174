/*
 * Defines a rules-based exception and the rules it holds. CrRulesBasedException sets its type,
 * enabled state, evaluation timing, cell application and Value format in its constructor, and
 * keeps an initially empty list of CrExceptionRule. Each rule adds to CrRule an alert level, a
 * changeable flag and a back-reference to its owning exception. GetDisplayString reads the owner's
 * target member text and format type through that back-reference. Adding a rule to Rules does not
 * set that back-reference; it has to be assigned separately, or the display string stays empty.
 */
using dramevel.ip.bi.pioneer.core.selector;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models.exceptions
{
    public class CrExceptionRule : CrRule
    {
        /// <summary>
        /// Owner back-reference. It is not set by the owner's Rules list.
        /// </summary>
        private CrRulesBasedException mException;
        /// <summary>
        /// Starts true. Nothing here reads or enforces it.
        /// </summary>
        private bool mIsChangeable = true;
        private CrExceptionLevel mLevel;

        public CrExceptionLevel Level
        {
            get { return this.mLevel; }
            set { this.mLevel = value; }
        }

        public CrRulesBasedException Exception
        {
            get { return this.mException; }
            set { this.mException = value; }
        }
        public bool IsChangeable
        {
            get { return this.mIsChangeable; }
            set { this.mIsChangeable = value; }
        }

        /// <summary>
        /// Builds a one-line summary of the rule from the operator, the operands, the target
        /// member's text and the owner's format type. It returns an empty string when there is no
        /// owner or the owner has no Target. If Operator or Operand1 is null, or if a Between or
        /// Outside rule has no Operand2, only the ", Format: …" tail is produced. When the member
        /// text is unavailable, it is left out but the spaces around it stay.
        /// </summary>
        public string GetDisplayString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Exception and mException are the same field, so this check also covers the later
            // reads through the property.
            if (this.mException != null && this.mException.Target != null)
            {


                // Operand values are appended through StringBuilder.Append, so they appear in
                // their default string form.
                if (this.Operator != null && Operand1 != null)
                {
                    // Between is written as a chain of two LessThan symbols, L: "10 L Sales L 20",
                    // with the member text in the middle.
                    if (this.Operator.Equals(CrNumberOperatorConstants.Between))
                    {
                        if (this.Operand2 != null)
                        {
                            sb.Append(this.Operand1.Value);
                            sb.Append(' ');
                            sb.Append(CrNumberOperatorConstants.LessThan.Symbol);
                            sb.Append(' ');
                            if (this.Exception.Target.QvStructureMember != null && this.Exception.Target.QvStructureMember.CharacteristicMember != null)
                            {
                                sb.Append(this.Exception.Target.QvStructureMember.CharacteristicMember.getText());
                            }
                            sb.Append(' ');
                            sb.Append(CrNumberOperatorConstants.LessThan.Symbol);
                            sb.Append(' ');
                            sb.Append(this.Operand2.Value);
                        }
                    }
                    else if (this.Operator.Equals(CrNumberOperatorConstants.Outside))
                    {
                        // Outside is written as two comparisons joined by a comma: "member L op1 ,
                        // member G op2", where L and G are the LessThan and GreaterThan symbols.
                        // The member text appears twice.
                        if (this.Operand2 != null)
                        {
                            if (this.Exception.Target.QvStructureMember != null && this.Exception.Target.QvStructureMember.CharacteristicMember != null)
                            {
                                sb.Append(this.Exception.Target.QvStructureMember.CharacteristicMember.getText());
                            }
                            sb.Append(' ');
                            sb.Append(CrNumberOperatorConstants.LessThan.Symbol);
                            sb.Append(' ');
                            sb.Append(this.Operand1.Value);
                            sb.Append(' ');
                            sb.Append(",");
                            sb.Append(' ');
                            if (this.Exception.Target.QvStructureMember != null && this.Exception.Target.QvStructureMember.CharacteristicMember != null)
                            {
                                sb.Append(this.Exception.Target.QvStructureMember.CharacteristicMember.getText());
                            }
                            sb.Append(' ');
                            sb.Append(CrNumberOperatorConstants.GreaterThan.Symbol);
                            sb.Append(' ');
                            sb.Append(this.Operand2.Value);
                        }
                    }
                    else
                    {
                        // For every other operator the operator's own Symbol is used: "member S
                        // op1". Operand2 is ignored.
                        if (this.Exception.Target.QvStructureMember != null && this.Exception.Target.QvStructureMember.CharacteristicMember != null)
                        {
                            sb.Append(this.Exception.Target.QvStructureMember.CharacteristicMember.getText());
                        }
                        sb.Append(' ');
                        sb.Append(this.Operator.Symbol);
                        sb.Append(' ');
                        sb.Append(this.Operand1.Value);
                    }
                }
                // This tail is always added once an owner with a Target exists, whatever the
                // rule's contents.
                sb.Append(", ");
                sb.Append("Format: ");
                sb.Append(mException.FormatType.ToString());
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Each new instance starts enabled and applied to cells, is evaluated after calculation but
    /// not after scaling, and uses the Value format.
    /// </summary>
    public class CrRulesBasedException : CrException
    {
        private List<CrExceptionRule> mRules;

        /// <summary>
        /// This constructor writes into Enabled, ApplyOnCells and FormatType instead of replacing
        /// them, so those objects must already exist once base() has run.
        /// </summary>
        public CrRulesBasedException() : base()
        {
            this.mRules = new List<CrExceptionRule>();
            this.mExceptionType = CreExceptionType.RulesBased;
            this.Enabled.BoolValue = true;
            this.IsEvaluatedAfterCalculation = true;
            this.IsEvaluatedAfterScaling = false;
            this.ApplyOnCells.BoolValue = true;
            this.FormatType.ExceptionFormatTypeValue = CreExceptionFormatType.Value;
        }

        /// <summary>
        /// Starts empty. The setter accepts any list, and nothing here links the rules back to this
        /// exception.
        /// </summary>
        public List<CrExceptionRule> Rules
        {
            get { return this.mRules; }
            set { this.mRules = value; }
        }
    }

}
