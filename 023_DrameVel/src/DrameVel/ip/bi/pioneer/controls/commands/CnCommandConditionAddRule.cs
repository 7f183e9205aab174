/*
 * Adds a new rule to the condition shown in the command's context view, building it from the
 * operands and operator that the caller assigns through the properties before execution.
 * ExecuteCommand reads the context's first view and requires its model object to be a CrCondition
 * that has a query view. It then appends one CrConditionRule to that condition's Rules. For each
 * of the condition's three structure-member slots that holds a characteristic member, the rule
 * also gets a member-level structure selection resolved through the query view's wrappers.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.selector;

// ReSharper disable once CheckNamespace
namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandConditionAddRule : CoCommandBase
    {
        /// <summary>
        /// These fields are NonSerialized, so serialization skips them and a deserialized copy
        /// reads null until the properties are assigned again.
        /// </summary>
        [NonSerialized]
        private CrDoubleOperand mOperand1 = null;
        [NonSerialized]
        private CrDoubleOperand mOperand2 = null;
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

        public CrNumberOperator Operator
        {
            get { return mOperator; }
            set { mOperator = value; }
        }

        protected override void Init()
        {
            string commandText = CoLanguageOptions.GetLocalizedText("cmd.ConditionAddRule", "Add");
            Init("dramevel.ip.bi.pioneer.controls.command.conditionAddRule", -1, commandText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            // The flags are set after base.Init, so these values are the ones in force: visible,
            // not undoable, marked as changing, and not context dependent.
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = false;
            IsChanging = true;
            IsContextDependent = false;
        }

        /// <summary>
        /// Standard CTOR.
        /// </summary>
        public CnCommandConditionAddRule(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public CnCommandConditionAddRule(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        protected override bool ExecuteCommand()
        {
            bool executed = false;

            // If any check fails (no context, no first view, or a model object that is not a
            // CrCondition), executed stays false and nothing is added.
            if (CommandContext != null &&
                CommandContext.FirstView != null &&
                CommandContext.FirstView.ModelObject is CrCondition)
            {
                CrCondition theCondition = (CrCondition) CommandContext.FirstView.ModelObject;
                // A condition without a query view is left unchanged, because the structure
                // selections below resolve their wrappers through it.
                if (theCondition.QueryView != null)
                {
                    CrConditionRule theRule = new CrConditionRule();
                    // Operands and operator are assigned by reference, and any that the caller did
                    // not set arrive in the rule as null.
                    theRule.Operand1 = mOperand1;
                    theRule.Operand2 = mOperand2;
                    theRule.Operator = mOperator;

                    // This back-reference to the owning condition is what the delete command
                    // follows later to reach the Rules list.
                    theRule.Condition = theCondition;

                    // Add Structure selection
                    if (theCondition._KyfStructureMember != null && theCondition._KyfStructureMember.CrBICSBaseValue is CrCharacteristicMember)
                    {
                        // The three blocks below repeat one pattern per slot. The slot's value
                        // becomes a Structure-type selection at member level. Its structure is the
                        // query view wrapper of the member's characteristic, and its member is the
                        // wrapper of the member itself. If a slot is null or holds anything other
                        // than a CrCharacteristicMember, the matching selection is not assigned.
                        CrCharacteristicMember crCharMember = (CrCharacteristicMember)theCondition._KyfStructureMember.CrBICSBaseValue;
                        CrStructureSelection structureSelection = new CrStructureSelection();
                        structureSelection.SelectionType.SelectionTypeValue = CreSelectionType.Structure;
                        structureSelection.StructureSelectionType = CreStructureSelectionType.Member;
                        // If GetBicsWrapper returns an object of another type, the cast throws
                        // InvalidCastException before the rule is added to the condition.
                        structureSelection.QvStructure = (CrQvCharacteristic)theCondition.QueryView.GetBicsWrapper(crCharMember.CharacteristicMember.getCharacteristic());
                        structureSelection.QvStructureMember = (CrQvCharacteristicMember)theCondition.QueryView.GetBicsWrapper(crCharMember.CharacteristicMember);
                        theRule.KyfStructureSelection = structureSelection;
                    }
                    if (theCondition._CharStructureMember != null && theCondition._CharStructureMember.CrBICSBaseValue is CrCharacteristicMember)
                    {
                        CrCharacteristicMember crCharMember = (CrCharacteristicMember)theCondition._CharStructureMember.CrBICSBaseValue;
                        CrStructureSelection structureSelection = new CrStructureSelection();
                        structureSelection.SelectionType.SelectionTypeValue = CreSelectionType.Structure;
                        structureSelection.StructureSelectionType = CreStructureSelectionType.Member;
                        structureSelection.QvStructure = (CrQvCharacteristic)theCondition.QueryView.GetBicsWrapper(crCharMember.CharacteristicMember.getCharacteristic());
                        structureSelection.QvStructureMember = (CrQvCharacteristicMember)theCondition.QueryView.GetBicsWrapper(crCharMember.CharacteristicMember);
                        theRule.CharStructureSelection = structureSelection;
                    }
                    if (theCondition._SecondCharStructureMember != null && theCondition._SecondCharStructureMember.CrBICSBaseValue is CrCharacteristicMember)
                    {
                        CrCharacteristicMember crCharMember = (CrCharacteristicMember)theCondition._SecondCharStructureMember.CrBICSBaseValue;
                        CrStructureSelection structureSelection = new CrStructureSelection();
                        structureSelection.SelectionType.SelectionTypeValue = CreSelectionType.Structure;
                        structureSelection.StructureSelectionType = CreStructureSelectionType.Member;
                        structureSelection.QvStructure = (CrQvCharacteristic)theCondition.QueryView.GetBicsWrapper(crCharMember.CharacteristicMember.getCharacteristic());
                        structureSelection.QvStructureMember = (CrQvCharacteristicMember)theCondition.QueryView.GetBicsWrapper(crCharMember.CharacteristicMember);
                        theRule.SecondCharStructureSelection = structureSelection;
                    }

                    // The rule is appended only after all selections are set.
                    theCondition.Rules.Add(theRule);
                    executed = true;
                }
            }

            return executed;
        }

        /// <summary>
        /// This overrides the parameterless form and ignores context, so Add is always shown and
        /// enabled; ExecuteCommand is where an unsuitable selection returns false.
        /// </summary>
        public override void UpdateVisibleState()
        {
            Visible = true;
            Enabled = true;
        }
    }
}
