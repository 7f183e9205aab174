/*
 * Converts value-based conditions between the pioneer model and BICS query view conditions.
 * TransferFromBICS maps the characteristic assignment to a BICS drill context, gathers the active
 * non-BEx conditions in that context, merges them into one CrValueBasedCondition through the base
 * CrCondition transfer, and derives the rule operator from how many data cell conditions they
 * hold. The list-returning TransferToBICS runs the other way: it removes the view's existing
 * non-BEx conditions in the matching drill context, lets the base class build the new ones and
 * passes each to SetCustomParameterMeasureBasedFilter with "Measures". The two-argument
 * TransferToBICS writes the enabled state and drill context into one prepared BICS condition.
 */
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.pioneer.common.Logging;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models.conditions
{
    /// <summary>
    /// Conditions on Db-Values
    /// </summary>
    public class CrValueBasedCondition : CrCondition
    {
        /// <summary>
        /// Prop. CharacteristicAssignment
        /// </summary>
        public CrPropertyCharacteristicAssignment CharacteristicAssignment { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public CrValueBasedCondition()
        {
            // Sets the inherited condition type to ValueBased and creates the assignment property
            // with this condition as its owner.
            pConditionType = CreConditionType.ValueBased;

            CharacteristicAssignment = new CrPropertyCharacteristicAssignment() { Name = "CharacteristicAssignment", Owner = this };
        }

        /// <summary>
        /// Create CrValueBasedCondition object from BICS IQvCondition object.
        /// </summary>
        /// <param name="iQueryView">BICS QueryView.</param>
        /// <param name="iCharacteristicAssignment">Assignment (dedicated to rows, columns, all, ...).</param>
        /// <returns>Corresponding Value-Based-Conditions for Display_Panes_App_EPM</returns>
        public static CrValueBasedCondition TransferFromBICS( CrQueryView iQueryView ,CreCharacteristicAssignment iCharacteristicAssignment )
        {
            // Stays null, and is returned as null, when the query view or its BICS view is missing
            // or the view does not support conditions.
            CrValueBasedCondition lCondition = null;
            if (iQueryView != null && iQueryView.QueryView != null && iQueryView.QueryView.supportsConditions())
            {
                lCondition = new CrValueBasedCondition();
                lCondition.QueryView = iQueryView;
                // And is the default; it changes below only when a matching condition holds more
                // than one data cell condition.
                lCondition.RuleOperator.RuleOperatorValue = CreConditionRuleOperator.And;
                lCondition.CharacteristicAssignment.CharacteristicAssignmentValue = iCharacteristicAssignment;

                dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext lDrillContext = null;

                // DetailRows and DetailCols map to their own drill contexts; every other
                // assignment, All included, falls back to EACH_INDEPENDENT.
                switch (iCharacteristicAssignment)
                {
                    case CreCharacteristicAssignment.DetailRows:
                        lDrillContext = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.DETAILS_ON_ROWS;
                        break;
                    case CreCharacteristicAssignment.DetailCols:
                        lDrillContext = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.DETAILS_ON_COLUMNS;
                        break;
                    default:
                        lDrillContext = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.EACH_INDEPENDENT;
                       break;
                }

                List<IQvCondition> lAllConditions = GetConditions(iQueryView.QueryView);

                if (lAllConditions != null)
                {
                    List<IQvCondition> lConditionsWithRightDrillContext = new List<IQvCondition>();

                    // Only active, non-BEx conditions whose drill context equals the one chosen
                    // above are taken; each is both recorded for the operator check and merged
                    // into lCondition by the base TransferFromBICS.
                    foreach (IQvCondition lAllCondition in lAllConditions)
                    {
                        if (lAllCondition.getDrillContext().Equals(lDrillContext)
                       && !IsBExCondition(lAllCondition)
                       && lAllCondition.isActive() == true)
                        {
                            lConditionsWithRightDrillContext.Add(lAllCondition);

                            CrCondition.TransferFromBICS(lAllCondition, lCondition);
                        }
                    }

                    // With exactly one match, more than one data cell condition gives Or: one
                    // condition with 3 cell conditions gives Or, one with 1 keeps And. With zero
                    // or several matches, any match holding more than one cell condition gives
                    // Undefined, e.g. two matches with 1 and 2; two matches with 1 each keep And.
                    if(lConditionsWithRightDrillContext.Count ==1)
                    {
                        if (lConditionsWithRightDrillContext[0].getDataCellConditions().size() > 1 )
                        {
                            lCondition.RuleOperator.RuleOperatorValue = CreConditionRuleOperator.Or;
                        }

                    }
                    else
                    {
                        foreach (IQvCondition lConditionWithRightDrillContext in lConditionsWithRightDrillContext)
                        {
                            if (lConditionWithRightDrillContext.getDataCellConditions().size() > 1)
                            {
                                lCondition.RuleOperator.RuleOperatorValue = CreConditionRuleOperator.Undefined;
                                break;
                            }
                        }
                    }
                }
            }

            return lCondition;
        }


        /// <summary>
        /// Creates BICS conditions (IQvCondition) from a CrValueBasedCondition.
        /// </summary>
        /// <returns>Corresponding BICS conditions</returns>
        public static List<IQvCondition> TransferToBICS(CrValueBasedCondition iCondition, IQueryView iQueryView)
        {

            // Existing conditions are cleared only when the view is given and supports conditions
            // and a condition is given.
            if (iQueryView != null && iQueryView.supportsConditions() && iCondition != null)
            {
                dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext lDrillContext = null;

                // Same assignment-to-drill-context mapping as in TransferFromBICS, so removal
                // targets the context that was read.
                switch (iCondition.CharacteristicAssignment.CharacteristicAssignmentValue)
                {
                    case CreCharacteristicAssignment.DetailRows:
                        lDrillContext = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.DETAILS_ON_ROWS;
                        break;
                    case CreCharacteristicAssignment.DetailCols:
                        lDrillContext = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.DETAILS_ON_COLUMNS;
                        break;
                    default:
                        lDrillContext = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.EACH_INDEPENDENT;
                        break;

                }

                List<IQvCondition> lCurrentConditions = null;

                lCurrentConditions = GetConditions(iQueryView);

                if (lCurrentConditions != null)
                {
                    foreach (IQvCondition lCurrentCondition in lCurrentConditions)
                    {
                        // Every non-BEx condition in the target drill context is removed whether
                        // active or not, while TransferFromBICS reads only active ones; BEx
                        // conditions are always kept.
                        if (!IsBExCondition(lCurrentCondition) && lCurrentCondition.getDrillContext().Equals(lDrillContext))
                        {
                            iQueryView.getConditions().remove(lCurrentCondition);
                        }
                    }
                }
            }

            // This runs outside the guard above, so it is reached even when the view or the
            // condition is null; what comes back then depends on the base TransferToBICS.
            List<IQvCondition> lBICSConditions = CrCondition.TransferToBICS(iCondition, iQueryView);
            if (lBICSConditions != null)
            {
                foreach (IQvCondition lBICSCondition in lBICSConditions)
                {
                    // Each BICS condition built by the base class is passed to
                    // SetCustomParameterMeasureBasedFilter with the value "Measures" before the
                    // list is returned.
                    SetCustomParameterMeasureBasedFilter(lBICSCondition, "Measures");
                }
            }

            return lBICSConditions;
        }


        /// <summary>
        /// Transfers the state and drill context of a CrValueBasedCondition to a BICS condition.
        /// </summary>
        /// <param name="iCondition">Value-Based-Condition.</param>
        /// <param name="iBICSCondition">Prepared BICS Condition object.</param>
        public static void TransferToBICS(CrCondition iCondition, IQvCondition iBICSCondition)
        {
            // Does nothing for other condition types, for a null BICS condition or for one that is
            // not changeable.
            if (iCondition is CrValueBasedCondition && iBICSCondition != null && iBICSCondition.isChangeable())
            {
                // The active flag follows the condition's Enabled state before the drill context
                // is set.
                iBICSCondition.setActive(iCondition.Enabled);

                switch (((CrValueBasedCondition)iCondition).CharacteristicAssignment.CharacteristicAssignmentValue)
                {
                    // Combination assignments leave the BICS condition's current drill context
                    // unchanged, while All and any unlisted value both end up as EACH_INDEPENDENT.
                    case CreCharacteristicAssignment.CombinationRows:
                    case CreCharacteristicAssignment.CombinationCols:
                        break;
                    case CreCharacteristicAssignment.All:
                        iBICSCondition.setDrillContext(dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.EACH_INDEPENDENT);
                        break;
                    case CreCharacteristicAssignment.DetailRows:
                        iBICSCondition.setDrillContext(dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.DETAILS_ON_ROWS);   
                        break;
                    case CreCharacteristicAssignment.DetailCols:
                        iBICSCondition.setDrillContext(dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.DETAILS_ON_COLUMNS);   
                        break;
                    default:
                        iBICSCondition.setDrillContext(dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.EACH_INDEPENDENT);   
                        break;

                }
            }
        }
    }
}
