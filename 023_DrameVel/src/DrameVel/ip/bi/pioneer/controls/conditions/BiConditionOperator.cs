/*
 * Supplies six ranking operators (top and bottom by count, percentage and sum) as lazily created
 * shared instances. Each one wraps a data-access condition constant in a CnConditionOperator,
 * which adds an image property to its base condition operator. The menu strip in this folder tags
 * its ranking entries with these instances. The drop-down selects TopN from them after restricting
 * the list of operators.
 */
using System.Drawing;
namespace dramevel.ip.bi.pioneer.controls.conditions
{
    /// <summary>
    /// Acts as a lazy cache: one backing field and one read-only property per ranking operator.
    /// </summary>
    internal class CnConditionOperatorConstants
    {
        /// <summary>
        /// Each field stays null until its property is first read. After that, the property returns
        /// that same instance on every read, so a menu tag and a later selection of the same
        /// operator are one object.
        /// </summary>
        private static CnConditionOperator mTopN;
        private static CnConditionOperator mTopPercentage;
        private static CnConditionOperator mTopSum;
        private static CnConditionOperator mBottomN;
        private static CnConditionOperator mBottomPercentage;
        private static CnConditionOperator mBottomSum;

        public static CnConditionOperator TopN
        {
            get
            {
                // Example: the first read of TopN finds mTopN null, builds one CnConditionOperator
                // for TOP_COUNT and stores it. A second read skips this branch and returns the
                // stored object.
                if (mTopN == null)
                {
                    mTopN = new CnConditionOperator(bics.dataaccess.@base.constants.Condition.ConditionOperator.TOP_COUNT);
                }
                return mTopN;
            }
        }

        public static CnConditionOperator TopPercentage
        {
            get
            {
                if (mTopPercentage == null)
                {
                    mTopPercentage = new CnConditionOperator(bics.dataaccess.@base.constants.Condition.ConditionOperator.TOP_PERCENTAGE);
                }
                return mTopPercentage;
            }
        }

        public static CnConditionOperator TopSum
        {
            get
            {
                if (mTopSum == null)
                {
                    mTopSum = new CnConditionOperator(bics.dataaccess.@base.constants.Condition.ConditionOperator.TOP_SUM);
                }
                return mTopSum;
            }
        }

        public static CnConditionOperator BottomN
        {
            get
            {
                if (mBottomN == null)
                {
                    mBottomN = new CnConditionOperator(bics.dataaccess.@base.constants.Condition.ConditionOperator.BOTTOM_COUNT);
                }
                return mBottomN;
            }
        }

        public static CnConditionOperator BottomPercentage
        {
            get
            {
                if (mBottomPercentage == null)
                {
                    mBottomPercentage = new CnConditionOperator(bics.dataaccess.@base.constants.Condition.ConditionOperator.BOTTOM_PERCENTAGE);
                }
                return mBottomPercentage;
            }
        }

        public static CnConditionOperator BottomSum
        {
            get
            {
                if (mBottomSum == null)
                {
                    mBottomSum = new CnConditionOperator(bics.dataaccess.@base.constants.Condition.ConditionOperator.BOTTOM_SUM);
                }
                return mBottomSum;
            }
        }
    }

    /// <summary>
    /// Condition operator with an image
    /// </summary>
    public class CnConditionOperator : dramevel.ip.bi.pioneer.core.models.conditions.CrConditionOperator
    {
        /// <summary>
        /// Holds whatever image a caller assigns; it starts null, and the cached constants above
        /// are created without setting it.
        /// </summary>
        private Image mImage;

        /// <summary>
        /// Passes the data-access operator to the base class; the drop-down later reads it back
        /// through Operator to test whether the query view supports it.
        /// </summary>
        public CnConditionOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator iOperator)
            : base(iOperator)
        {
        }

        public Image Image
        {
            get { return mImage; }
            set { mImage = value; }
        }
    }
}
