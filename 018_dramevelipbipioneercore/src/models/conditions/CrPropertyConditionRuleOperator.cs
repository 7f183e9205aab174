/*
 * Holds a condition rule operator (And, Or, Then or Undefined) as a serializable property on the
 * CoPropertyBase model, with a typed copy kept in mValue next to the base Value. Writes through
 * RuleOperatorValue or through Value with an operator update both, and reads come from the typed
 * field. The nested Constants class hands out one lazily built, shared instance per operator.
 * Clone creates a new instance filled from this one, and ResetConcreteValue sets the typed value
 * back to And.
 */
using System;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.core.models.conditions
{
    /// <summary>
    /// Property for rule operator of dbvalue-based filter
    /// </summary>
    [Serializable]
    public class CrPropertyConditionRuleOperator : CoPropertyBase
    {
        /// <summary>
        /// Property value
        /// </summary>
        private CreConditionRuleOperator mValue;

        /// <summary>
        /// prop. rule operator
        /// </summary>
        public CreConditionRuleOperator RuleOperatorValue
        {
            get { return mValue; }
            // Writing both the typed field and the base Value keeps the two equal when the
            // operator is set through this typed property.
            set { mValue = value; base.Value = value; }
        }

        /// <summary>
        /// Gets/sets the current value of the property
        /// </summary>
        public override object Value
        {
            get { return mValue; }
            set
            {
                // A value of any other type, including null, leaves mValue as it was but is still
                // passed to the base, so the getter above keeps returning the previous operator.
                if (value is CreConditionRuleOperator)
                {
                    mValue = (CreConditionRuleOperator) value;
                }

                base.Value = value;
            }
        }
        /// <summary>
        /// Constants for some values
        /// </summary>
        public class Constants
        {
            /// <summary>
            /// Each field stays null until its property is first read; the property then builds the
            /// instance once and returns that same object on every later read, so a change made to
            /// it is seen by every caller.
            /// </summary>
            private static CrPropertyConditionRuleOperator mAnd;
            private static CrPropertyConditionRuleOperator mOr;
            private static CrPropertyConditionRuleOperator mThen;
            private static CrPropertyConditionRuleOperator mUndefined;

            /// <summary>
            ///  Logical and 
            /// </summary>
            public static CrPropertyConditionRuleOperator And
            {
                get
                {
                    if (mAnd == null)
                    {
                        mAnd = new CrPropertyConditionRuleOperator();
                        // All four constants carry the same property name and differ only in
                        // RuleOperatorValue, whose setter also writes base.Value.
                        mAnd.Name = "ConditionRuleOperator";
                        mAnd.RuleOperatorValue = CreConditionRuleOperator.And;
                    }
                    return mAnd;
                }
            }
            /// <summary>
            ///   Logical or 
            /// </summary>
            public static CrPropertyConditionRuleOperator Or
            {
                get
                {
                    if (mOr == null)
                    {
                        mOr = new CrPropertyConditionRuleOperator();
                        mOr.Name = "ConditionRuleOperator";
                        mOr.RuleOperatorValue = CreConditionRuleOperator.Or;
                    }
                    return mOr;
                }
            }
            /// <summary>
            ///  Logical then 
            /// </summary>
            public static CrPropertyConditionRuleOperator Then
            {
                get
                {
                    if (mThen == null)
                    {
                        mThen = new CrPropertyConditionRuleOperator();
                        mThen.Name = "ConditionRuleOperator";
                        mThen.RuleOperatorValue = CreConditionRuleOperator.Then;
                    }
                    return mThen;
                }
            }

            /// <summary>
            /// Undefined
            /// </summary>
            public static CrPropertyConditionRuleOperator Undefined
            {
                get
                {
                    if (mUndefined == null)
                    {
                        mUndefined = new CrPropertyConditionRuleOperator();
                        mUndefined.Name = "ConditionRuleOperator";
                        mUndefined.RuleOperatorValue = CreConditionRuleOperator.Undefined;
                    }
                    return mUndefined;
                }
            }
        } //class Constant

        /// <summary>
        /// Override from CoPropertyBase
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The copy is created as this subclass and then filled from this instance by the base
            // CreateFrom, so the returned object keeps the CrPropertyConditionRuleOperator type.
            CrPropertyConditionRuleOperator lCrPropertyConditionRuleOperator =
                new CrPropertyConditionRuleOperator();
            lCrPropertyConditionRuleOperator.CreateFrom(this);
            return lCrPropertyConditionRuleOperator;
        }
        /// <summary>
        /// Resets the content to default values
        /// </summary>
        override protected void ResetConcreteValue()
        {
            // Only the typed field is reset to And; base.Value is not touched here.
            mValue = CreConditionRuleOperator.And;
        }
    }  // class CrPropertyConditionRuleOperator
}  // namespace dramevel.ip.bi.pioneer.core.models.conditions
