/*
 * Models a member-based condition on one characteristic and converts it to and from the BICS query
 * view's conditions. TransferFromBICS builds the model from the characteristic's active non-BEx
 * conditions and picks a rule operator from how many data cell conditions they hold.
 * TransferToBICS first removes the characteristic's non-BEx conditions from the view, then calls
 * the base CrCondition transfer and tags each result with "Dimension". The single-condition
 * overload copies the enabled state and a drill context onto one changeable BICS condition. The
 * class is also its own selector context provider and receiver, so a selector can call
 * validateRulesBeforeApply and then applyRules on it directly.
 */
#region Using Directives
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;
using bics = dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.selector;
#endregion Using Directives

namespace dramevel.ip.bi.pioneer.core.models.conditions
{
    public class CrMemberBasedCondition : CrCondition, ICrSelectorConditionContextProvider, ICrSelectorConditionReceiver
    {
        private IQvCharacteristic mQvCharacteristic;
        private CrLevelSelection mLevelSelection;

        #region Properties
        public IQvCharacteristic QvCharacteristic
        {
            get { return mQvCharacteristic; }
            set { mQvCharacteristic = value; }
        }

        public CrLevelSelection LevelSelection
        {
            get { return this.mLevelSelection; }
            set { this.mLevelSelection = value; }
        }

        /// <summary>
        /// Always false for member-based conditions.
        /// </summary>
        public bool SupportsLevelRestriction
        {
            get { return false; }
        }

        #endregion Properties


        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CrMemberBasedCondition()
            : base()
        {
            // The level selection is created here so that TransferFromBICS can set its
            // Characteristic without a null check.
            pConditionType = CreConditionType.MemberBased;
            mLevelSelection = new CrLevelSelection();
        }
        #endregion Constructors


        #region ICrSelectorConditionContextProvider Members

        /// <summary>
        /// Returns the instance itself, so the selector works directly on this condition.
        /// </summary>
        public CrMemberBasedCondition Condition
        {
            get { return this; }
        }

        ICrSelectorConditionReceiver ICrSelectorConditionContextProvider.Receiver
        {
            get { return this; }
        }

        #endregion ICrSelectorConditionContextProvider Members


        #region ICrSelectorConditionReceiver Members

        /// <summary>
        /// Returns false for a null or empty list. When the characteristic's query view supports
        /// simple conditions, exactly one rule is allowed, so two rules fail there but pass when
        /// that support is absent or no characteristic is set. iRuleOperator is not consulted.
        /// </summary>
        bool ICrSelectorConditionReceiver.validateRulesBeforeApply(List<CrConditionRule> iRules, CreConditionRuleOperator iRuleOperator)
        {
            if (iRules == null) { return false; }
            if (iRules.Count == 0) { return false; }
            if (mQvCharacteristic != null && mQvCharacteristic.getQueryView().supportsSimpleConditions())
            {
                if (iRules.Count != 1) { return false; }
            }

            return true;
        }

        /// <summary>
        /// Applies the selected rules on the condition.
        /// </summary>
        void ICrSelectorConditionReceiver.applyRules(List<CrConditionRule> iRules, CrSelectorHierarchyLevel iLevel, CreConditionRuleOperator iRuleOperator)
        {
            // Stores the caller's list reference as the rules. The level is only written when a
            // level selection exists, and the operator is stored as given.
            this.Rules = iRules;
            if (LevelSelection != null)
            {
                LevelSelection.Level = iLevel;
            }

            this.RuleOperator.RuleOperatorValue = iRuleOperator;
        }
        #endregion ICrSelectorConditionReceiver Members


        #region Statics

        /// <summary>
        /// Returns null unless the wrapper, its BICS query view and the characteristic are all
        /// present and the view supports full or simple conditions. The operator starts as And and
        /// may be changed below.
        /// </summary>
        public static CrMemberBasedCondition TransferFromBICS(CrQueryView iQueryView,
            IQvCharacteristic iQvCharacteristic)
        {
            CrMemberBasedCondition resultValue = null;
            if (iQueryView != null && iQueryView.QueryView != null)
            {
                if (iQueryView.QueryView.supportsConditions() ||
                    iQueryView.QueryView.supportsSimpleConditions())
                {
                    if (iQvCharacteristic != null)
                    {
                        resultValue = new CrMemberBasedCondition();
                        resultValue.QueryView = iQueryView;
                        resultValue.QvCharacteristic = iQvCharacteristic;
                        resultValue.LevelSelection.Characteristic = (CrQvCharacteristic)iQueryView.GetBicsWrapper(resultValue.QvCharacteristic);
                        resultValue.RuleOperator.RuleOperatorValue = CreConditionRuleOperator.And;

                        List<IQvCondition> lstDimensionConditions = null;
                        List<IQvCondition> lstConditions = null;
                        lstDimensionConditions = GetConditions(iQueryView.QueryView, iQvCharacteristic);
                        if (lstDimensionConditions != null)
                        {
                            lstConditions = new List<IQvCondition>();
                            foreach (IQvCondition bicsCondition in lstDimensionConditions)
                            {
                                if (!IsBExCondition(bicsCondition))   // ignore BEx conditions - they cannot be set in DX
                                {
                                    if (bicsCondition.isActive())        // add only active conditions
                                    {
                                        lstConditions.Add(bicsCondition);
                                        // Merges each kept BICS condition into resultValue through
                                        // the two-argument TransferFromBICS overload.
                                        TransferFromBICS(bicsCondition, resultValue);
                                    }
                                }
                            }

                            // Chooses the operator. With one active condition, And stays unless it
                            // holds more than one data cell condition, in which case it becomes
                            // Or. With zero or several active conditions, any one holding more
                            // than one data cell condition makes it Undefined. Example: conditions
                            // with 1 and 3 data cell conditions give Undefined, while 1 and 1 keep
                            // And.
                            if (lstConditions.Count == 1)
                            {
                                // getDataCellConditions is cast to java.util.List so that size()
                                // gives the number of data cell conditions.
                                java.util.List baseList = (java.util.List)lstConditions[0].getDataCellConditions();
                                if (baseList.size() > 1)
                                {
                                    resultValue.RuleOperator.RuleOperatorValue = CreConditionRuleOperator.Or;
                                }
                            }
                            else
                            {
                                foreach (IQvCondition qvCondition in lstConditions)
                                {
                                    java.util.List baseList = (java.util.List)qvCondition.getDataCellConditions();
                                    if (baseList.size() > 1)
                                    {
                                        resultValue.RuleOperator.RuleOperatorValue = CreConditionRuleOperator.Undefined;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return resultValue;
        }

        /// <summary>
        /// The removal step only runs when the view supports conditions and the model has a
        /// characteristic, and BEx conditions stay in place. The base CrCondition transfer and the
        /// "Dimension" tagging run regardless of those checks.
        /// </summary>
        public static List<IQvCondition> TransferToBICS(CrMemberBasedCondition iCondition, IQueryView iQueryView)
        {
            List<IQvCondition> bicsConditions = null;

            if (iQueryView != null)
            {
                if (iQueryView.supportsConditions() ||
                    iQueryView.supportsSimpleConditions())
                {
                    if (iCondition != null && iCondition.QvCharacteristic != null)
                    {
                        List<IQvCondition> lstDimensionConditions = null;
                        lstDimensionConditions = GetConditions(iQueryView, iCondition.QvCharacteristic);
                        if (lstDimensionConditions != null)
                        {
                            foreach (IQvCondition condition in lstDimensionConditions)
                            {
                                if (!IsBExCondition(condition))   // ignore BEx conditions - they cannot be set in DX
                                {
                                    // Removes the characteristic's existing changeable conditions
                                    // from the query view before the base transfer runs.
                                    iQueryView.getConditions().remove(condition);
                                }
                            }
                        }
                    }
                }
            }


            bicsConditions = CrCondition.TransferToBICS((CrCondition)iCondition, iQueryView);
            if(bicsConditions != null)
            {
                foreach (IQvCondition condition in bicsConditions)
                {
                    // Marks each produced BICS condition with the custom parameter value
                    // "Dimension".
                    SetCustomParameterMeasureBasedFilter(condition, "Dimension");
                }
            }

            return bicsConditions;
        }

        /// <summary>
        /// Acts only when iCondition is a CrMemberBasedCondition and the BICS condition is non-null
        /// and changeable; otherwise nothing is written. Without a characteristic, only the active
        /// flag is copied.
        /// </summary>
        public static void TransferToBICS(CrCondition iCondition, IQvCondition iBICSCondition)
        {
            CrMemberBasedCondition memberBasedCondition = null;
            if (iCondition is CrMemberBasedCondition)
            {
                memberBasedCondition = (CrMemberBasedCondition)iCondition;

                if (iBICSCondition != null)
                {
                    if (iBICSCondition.isChangeable() == true)
                    {
                        iBICSCondition.setActive(iCondition.Enabled);
                        IModifiableList drillContextCharacteristics = null;
                        if (memberBasedCondition.QvCharacteristic != null)
                        {
                            iBICSCondition.setDrillContext(dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.CHARACTERISTICS);
                            drillContextCharacteristics = iBICSCondition.getDrillContextCharacteristics();
                            if (drillContextCharacteristics != null)
                            {
                                // Clearing before adding leaves the drill context with exactly
                                // this one characteristic.
                                drillContextCharacteristics.clear();
                                drillContextCharacteristics.add(memberBasedCondition.QvCharacteristic);
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
