/*
 * Keeps one shared CrConditionOperator per ranking operator (top or bottom by count, percentage or
 * sum). Each instance is created the first time its property is read. CrConditionOperator.Create
 * returns these instances, so callers that resolve a ranking name get the cached object and not a
 * new one. The getters use no lock. If two threads read a property for the first time at once,
 * they can receive two different objects, but those still compare equal, because
 * CrConditionOperator.Equals compares only the wrapped operator.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.core.models.conditions
{
    public class CrConditionOperatorConstants
    {
        /// <summary>
        /// Backing fields stay null until their property is first read, and each is assigned at
        /// most once after that.
        /// </summary>
        private static CrConditionOperator mTopCount = null;
        private static CrConditionOperator mTopPercentage = null;
        private static CrConditionOperator mTopSum = null;
        private static CrConditionOperator mBottomCount = null;
        private static CrConditionOperator mBottomPercentage = null;
        private static CrConditionOperator mBottomSum = null;
        

        /// <summary>
        /// Every property below uses the same lazy pattern: create when null, then return the
        /// cached instance on every later read.
        /// </summary>
        public static CrConditionOperator TopCount
        {
            get
            {
                if (mTopCount == null)
                {
                    mTopCount = new CrConditionOperator(Condition.ConditionOperator.TOP_COUNT);
                }
                return mTopCount;
            }
        }

        public static CrConditionOperator TopPercentage
        {
            get
            {
                if (mTopPercentage == null)
                {
                    mTopPercentage = new CrConditionOperator(Condition.ConditionOperator.TOP_PERCENTAGE);
                }
                return mTopPercentage;
            }
        }

        public static CrConditionOperator TopSum
        {
            get
            {
                if (mTopSum == null)
                {
                    mTopSum = new CrConditionOperator(Condition.ConditionOperator.TOP_SUM);
                }
                return mTopSum;
            }
        }

        public static CrConditionOperator BottomCount
        {
            get
            {
                if (mBottomCount == null)
                {
                    mBottomCount = new CrConditionOperator(Condition.ConditionOperator.BOTTOM_COUNT);
                }
                return mBottomCount;
            }
        }

        public static CrConditionOperator BottomPercentage
        {
            get
            {
                if (mBottomPercentage == null)
                {
                    mBottomPercentage = new CrConditionOperator(Condition.ConditionOperator.BOTTOM_PERCENTAGE);
                }
                return mBottomPercentage;
            }
        }

        public static CrConditionOperator BottomSum
        {
            get
            {
                if (mBottomSum == null)
                {
                    mBottomSum = new CrConditionOperator(Condition.ConditionOperator.BOTTOM_SUM);
                }
                return mBottomSum;
            }
        }

    }

}
