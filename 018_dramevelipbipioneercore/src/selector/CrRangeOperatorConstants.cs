/*
 * Hands out shared CrRangeOperator instances, one for each RangeOperator value, with Excluding
 * variants that add a false second constructor argument. Each property checks its own static
 * field, builds the operator on first read and returns that same object on every later read, so
 * callers can hold or compare the instances by reference. Nothing is created until a property is
 * first read. Two nested enums split twenty INCL_ and EXCL_ operator names into a supported group
 * and an unsupported group.
 */
namespace dramevel.ip.bi.pioneer.core.selector {
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using static dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;
    
    public class CrRangeOperatorConstants {

        /// <summary>
        /// Backing field for Between. It stays null until the first read, and every property below
        /// pairs with its own field in the same way.
        /// </summary>
        private static CrRangeOperator mBetween;
        public static CrRangeOperator Between {
            get {
                // The first read finds null and builds the operator. For example, two reads of
                // Between in a row yield one object, and the second read skips the constructor
                // entirely.
                if (mBetween == null)
                    mBetween = new CrRangeOperator(RangeOperator.BETWEEN);
                return mBetween;
            }
        }

        private static CrRangeOperator mNotBetween;
        public static CrRangeOperator NotBetween {
            get {
                if (mNotBetween == null)
                    mNotBetween = new CrRangeOperator(RangeOperator.NOT_BETWEEN);
                return mNotBetween;
            }
        }

        /// <summary>
        /// The Excluding variants differ from their plain counterparts only by the extra false
        /// argument given to the constructor. The plain ones use the one-argument constructor.
        /// </summary>
        private static CrRangeOperator mExcludingBetween;
        public static CrRangeOperator ExcludingBetween {
            get {
                if (mExcludingBetween == null)
                    mExcludingBetween = new CrRangeOperator(RangeOperator.BETWEEN, false);
                return mExcludingBetween;
            }
        }

        /// <summary>
        /// Outside is built with the same arguments as NotBetween, yet it has its own field. So
        /// Outside and NotBetween return two separate objects that are not reference-equal.
        /// </summary>
        private static CrRangeOperator mOutside;
        public static CrRangeOperator Outside {
            get {
                if (mOutside == null)
                    mOutside = new CrRangeOperator(RangeOperator.NOT_BETWEEN);
                return mOutside;
            }
        }

        /// <summary>
        /// There is no ExcludingNotBetween property. ExcludingOutside is the only cached operator
        /// built from NOT_BETWEEN with false.
        /// </summary>
        private static CrRangeOperator mExcludingOutside;
        public static CrRangeOperator ExcludingOutside {
            get {
                if (mExcludingOutside == null)
                    mExcludingOutside = new CrRangeOperator(RangeOperator.NOT_BETWEEN, false);
                return mExcludingOutside;
            }
        }

        private static CrRangeOperator mGreaterThan;
        public static CrRangeOperator GreaterThan {
            get {
                if (mGreaterThan == null)
                    mGreaterThan = new CrRangeOperator(RangeOperator.GREATER_THAN);
                return mGreaterThan;
            }
        }

        private static CrRangeOperator mExcludingGreaterThan;
        public static CrRangeOperator ExcludingGreaterThan {
            get {
                if (mExcludingGreaterThan == null)
                    mExcludingGreaterThan = new CrRangeOperator(RangeOperator.GREATER_THAN, false);
                return mExcludingGreaterThan;
            }
        }

        private static CrRangeOperator mGreaterThanEqual;
        public static CrRangeOperator GreaterThanOrEqual {
            get {
                if (mGreaterThanEqual == null)
                    mGreaterThanEqual = new CrRangeOperator(RangeOperator.GREATER_EQUAL);
                return mGreaterThanEqual;
            }
        }

        private static CrRangeOperator mExcludingGreaterThanEqual;
        public static CrRangeOperator ExcludingGreaterThanOrEqual {
            get {
                if (mExcludingGreaterThanEqual == null)
                    mExcludingGreaterThanEqual = new CrRangeOperator(RangeOperator.GREATER_EQUAL, false);
                return mExcludingGreaterThanEqual;
            }
        }

        private static CrRangeOperator mLessThan;
        public static CrRangeOperator LessThan {
            get {
                if (mLessThan == null)
                    mLessThan = new CrRangeOperator(RangeOperator.LESS_THAN);
                return mLessThan;
            }
        }

        private static CrRangeOperator mExcludingLessThan;
        public static CrRangeOperator ExcludingLessThan {
            get {
                if (mExcludingLessThan == null)
                    mExcludingLessThan = new CrRangeOperator(RangeOperator.LESS_THAN, false);
                return mExcludingLessThan;
            }
        }

        private static CrRangeOperator mLessThanEqual;
        public static CrRangeOperator LessThanOrEqual {
            get {
                if (mLessThanEqual == null)
                    mLessThanEqual = new CrRangeOperator(RangeOperator.LESS_EQUAL);
                return mLessThanEqual;
            }
        }

        private static CrRangeOperator mExcludingLessThanEqual;
        public static CrRangeOperator ExcludingLessThanOrEqual {
            get {
                if (mExcludingLessThanEqual == null)
                    mExcludingLessThanEqual = new CrRangeOperator(RangeOperator.LESS_EQUAL, false);
                return mExcludingLessThanEqual;
            }
        }

        private static CrRangeOperator mEqual;
        public static CrRangeOperator Equal {
            get {
                if (mEqual == null)
                    mEqual = new CrRangeOperator(RangeOperator.EQUAL);
                return mEqual;
            }
        }
        
        private static CrRangeOperator mExcludingEqual;
        public static CrRangeOperator ExcludingEqual {
            get {
                if (mExcludingEqual == null)
                    mExcludingEqual = new CrRangeOperator(RangeOperator.EQUAL, false);
                return mExcludingEqual;
            }
        }
        private static CrRangeOperator mNotEqual;
        public static CrRangeOperator NotEqual {
            get {
                if (mNotEqual == null)
                    mNotEqual = new CrRangeOperator(RangeOperator.NOT_EQUAL);
                return mNotEqual;
            }
        }
        private static CrRangeOperator mExcludingNotEqual;
        public static CrRangeOperator ExcludingNotEqual {
            get {
                if (mExcludingNotEqual == null)
                    mExcludingNotEqual = new CrRangeOperator(RangeOperator.NOT_EQUAL, false);
                return mExcludingNotEqual;
            }
        }
        /// <summary>
        /// ContainsPattern and its Excluding form are the pattern operators here. No property is
        /// built from a NOT_CONTAINS_PATTERN value, although the enums below list that name.
        /// </summary>
        private static CrRangeOperator mContainsPattern;
        public static CrRangeOperator ContainsPattern {
            get {
                if (mContainsPattern == null)
                    mContainsPattern = new CrRangeOperator(RangeOperator.CONTAINS_PATTERN);
                return mContainsPattern;
            }
        }
        private static CrRangeOperator mExcludingContainsPattern;
        public static CrRangeOperator ExcludingContainsPattern {
            get {
                if (mExcludingContainsPattern == null)
                    mExcludingContainsPattern = new CrRangeOperator(RangeOperator.CONTAINS_PATTERN, false);
                return mExcludingContainsPattern;
            }
        }

        /// <summary>
        /// Every pairing of INCL_ or EXCL_ with the ten operator names appears in exactly one of
        /// the two enums. Supported holds the inclusive form of all four comparisons, plus both
        /// forms of EQUAL, BETWEEN and CONTAINS_PATTERN. It holds no NOT_ form at all.
        /// </summary>
        public enum SupportedOperators {

            INCL_EQUAL,
            EXCL_EQUAL,
            INCL_GREATER_EQUAL,
            INCL_GREATER_THAN,
            INCL_LESS_EQUAL,
            INCL_LESS_THAN,
            INCL_BETWEEN,
            EXCL_BETWEEN,
            INCL_CONTAINS_PATTERN,
            EXCL_CONTAINS_PATTERN
        }
        /// <summary>
        /// Unsupported holds the exclusive forms of the four comparisons and both forms of
        /// NOT_EQUAL, NOT_BETWEEN and NOT_CONTAINS_PATTERN. Nothing in this class ties these names
        /// to the cached properties above, so adding an operator means updating the properties and
        /// the enums separately.
        /// </summary>
        public enum UnSupportedOperators {
            EXCL_GREATER_EQUAL,
            EXCL_GREATER_THAN,
            EXCL_LESS_EQUAL,
            EXCL_LESS_THAN,
            EXCL_NOT_CONTAINS_PATTERN,
            INCL_NOT_CONTAINS_PATTERN,
            INCL_NOT_EQUAL,
            EXCL_NOT_EQUAL,
            INCL_NOT_BETWEEN,
            EXCL_NOT_BETWEEN
        }
    }

}
