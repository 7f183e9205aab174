/*
 * Provides one lazily created, shared CrNumberOperator for each of seven number operators, exposed
 * through static properties. Each getter builds its instance on first read and returns that same
 * object on every later read. CrNumberOperator.Create resolves names only against these seven
 * properties.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.core.selector
{
    public class CrNumberOperatorConstants
    {

        /// <summary>
        /// Each backing field stays null until its property is first read, after which it holds the
        /// single instance for that operator.
        /// </summary>
        private static CrNumberOperator mBetween;
        private static CrNumberOperator mOutside;
        private static CrNumberOperator mGreaterThan;
        /// <summary>
        /// Holds the instance returned by the GreaterThanOrEqual property, despite the shorter
        /// field name. mLessThanEqual likewise backs LessThanOrEqual.
        /// </summary>
        private static CrNumberOperator mGreaterThanEqual;
        private static CrNumberOperator mLessThan;
        private static CrNumberOperator mLessThanEqual;
        private static CrNumberOperator mEqual;

        /// <summary>
        /// Operator for number, between, from to.
        /// </summary>
        public static CrNumberOperator Between
        {
            get
            {
                if (CrNumberOperatorConstants.mBetween == null)
                {
                    // Created only once. Any caller that later sets the wrapper's operator changes
                    // it for every user of Between.
                    CrNumberOperatorConstants.mBetween = new CrNumberOperator(NumberOperator.BETWEEN);
                }
                return CrNumberOperatorConstants.mBetween;
            }
        }

        /// <summary>
        /// Operator for number, outside, less than, grater than.
        /// </summary>
        public static CrNumberOperator Outside
        {
            get
            {
                if (CrNumberOperatorConstants.mOutside == null)
                {
                    // Outside wraps NOT_BETWEEN. Its name in Create, its "][" symbol and its "Not
                    // Between" label all come from that operator.
                    CrNumberOperatorConstants.mOutside = new CrNumberOperator(NumberOperator.NOT_BETWEEN);
                }
                return CrNumberOperatorConstants.mOutside;
            }
        }

        /// <summary>
        /// Operator for number, greater than, from, grater than.
        /// </summary>
        public static CrNumberOperator GreaterThan
        {
            get
            {
                if (CrNumberOperatorConstants.mGreaterThan == null)
                {
                    // Wraps GREATER_THAN, which CrNumberOperator.Symbol renders as ">".
                    CrNumberOperatorConstants.mGreaterThan = new CrNumberOperator(NumberOperator.GREATER_THAN);
                }
                return CrNumberOperatorConstants.mGreaterThan;
            }
        }

        /// <summary>
        /// Operator for number, grater than, from, grater than.
        /// </summary>
        public static CrNumberOperator GreaterThanOrEqual
        {
            get
            {
                if (CrNumberOperatorConstants.mGreaterThanEqual == null)
                {
                    // Wraps GREATER_EQUAL, which is shown as "≥".
                    CrNumberOperatorConstants.mGreaterThanEqual = new CrNumberOperator(NumberOperator.GREATER_EQUAL);
                }
                return CrNumberOperatorConstants.mGreaterThanEqual;
            }
        }

        /// <summary>
        /// Operator for number, less than, to, less than.
        /// </summary>
        public static CrNumberOperator LessThan
        {
            get
            {
                if (CrNumberOperatorConstants.mLessThan == null)
                {
                    // Wraps LESS_THAN, which is shown as "<".
                    CrNumberOperatorConstants.mLessThan = new CrNumberOperator(NumberOperator.LESS_THAN);
                }
                return CrNumberOperatorConstants.mLessThan;
            }
        }

        /// <summary>
        /// Operator for number, less than, to, less than.
        /// </summary>
        public static CrNumberOperator LessThanOrEqual
        {
            get
            {
                if (CrNumberOperatorConstants.mLessThanEqual == null)
                {
                    // Wraps LESS_EQUAL, which is shown as "≤".
                    CrNumberOperatorConstants.mLessThanEqual = new CrNumberOperator(NumberOperator.LESS_EQUAL);
                }
                return CrNumberOperatorConstants.mLessThanEqual;
            }
        }

        /// <summary>
        /// Operator for number, equal, equal, equal.
        /// </summary>
        public static CrNumberOperator Equal
        {
            get
            {
                if (CrNumberOperatorConstants.mEqual == null)
                {
                    // Wraps EQUAL. NOT_EQUAL has no constant here, so Create cannot return it.
                    CrNumberOperatorConstants.mEqual = new CrNumberOperator(NumberOperator.EQUAL);
                }
                return CrNumberOperatorConstants.mEqual;
            }
        }

    }
}
