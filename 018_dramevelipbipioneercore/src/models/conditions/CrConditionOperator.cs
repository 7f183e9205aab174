/*
 * Adds six ranking operators to the numeric operators: top and bottom by count, by percentage and
 * by sum. Create turns an operator name into the shared instance held by
 * CrConditionOperatorConstants and falls back to CrNumberOperator.Create for any other name.
 * Symbol and ToString give a two-character code and a localized label for the six ranking
 * operators, and leave the base text for every other operator. Equality and hashing depend only on
 * the wrapped operator, so separate instances that wrap the same operator count as equal.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.selector;
using System;

namespace dramevel.ip.bi.pioneer.core.models.conditions
{

        public class CrConditionOperator : CrNumberOperator
        {
            public CrConditionOperator(NumberOperator iOperator) : base(iOperator) { }
            /// <summary>
            /// Matches iName exactly, case included, against the getName() of each shared
            /// constant's wrapped operator. A ranking name returns that shared instance. Any other
            /// name returns whatever the base factory produced. iName must not be null, because
            /// each comparison calls Equals on it.
            /// </summary>
            public static CrNumberOperator Create(String iName)
            {
                // The base factory always runs first, even for a ranking name. Its result is
                // discarded when one of the branches below matches.
                CrNumberOperator op = CrNumberOperator.Create(iName);
                if (iName.Equals(CrConditionOperatorConstants.TopCount.NumberOperator.getName()))
                {
                    op = CrConditionOperatorConstants.TopCount;
                }
                else if (iName.Equals(CrConditionOperatorConstants.TopPercentage.NumberOperator.getName()))
                {
                    op = CrConditionOperatorConstants.TopPercentage;
                }
                else if (iName.Equals(CrConditionOperatorConstants.TopSum.NumberOperator.getName()))
                {
                    op = CrConditionOperatorConstants.TopSum;
                }
                else if (iName.Equals(CrConditionOperatorConstants.BottomCount.NumberOperator.getName()))
                {
                    op = CrConditionOperatorConstants.BottomCount;
                }
                else if (iName.Equals(CrConditionOperatorConstants.BottomPercentage.NumberOperator.getName()))
                {
                    op = CrConditionOperatorConstants.BottomPercentage;
                }
                else if (iName.Equals(CrConditionOperatorConstants.BottomSum.NumberOperator.getName()))
                {
                    op = CrConditionOperatorConstants.BottomSum;
                }

                return op;
            }

            /// <summary>
            /// Maps the six ranking operators to fixed codes: T or B for top or bottom, then N, %
            /// or S for count, percentage or sum. For example, TOP_PERCENTAGE gives "T%". Any other
            /// operator keeps base.Symbol.
            /// </summary>
            public override String Symbol
            {
                get
                {
                    String s = base.Symbol;

                    if (mOperator.Equals(Condition.ConditionOperator.TOP_COUNT))
                    {
                        s = "TN";
                    }
                    else if (mOperator.Equals(Condition.ConditionOperator.TOP_PERCENTAGE))
                    {
                        s = "T%";
                    }
                    else if (mOperator.Equals(Condition.ConditionOperator.TOP_SUM))
                    {
                        s = "TS";
                    }
                    else if (mOperator.Equals(Condition.ConditionOperator.BOTTOM_COUNT))
                    {
                        s = "BN";
                    }
                    else if (mOperator.Equals(Condition.ConditionOperator.BOTTOM_PERCENTAGE))
                    {
                        s = "B%";
                    }
                    else if (mOperator.Equals(Condition.ConditionOperator.BOTTOM_SUM))
                    {
                        s = "BS";
                    }

                    return s;
                }
            }

            /// <summary>
            /// True only when obj is also a CrConditionOperator and both wrap equal operators. A
            /// plain CrNumberOperator never equals this instance. An instance whose wrapped
            /// operator is null equals nothing, not even itself.
            /// </summary>
            public override bool Equals(Object obj)
            {
                bool isEqual = false;

                CrConditionOperator oOp = obj as CrConditionOperator;
                if (oOp != null && mOperator != null)
                {
                    isEqual = mOperator.Equals(oOp.mOperator);
                }

                return isEqual;
            }

            /// <summary>
            /// Agrees with Equals: the wrapped operator's hash, or 0 when the operator is null.
            /// </summary>
            public override int GetHashCode()
            {
                int value = 0;
                if (mOperator != null)
                {
                value = mOperator.GetHashCode();
                }
                return value;            
            }

            /// <summary>
            /// For each ranking operator this passes a resource key and an English default text to
            /// CoLanguageOptions.GetLocalizedText. Every other operator keeps base.ToString().
            /// </summary>
            public override String ToString()
            {
                String s = base.ToString();

                // When the wrapped operator is null, the base text is returned unchanged.
                if (mOperator != null)
                {
                    if (mOperator.Equals(Condition.ConditionOperator.TOP_COUNT))
                    {
                        s = CoLanguageOptions.GetLocalizedText("mni.Opt.TOP_COUNT", "Top N");
                    }
                    else if (mOperator.Equals(Condition.ConditionOperator.TOP_PERCENTAGE))
                    {
                        s = CoLanguageOptions.GetLocalizedText("mni.Opt.TOP_PERCENTAGE", "Top %");
                    }
                    else if (mOperator.Equals(Condition.ConditionOperator.TOP_SUM))
                    {
                        s = CoLanguageOptions.GetLocalizedText("mni.Opt.TOP_SUM", "Top Sum");
                    }
                    else if (mOperator.Equals(Condition.ConditionOperator.BOTTOM_COUNT))
                    {
                        s = CoLanguageOptions.GetLocalizedText("mni.Opt.BOTTOM_COUNT", "Bottom N");
                    }
                    else if (mOperator.Equals(Condition.ConditionOperator.BOTTOM_PERCENTAGE))
                    {
                        s = CoLanguageOptions.GetLocalizedText("mni.Opt.BOTTOM_PERCENTAGE", "Bottom %");
                    }
                    else if (mOperator.Equals(Condition.ConditionOperator.BOTTOM_SUM))
                    {
                        s = CoLanguageOptions.GetLocalizedText("mni.Opt.BOTTOM_SUM", "Bottom Sum");
                    }
                }

                return s;
            }
        }

}
