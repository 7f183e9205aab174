/*
 * Provides an undoable command that adds a new formula member to a query view structure by joining
 * two or more selected structure members with one arithmetic operator picked from the command's
 * value list. UpdateVisibleState checks the current selection. It shows the command once the
 * selection resolves to structure members, and enables it only when at least two members of one
 * formula-capable structure are selected. It also rebuilds the operator list, enabling each
 * operator according to the members' currency and unit awareness. ExecuteCommand captures an undo
 * snapshot, builds the formula input string, copies shared cell settings onto the new member and
 * may add it to the selection state. Undo and Redo replay that snapshot and request a redisplay.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.main;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// The operator captions and the undo snapshot are marked NonSerialized, so a deserialized
    /// instance starts with these fields unset.
    /// </summary>
    [Serializable()]
	public class CrCommandCalcQuickCalc : CoCommandValueListBase, ICrUndoByQueryViewStateXML
	{
		#region Members

        /// <summary>
        /// Localized operator captions filled by InitTexts, used as the display texts in
        /// CreateValueList and copied explicitly in Clone; they stay empty until InitTexts has run.
        /// </summary>
        [NonSerialized]
        private String mTextSUMMATION = "";
        [NonSerialized]
        private String mTextSUBTRACTION = "";
        [NonSerialized]
        private String mTextMULTIPLICATION = "";
        [NonSerialized]
        private String mTextDIVISION = "";
        [NonSerialized]
        private String mTextPERCENT = "";
        /// <summary>
        /// Caption for the PERCENT_A operator, which is the last of the six entries CreateValueList
        /// adds.
        /// </summary>
        [NonSerialized]
        private String mTextPERCENT_A = "";

        /// <summary>
        /// Snapshot of the query view state taken by CaptureUndoState during ExecuteCommand; Undo
        /// and Redo return false while it is null.
        /// </summary>
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        #endregion
        
        #region Properties

        /// <summary>
        /// Read-only access to the snapshot from the last execution that reached CaptureUndoState;
        /// it is null before then.
        /// </summary>
        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return mUndoQueryViewStateChange; }
        }
        #endregion

		/// <summary>
		/// Standard public constructor
		/// </summary>
        public CrCommandCalcQuickCalc(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
		{
		}

        public CrCommandCalcQuickCalc(CoCommandBase iCommand) :
            base(iCommand)
        {
        }

        /// <summary>
        /// Init texts.
        /// </summary>
        protected override void Init()
        {
            // Captions are loaded before the named Init overload runs, so they exist before any
            // value list is built.
            InitTexts();
            String lText = CoLanguageOptions.GetLocalizedText("cmd.CalcQuickCalc", "Add Calculation");
            Init("dramevel.ip.bi.pioneer.core.command.CalcQuickCalc", -1, lText);
        }

        protected void InitTexts()
        {
            mTextDIVISION = CoLanguageOptions.GetLocalizedText("mni.Calc.DIVISION", "Divide");
            mTextMULTIPLICATION = CoLanguageOptions.GetLocalizedText("mni.Calc.MULTIPLICATION", "Multiply");
            mTextPERCENT = CoLanguageOptions.GetLocalizedText("mni.Calc.PERCENT", "Percentage Difference");
            mTextPERCENT_A = CoLanguageOptions.GetLocalizedText("mni.Calc.PERCENT_A", "Percentage Share");
            mTextSUBTRACTION = CoLanguageOptions.GetLocalizedText("mni.Calc.SUBTRACTION", "Subtract");
            mTextSUMMATION = CoLanguageOptions.GetLocalizedText("mni.Calc.SUMMATION", "Add");
        }

        /// <summary>
        /// Applies the base initialization, then sets the command flags, including undoable,
        /// changing and context dependent, and creates an initial value list with the base overload
        /// that takes no arguments; UpdateVisibleState later clears and replaces that list.
        /// </summary>
        protected override void Init(String iName, Int32 iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            // Visible starts as true here, but UpdateVisibleState first resets it to false and
            // then decides again from the selection.
            this.Visible = true;
            this.IsUndoable = true;
            this.IsChanging = true;
            this.IsContextDependent = true;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
            CreateValueList();
        }

		#region ICoCommand Members

        /// <summary>
        /// Returns true only when a formula member was created and registered. Each missing
        /// context, view list, query view, selected value or operator tag ends the method early
        /// with false.
        /// </summary>
        protected override Boolean ExecuteCommand()
        {
            Boolean lApplied = false;

            if (this.CommandContext == null)
            {
                return lApplied;
            }

            if (this.CommandContext.Views == null)
            {
                return lApplied;
            }

            if (this.CommandContext.Views.Count == 0)
            {
                return lApplied;
            }

            // Only the first selected view decides the query view; UpdateVisibleState, through
            // GetMembers, enables the command only when every selected view belongs to that same
            // query view.
            CrQueryView lQueryView = CrTypes.Instance.TryGetCrQueryView(this.CommandContext.FirstView.ModelObject);
            if (lQueryView == null)
            {
                return lApplied;
            }

            // The snapshot is taken before any structure change so Undo can restore the state from
            // before the new formula; it is taken even when a later check stops execution.
            CaptureUndoState(lQueryView);

            if (lQueryView.QueryView == null)
            {
                return lApplied;
            }

            // Index refers to the operator chosen from the list built by CreateValueList, whose
            // entry order is fixed; each entry's Tag holds its FormulaOperator.
            CoCommandValue lSelectedValue = this.Values[this.Index];
            if (lSelectedValue == null)
            {
                return lApplied;
            }
            // The type check guards the cast below, so a value whose Tag is not an operator ends
            // execution without changes.
            if (!(lSelectedValue.Tag is QvFormula.FormulaOperator))
            {
                return lApplied;
            }
            QvFormula.FormulaOperator lOperator = (QvFormula.FormulaOperator)lSelectedValue.Tag;

            // The structure comes only from the first view, while the operands come from every
            // selected view; CreateFormula returns null on any failure, and then nothing else is
            // done.
            IQvStructure lStructure = GetStructure(this.CommandContext);
            List<IQvStructureMember> lSelectedMembers = GetStructureMembers(this.CommandContext);
            IQvFormula lNewFormula = CreateFormula(lStructure, lSelectedMembers, lOperator);
            if (lNewFormula != null)
            {
                // Only structure definition has been modified, an additional refresh of the data
                // can be skipped.
                lQueryView.RaiseRedisplayNecessary();

                lApplied = true;

                // The new member is found again by the formula's name so its data cells can be
                // formatted after registration.
                IQvStructureMember lNewMember = lStructure.getMember(lNewFormula.getName());
                if (lNewMember != null)
                {
                    // The new member's cells and each operand's cells are matched by list position
                    // i, which is taken to be the same cell slot across members.
                    List<IQvDataCell> lNewMemberCells = CrQueryView.GetDataCells(lNewMember, lQueryView.QueryView);
                    // For each cell position these four lists collect the distinct values seen
                    // across all operands, so a list with one entry means every operand agrees at
                    // that position.
                    List<List<int>> lPossibleDecimalPlaces = new List<List<int>>();
                    List<List<int>> lPossibleScalingFactors = new List<List<int>>();
                    List<List<Boolean>> lPossibleResultCalculationBasedOnCalculatedValues = new List<List<Boolean>>();
                    List<List<DataCell.ResultCalculation>> lPossibleResultCalculations = new List<List<DataCell.ResultCalculation>>();
                    for (int i = 0; i < lNewMemberCells.Count; i++)
                    {
                        lPossibleDecimalPlaces.Add(new List<int>());
                        lPossibleScalingFactors.Add(new List<int>());
                        lPossibleResultCalculationBasedOnCalculatedValues.Add(new List<Boolean>());
                        lPossibleResultCalculations.Add(new List<DataCell.ResultCalculation>());
                    }
                    foreach (IQvStructureMember lMember in lSelectedMembers)
                    {
                        List<IQvDataCell> lMemberCells = CrQueryView.GetDataCells(lMember, lQueryView.QueryView);
                        // Example: operand A has decimal places [2, 0] and operand B has [2, 1];
                        // position 0 collects {2} and position 1 collects {0, 1}, so only position
                        // 0 later receives 2 decimal places.
                        for (int i = 0; i < lMemberCells.Count; i++)
                        {
                            IQvDataCell lMemberCell = lMemberCells[i];
                            if (!lPossibleDecimalPlaces[i].Contains(lMemberCell.getDecimalPlaces()))
                            {
                                lPossibleDecimalPlaces[i].Add(lMemberCell.getDecimalPlaces());
                            }
                            if (!lPossibleScalingFactors[i].Contains(lMemberCell.getScalingFactor()))
                            {
                                lPossibleScalingFactors[i].Add(lMemberCell.getScalingFactor());
                            }
                            if (!lPossibleResultCalculationBasedOnCalculatedValues[i].Contains(lMemberCell.isResultCalculationBasedOnCalculatedValues()))
                            {
                                lPossibleResultCalculationBasedOnCalculatedValues[i].Add(lMemberCell.isResultCalculationBasedOnCalculatedValues());
                            }
                            if (!lPossibleResultCalculations[i].Contains(lMemberCell.getResultCalculation()))
                            {
                                lPossibleResultCalculations[i].Add(lMemberCell.getResultCalculation());
                            }
                            // inform the user if the wanted sign reversals are dropped after applying a calculation
                            if (lMemberCell.hasSignReversal() && lQueryView.QueryView.countStructures() > 1)
                            {
                                // Passing false picks the warning key used when the reversal is
                                // not folded into the formula; this case applies only when the
                                // query has more than one structure, because CreateFormula folds
                                // reversals into the input only for single-structure queries.
                                InformUser_ReverseSign(false);
                            }
                        }
                    }
                    for (int i = 0; i < lNewMemberCells.Count; i++)
                    {
                        IQvDataCell lNewMemberCell = lNewMemberCells[i];
                        // For the two percentage operators, decimal places and scaling factor are
                        // not copied, so the new cells keep their own settings. The result
                        // calculation settings below are still copied for every operator.
                        if (
                            lOperator != QvFormula.FormulaOperator.PERCENT
                            && lOperator != QvFormula.FormulaOperator.PERCENT_A
                            )
                        {
                            // A count of zero means no operand had a cell at this position, so
                            // nothing is set; a count above one means the operands disagree, and
                            // the new cell keeps its own value.
                            if (lPossibleDecimalPlaces[i].Count == 1)
                            {
                                lNewMemberCell.setDecimalPlaces(lPossibleDecimalPlaces[i][0]);
                            }
                            if (lPossibleScalingFactors[i].Count == 1)
                            {
                                lNewMemberCell.setScalingFactor(lPossibleScalingFactors[i][0]);
                            }
                        }
                        if (lPossibleResultCalculationBasedOnCalculatedValues[i].Count == 1)
                        {
                            lNewMemberCell.setResultCalculationBasedOnCalculatedValues(lPossibleResultCalculationBasedOnCalculatedValues[i][0]);
                        }
                        if (lPossibleResultCalculations[i].Count == 1)
                        {
                            lNewMemberCell.setResultCalculation(lPossibleResultCalculations[i][0]);
                        }
                    }
                }

                // Runs after formatting and only for a created formula; whether the member is
                // actually added depends on CrCharacteristic.IsAutomaticFilterInsertAllowed.
                AddToFilter(lStructure, lNewFormula);
            }

            return lApplied;
        }

        /// <summary>
        /// Replaces any earlier snapshot with a new one keyed by the query view's reference key and
        /// captures the current state immediately.
        /// </summary>
        private void CaptureUndoState(CrQueryView iQueryView)
        {
            if (iQueryView == null)
            {
                return;
            }
            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(iQueryView.RefKey);
            mUndoQueryViewStateChange.CaptureState();
        }

        /// <summary>
        /// Restores the captured state and, when that succeeds, asks the restored query view to
        /// redisplay; it returns false when no snapshot exists or the restore fails.
        /// </summary>
        public override Boolean Undo()
        {
            if (mUndoQueryViewStateChange == null)
            {
                return false;
            }

            Boolean lApplied = mUndoQueryViewStateChange.Undo();
            if (lApplied)
            {
                // Only structure definition has been modified, an additional refresh of the data
                // can be skipped.
                mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();
            }
            return lApplied;
        }

        /// <summary>
        /// Mirrors Undo: it reapplies the change through the same snapshot object and redisplays
        /// only on success.
        /// </summary>
        public override Boolean Redo()
        {
            if (mUndoQueryViewStateChange == null)
            {
                return false;
            }

            Boolean lApplied = mUndoQueryViewStateChange.Redo();
            if (lApplied)
            {
                // Only structure definition has been modified, an additional refresh of the data
                // can be skipped.
                mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();
            }
            return lApplied;
        }

        /// <summary>
        /// Every flag is reset first, so each early return leaves the command hidden and disabled.
        /// A valid selection makes it visible, and only the full chain of checks enables it.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            this.Enabled = false;
            this.Visible = false;
            this.VisibleInContextMenu = false;

            if (iCommandContext == null)
            {
                return;
            }
            if (iCommandContext.Views == null)
            {
                return;
            }
            if (iCommandContext.FirstView == null)
            {
                return;
            }

            CrQueryView lReferenceQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
            if (lReferenceQueryView == null)
            {
                return;
            }

            // GetMembers returns null as soon as any selected view fails its checks, for example a
            // view from another query view or a member of a different structure.
            List<IQvStructureMember> lSelectedMembers = GetMembers(iCommandContext.Views, lReferenceQueryView);
            if (lSelectedMembers == null)
            {
                return;
            }
            if (lSelectedMembers.Count == 0)
            {
                return;
            }

            // Visibility needs just one valid member, so a single selected member shows the
            // command in the context menu but leaves it disabled.
            this.Visible = true;
            this.VisibleInContextMenu = true;
            if (lSelectedMembers.Count == 1)
            {
                return;
            }

            if (!StructureHasUniqueMemberTexts(lSelectedMembers))
            {
                return;
            }

            // GetMembers already required that all members share one structure, so the first
            // member's characteristic stands for all of them.
            IQvStructure lStructure = lSelectedMembers[0].getCharacteristic() as IQvStructure;
            if (lStructure == null)
            {
                return;
            }
            if (!lStructure.hasCapacityForNewStructureMembers())
            {
                return;
            }
            IQvFormulaCapabilities lFormulaCapabilities = lStructure.getFormulaCapabilities();
            if (lFormulaCapabilities == null)
            {
                return;
            }
            if (!IsSupportedMembers(lSelectedMembers, lFormulaCapabilities))
            {
                return;
            }

            // Each evaluation of the context rebuilds the operator entries, so the enabled
            // operators always match the current selection.
            CreateValueList(lFormulaCapabilities, iCommandContext);
            this.Enabled = true;
        }

        /// <summary>
        /// Returns false for a null or empty list or a non-structure characteristic; otherwise it
        /// defers to CrQvStructure.HasUniqueMemberTexts with the first member's structure.
        /// </summary>
        private Boolean StructureHasUniqueMemberTexts(List<IQvStructureMember> iMembers)
        {
            if (iMembers == null)
            {
                return false;
            }
            if (iMembers.Count == 0)
            {
                return false;
            }

            IQvStructure lStructure = iMembers[0].getCharacteristic() as IQvStructure;
            if (lStructure == null)
            {
                return false;
            }

            return CrQvStructure.HasUniqueMemberTexts(lStructure, iMembers);
        }

        /// <summary>
        /// Turns the selected views into structure members and accepts the selection only as a
        /// whole. Every non-null view must belong to the reference query view and to one shared
        /// structure that supports new formulas, and must hold a structure member without
        /// detail-calculated cells. Any failure returns null instead of a partial list.
        /// </summary>
        private List<IQvStructureMember> GetMembers(List<ICoSelectable> iViews, CrQueryView iReferenceQueryView)
        {
            if (iViews == null)
            {
                return null;
            }
            if (iReferenceQueryView == null)
            {
                return null;
            }

            List<IQvStructureMember> lMembers = new List<IQvStructureMember>();
            IQvStructure lStructure = null;
            // Retrieve structure values (similar to 'apply filter' action using the candidate structure values)
            foreach (ICoSelectable lView in iViews)
            {
                if (lView == null)
                {
                    // Null entries are skipped and do not reject the selection.
                    continue;
                }
                CrQueryView lQueryView = CrTypes.Instance.TryGetCrQueryView(lView.ModelObject);
                if (!iReferenceQueryView.Equals(lQueryView))
                {
                    return null;
                }
                CrQvCharacteristic lCrQvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(lView.ModelObject);
                if (lCrQvCharacteristic == null)
                {
                    return null;
                }
                IQvStructure lNextStructure = lCrQvCharacteristic.Characteristic as IQvStructure;
                if (lNextStructure == null)
                {
                    return null;
                }
                // The first view fixes the structure; each later view whose structure differs
                // rejects the whole selection.
                if (lStructure == null)
                {
                    lStructure = lNextStructure;
                }
                if (!lStructure.Equals(lNextStructure))
                {
                    return null;
                }
                IQvFormulaCapabilities lFormulaCapabilities = lNextStructure.getFormulaCapabilities();
                if (lFormulaCapabilities == null)
                {
                    return null;
                }
                if (!lFormulaCapabilities.supportsNewFormulas())
                {
                    return null;
                }
                CrQvCharacteristicMember lCrQvMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(lView.ModelObject);
                if (lCrQvMember == null)
                {
                    return null;
                }
                IQvStructureMember lSelectedStructureMember = lCrQvMember.CharacteristicMember as IQvStructureMember;
                if (lSelectedStructureMember == null)
                {
                    return null;
                }
                IQueryView lNextQueryView = lNextStructure.getQueryView();
                if (lNextQueryView == null)
                {
                    return null;
                }
                // [MIT_IP-356861] disallow disaggregation detail calculations
                List<IQvDataCell> lDataCells = CrQueryView.GetDataCells(lSelectedStructureMember, lNextQueryView);
                // Any non-null cell whose detail calculation is not NONE rejects the selection, so
                // such members can never be operands.
                foreach (IQvDataCell lCell in lDataCells)
                {
                    if (lCell != null && !lCell.getDetailCalculation().Equals(DataCell.DetailCalculation.NONE))
                    {
                        return null;
                    }
                }
                lMembers.Add(lSelectedStructureMember);
            }
            return lMembers;
        }

        /// <summary>
        /// Returns true only when new formulas are supported and every selected member is among the
        /// members a formula may reference. A formula member is created here only to query that
        /// list; this method does not add it to the structure.
        /// </summary>
        private Boolean IsSupportedMembers(List<IQvStructureMember> iStructureMembers, IQvFormulaCapabilities iFormulaCapabilities)
        {
            if (iStructureMembers == null)
            {
                return false;
            }
            if (iFormulaCapabilities == null)
            {
                return false;
            }
            if (!iFormulaCapabilities.supportsNewFormulas())
            {
                return false;
            }
            IUnmodifiableList lSupportedCharacteristicMembers = iFormulaCapabilities.createFormulaMember().getSupportedMembers();
            foreach (IQvStructureMember lStructureMember in iStructureMembers)
            {
                if (!lSupportedCharacteristicMembers.contains(lStructureMember))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Values is cleared first, so every early return leaves an empty operator list. At least
        /// two structure members must be selected before the six entries are added.
        /// </summary>
        protected void CreateValueList(IQvFormulaCapabilities iFormulaCapabilities, CoCommandContext iCommandContext)
        {
            this.Values.Clear();
            if (iFormulaCapabilities == null)
            {
                return;
            }
            if (iCommandContext == null)
            {
                return;
            }
            List<IQvStructureMember> lStructureMembers = GetStructureMembers(iCommandContext);
            if (lStructureMembers == null)
            {
                return;
            }
            if (lStructureMembers.Count < 2)
            {
                return;
            }
            // Compatibility gates addition, subtraction and both percentage operators.
            // Multiplication and division depend only on operator support, so with mixed currency
            // awareness only those two can be enabled.
            Boolean lAreCompatible = AreCompatible(lStructureMembers);
            IUnmodifiableList lSupportedOperations = iFormulaCapabilities.getOperators();
            // The third constructor argument is the enabled state; the single & on two Booleans is
            // a logical AND that evaluates both sides.
            this.Values.Add(new CoCommandValue(mTextSUMMATION, QvFormula.FormulaOperator.SUMMATION,
                (lSupportedOperations.contains(QvFormula.FormulaOperator.SUMMATION) & lAreCompatible)));
            this.Values.Add(new CoCommandValue(mTextSUBTRACTION, QvFormula.FormulaOperator.SUBTRACTION,
                (lSupportedOperations.contains(QvFormula.FormulaOperator.SUBTRACTION) & lAreCompatible)));
            this.Values.Add(new CoCommandValue(mTextMULTIPLICATION, QvFormula.FormulaOperator.MULTIPLICATION,
                (lSupportedOperations.contains(QvFormula.FormulaOperator.MULTIPLICATION))));
            this.Values.Add(new CoCommandValue(mTextDIVISION, QvFormula.FormulaOperator.DIVISION,
                (lSupportedOperations.contains(QvFormula.FormulaOperator.DIVISION))));
            this.Values.Add(new CoCommandValue(mTextPERCENT, QvFormula.FormulaOperator.PERCENT,
                (lSupportedOperations.contains(QvFormula.FormulaOperator.PERCENT) & lAreCompatible)));
            this.Values.Add(new CoCommandValue(mTextPERCENT_A, QvFormula.FormulaOperator.PERCENT_A,
                (lSupportedOperations.contains(QvFormula.FormulaOperator.PERCENT_A) & lAreCompatible)));

            // Signals that the value list changed so listeners can refresh the displayed operator
            // entries.
            this.OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
        }

        /// <summary>
        /// Returns false for fewer than two members. Otherwise it chooses the check by the number
        /// of structures in the first member's query view: exactly one uses AreCompatibleOneStruct,
        /// and any other count uses AreCompatibleTwoStructures.
        /// </summary>
        private Boolean AreCompatible(List<IQvStructureMember> iStructureMembers)
        {
            Boolean lAreCompatible = false;
            if (iStructureMembers == null)
            {
                return lAreCompatible;
            }
            if (iStructureMembers.Count < 2)
            {
                return lAreCompatible;
            }
            if (iStructureMembers[0].getQueryView().countStructures() == 1)
            {
                lAreCompatible = AreCompatibleOneStruct(iStructureMembers);
            }
            else
            {
                lAreCompatible = AreCompatibleTwoStructures(iStructureMembers);
            }
            return lAreCompatible;
        }

        /// <summary>
        /// Folds the currency and unit flags of a cell into one of four states, so two cells can be
        /// compared with a single equality test.
        /// </summary>
        private class DataCellCurrencyOrUnitAwareness
        {
            public Boolean IsCurrencyAware;
            public Boolean IsUnitAware;

            public enum AwarenessState { None, Both, Currency, Unit };
            public AwarenessState GetCombinedAwarenessState()
            {
                if (IsCurrencyAware && IsUnitAware)
                {
                    return AwarenessState.Both;
                }
                else if (IsCurrencyAware)
                {
                    return AwarenessState.Currency;
                }
                else if (IsUnitAware)
                {
                    return AwarenessState.Unit;
                }
                else
                {
                    return AwarenessState.None;
                }
            }
        }

        /// <summary>
        /// Finds a structure other than the one holding the selected members. For each member of
        /// that other structure, it checks the cells whose first or second structure member is an
        /// operand, and requires all of them to share one awareness state. Different members may
        /// differ from each other: cells (Currency, Currency) for one member and (Unit, Unit) for
        /// another pass, while (Unit, None) within one member fails.
        /// </summary>
        private Boolean AreCompatibleTwoStructures(List<IQvStructureMember> iStructureMembers)
        {
            if (iStructureMembers.Count == 0)
            {
                return false;
            }
            IQvStructure lStructOfSelectedMembers = iStructureMembers[0].getCharacteristic() as IQvStructure;
            if (lStructOfSelectedMembers == null)
            {
                return false;
            }

            IQueryView lJavaQueryView = lStructOfSelectedMembers.getQueryView();
            IQvStructure lOtherStruct = null;
            java.util.Iterator lStructIterator = ((java.util.List)((ISelector)lJavaQueryView).getStructures()).iterator();
            while (lStructIterator.hasNext())
            {
                IQvStructure lStruct = lStructIterator.next() as IQvStructure;
                // The loop keeps the last structure that differs from the selected members'
                // structure; with two structures that is the other one.
                bool lStructureDifferentFromCtxStruct = !lStructOfSelectedMembers.Equals(lStruct);
                if (lStructureDifferentFromCtxStruct)
                {
                    lOtherStruct = lStruct;
                }
            }
            if (lOtherStruct == null)
            {
                return false;
            }
            bool lIsCompatible = true;
            java.util.Iterator lMemberIterator = ((IInfoObjectMemberAccessor)lOtherStruct).getMembers().iterator();
            while (lMemberIterator.hasNext())
            {
                // The inner break only leaves the cell loop, so this check stops the member loop
                // once a mismatch was found.
                if (lIsCompatible == false)
                {
                    break;
                }
                // The counter is reset for each member, so that member's first matching cell sets
                // the state its later cells are compared against.
                int lCellCountPerMember = 0;
                IQvStructureMember lStructMember = lMemberIterator.next() as IQvStructureMember;
                if (lStructMember == null)
                {
                    continue;
                }
                java.util.Iterator lCellIterator = ((java.lang.Iterable)lStructMember.getDataCells()).iterator();
                DataCellCurrencyOrUnitAwareness.AwarenessState lOldState = DataCellCurrencyOrUnitAwareness.AwarenessState.None;
                while (lCellIterator.hasNext())
                {
                    IQvDataCell lDataCell = lCellIterator.next() as IQvDataCell;
                    if (lDataCell == null)
                    {
                        continue;
                    }
                    // Only cells whose first or second structure member is one of the selected
                    // operands are counted.
                    if (iStructureMembers.Contains(lDataCell.getStructureMember(0)) ||
                        iStructureMembers.Contains(lDataCell.getStructureMember(1)))
                    {
                        DataCellCurrencyOrUnitAwareness lCurInfo = new DataCellCurrencyOrUnitAwareness();
                        lCurInfo.IsCurrencyAware = lDataCell.isBaseValueCurrencyAware();
                        lCurInfo.IsUnitAware = lDataCell.isBaseValueUnitAware();
                        DataCellCurrencyOrUnitAwareness.AwarenessState lNewState = lCurInfo.GetCombinedAwarenessState();

                        if (lCellCountPerMember == 0)
                        {
                            lOldState = lNewState;
                        }
                        else
                        {
                            if (lOldState != lNewState)
                            {
                                lIsCompatible = false;
                                break;
                            }
                        }
                        lCellCountPerMember++;
                    }
                }
            }
            return lIsCompatible;
        }


        /// <summary>
        /// Gathers the distinct currency-awareness and unit-awareness values over every cell of
        /// every operand. The operands are compatible only when each set holds exactly one value.
        /// Operands with no cells at all leave both sets empty and give false.
        /// </summary>
        private Boolean AreCompatibleOneStruct(List<IQvStructureMember> iStructureMembers)
        {
            List<Boolean> lListOfUnitAwareness = new List<Boolean>();
            List<Boolean> lListOfCurrencyAwareness = new List<Boolean>();
            foreach (IQvStructureMember iStructureMember in iStructureMembers)
            {
                java.util.Iterator lCellIterator = ((java.lang.Iterable)iStructureMember.getDataCells()).iterator();
                while (lCellIterator.hasNext())
                {
                    IQvDataCell lDataCell = lCellIterator.next() as IQvDataCell;
                    if (lDataCell == null)
                    {
                        continue;
                    }
                    Boolean lIsCurrencyAware = lDataCell.isBaseValueCurrencyAware();
                    if (!lListOfCurrencyAwareness.Contains(lIsCurrencyAware))
                    {
                        lListOfCurrencyAwareness.Add(lIsCurrencyAware);
                    }
                    Boolean lIsUnitAware = lDataCell.isBaseValueUnitAware();
                    if (!lListOfUnitAwareness.Contains(lIsUnitAware))
                    {
                        lListOfUnitAwareness.Add(lIsUnitAware);
                    }
                }
            }
            return lListOfCurrencyAwareness.Count == 1 && lListOfUnitAwareness.Count == 1;
        }

        /// <summary>
        /// Returns null unless the first view resolves to a characteristic that is a structure.
        /// </summary>
        private IQvStructure GetStructure(CoCommandContext iContext)
        {
            IQvStructure lStructure = null;
            if (iContext != null && iContext.FirstView != null)
            {
                CrQvCharacteristic lCrQvStructure = CrTypes.Instance.TryGetCrQvCharacteristic(iContext.FirstView.ModelObject);
                if (lCrQvStructure != null && lCrQvStructure.Characteristic != null && lCrQvStructure.Characteristic is IQvStructure)
                {
                    lStructure = (IQvStructure)lCrQvStructure.Characteristic;
                }
            }
            return lStructure;
        }

        /// <summary>
        /// Unlike GetMembers, this silently skips selections that are not structure members. It
        /// returns null only when the context or its view list is null; otherwise the list may be
        /// empty.
        /// </summary>
        private List<IQvStructureMember> GetStructureMembers(CoCommandContext iContext)
        {
            List<IQvStructureMember> lStructureMembers = null;
            if (iContext != null && iContext.Views != null)
            {
                lStructureMembers = new List<IQvStructureMember>();
                foreach (ICoSelectable lSelectable in iContext.Views)
                {
                    CrQvCharacteristicMember lCrQvMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(lSelectable.ModelObject);
                    if (lCrQvMember != null)
                    {
                        IQvCharacteristicMember lSelectedMember = (IQvCharacteristicMember)lCrQvMember.CharacteristicMember;
                        if (lSelectedMember != null)
                        {
                            IQvCharacteristic lSelectedCharacteristic = lSelectedMember.getCharacteristic();
                            if (lSelectedCharacteristic != null && lSelectedCharacteristic is IQvStructure)
                            {
                                lStructureMembers.Add((IQvStructureMember)lSelectedMember);
                            }
                        }
                    }
                }
            }
            return lStructureMembers;
        }

        /// <summary>
        /// Builds two parallel strings: the display text from member texts, and the input from
        /// quoted member input strings, both joined by the operator's shortcut. With operands
        /// Revenue and Cost and a shortcut S, the output is "Revenue S Cost" and the input is "'r'
        /// S 'c'", where r and c are the members' input strings. Returns null on any failure.
        /// </summary>
        private IQvFormula CreateFormula(IQvStructure iStructure, List<IQvStructureMember> iMembers, QvFormula.FormulaOperator iOperator)
        {
            IQvFormula lFormula = null;
            Boolean lSuccess = false;
            Boolean lCaseOfOneStructureInQuery = false;
            Boolean lNeededToReverseUserSign = false;
            if (iStructure != null)
            {
                IQueryView lQueryView = iStructure.getQueryView();
                if (lQueryView != null)
                {
                    // Only a query with exactly one structure folds sign reversals into the
                    // operands; with more structures, ExecuteCommand warns instead.
                    if (lQueryView.countStructures() == 1)
                    {
                        lCaseOfOneStructureInQuery = true;
                    }
                    // At least two operands and a non-null operator are required; otherwise
                    // lSuccess stays false and null is returned.
                    if (iOperator != null
                        && iMembers != null
                        && iMembers.Count > 1
                        )
                    {
                        lFormula = CreateFormula(iStructure);
                        if (lFormula != null)
                        {
                            String lInput = "";
                            String lOutput = "";
                            String lOperationSymbol = iOperator.getShortCut();

                            IQvStructureMember lMember = iMembers[0];
                            String lMemberText = lMember.getText();
                            String lOperand = CrFormulaMemberHelper.GetMemberInputString(lMember);
                            lOutput = lMemberText;
                            lInput = string.Format("'{0}'", lOperand);
                            if (lCaseOfOneStructureInQuery)
                            {
                                // For a sign-reversed operand, its quoted input is turned into
                                // "'r' * -1" before the other operands are appended.
                                lNeededToReverseUserSign = MultiplyByMinusOneIfSignReversal(lQueryView, lMember, ref lInput);
                            }

                            for (int i = 1; i < iMembers.Count; i++)
                            {
                                lMember = iMembers[i];
                                lMemberText = lMember.getText();
                                lOperand = CrFormulaMemberHelper.GetMemberInputString(lMember);
                                String lOperand2 = string.Format("'{0}'", lOperand);
                                if (lCaseOfOneStructureInQuery)
                                {
                                    lNeededToReverseUserSign = MultiplyByMinusOneIfSignReversal(lQueryView, lMember, ref lOperand2);
                                }
                                lOutput = string.Format("{0} {1} {2}", lOutput, lOperationSymbol, lMemberText);
                                lInput = string.Format("{0} {1} {2}", lInput, lOperationSymbol, lOperand2);
                            }

                            // The input is validated before it is applied, and only if both calls
                            // succeed are the display text set and the formula added to the
                            // structure's formula members. ExecuteCommand then finds it there by
                            // name.
                            if (lFormula.validateInputString(lInput)
                                && lFormula.setInputString(lInput)
                                )
                            {
                                lFormula.setText(lOutput);
                                iStructure.getFormulaCapabilities().getFormulaMembers().add(lFormula);
                                lSuccess = true;
                            }
                        }
                    }
                }
            }
            // A formula created but rejected by validation is discarded here, so callers see only
            // null or a registered formula.
            if (!lSuccess)
            {
                lFormula = null;
            }
            else
            {
                // The single-structure flag selects which warning key is shown, telling whether
                // the reversal was folded into the formula.
                if (lNeededToReverseUserSign)
                {
                    InformUser_ReverseSign(lCaseOfOneStructureInQuery);
                }
            }
            return lFormula;
        }

        /// <summary>
        /// Rewrites the operand string in place and returns true when the member has any
        /// sign-reversed cell. The query view is only checked for null and does not affect the
        /// result.
        /// </summary>
        public static Boolean MultiplyByMinusOneIfSignReversal(IQueryView lQueryView, IQvStructureMember lMember, ref String lInputString)
        {
            if (lQueryView == null)
            {
                return false;
            }
            if (lMember == null)
            {
                return false;
            }
            if (HasSignReversal(lMember))
            {
                lInputString = MultiplyByMinusOne(lInputString);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Scans the member's cells in order and returns true at the first non-null cell that has a
        /// sign reversal; it returns false for a null member or when no cell qualifies.
        /// </summary>
        public static Boolean HasSignReversal(IQvStructureMember lMember)
        {
            if (lMember == null)
            {
                return false;
            }
            IUnmodifiableList lCells = lMember.getDataCells();
            for (int i = 0; i < lCells.size(); i++)
            {
                IQvDataCell lCell = lCells.get(i) as IQvDataCell;
                if (lCell != null && lCell.hasSignReversal())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Appends a multiplication by -1 to the operand text, for example "'x'" becomes "'x' *
        /// -1".
        /// </summary>
        public static String MultiplyByMinusOne(String iOperand)
        {
            return string.Format("{0} * -1", iOperand);
        }

        /// <summary>
        /// Chooses one of two message keys from the flag and queues a warning with the session
        /// messenger. It is static so other code can raise the same notice.
        /// </summary>
        public static void InformUser_ReverseSign(Boolean iTakenIntoAccount)
        {
            int lKeyId = -1;
            if (iTakenIntoAccount)
            {
                lKeyId = 107008;
            }
            else
            {
                lKeyId = 107009;
            }
            CoMessengerConfig lMessengerConfig = new CoMessengerConfig(CoeMessageType.Warning, lKeyId);
            CoSession.Instance.Messenger.Add(lMessengerConfig);
        }

        /// <summary>
        /// Returns null when the structure is missing, has no room for new members or does not
        /// support new formulas. Otherwise it returns a new formula member that the caller must
        /// validate and register.
        /// </summary>
        private IQvFormula CreateFormula(IQvStructure iStructure)
        {
            if (iStructure == null || !iStructure.hasCapacityForNewStructureMembers())
            {
                return null;
            }
            IQvFormulaCapabilities lFormulaCapabilities = iStructure.getFormulaCapabilities();
            if (!lFormulaCapabilities.supportsNewFormulas())
            {
                return null;
            }
            return lFormulaCapabilities.createFormulaMember();
        }

        /// <summary>
        /// The formula is added to the structure's selection state only when
        /// CrCharacteristic.IsAutomaticFilterInsertAllowed permits it for this structure.
        /// </summary>
        private void AddToFilter(IQvStructure iStructure, IQvFormula iFormula)
        {
            if (CrCharacteristic.IsAutomaticFilterInsertAllowed(iStructure))
            {
                iStructure.getSelectionState().addMember(iFormula);
            }
        }

        /// <summary>
        /// The captions are copied onto the clone returned by the base Clone, so the clone's
        /// operator entries keep the same display texts.
        /// </summary>
        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            CrCommandCalcQuickCalc lClone = (CrCommandCalcQuickCalc)base.Clone(iCommandContext);
            lClone.mTextSUMMATION = this.mTextSUMMATION;
            lClone.mTextSUBTRACTION = this.mTextSUBTRACTION;
            lClone.mTextMULTIPLICATION = this.mTextMULTIPLICATION;
            lClone.mTextDIVISION = this.mTextDIVISION;
            lClone.mTextPERCENT = this.mTextPERCENT;
            lClone.mTextPERCENT_A = this.mTextPERCENT_A;
            return lClone;
        }

        #endregion
    }
}
