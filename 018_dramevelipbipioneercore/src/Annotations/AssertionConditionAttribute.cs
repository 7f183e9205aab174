using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// Indicates the condition parameter of the assertion method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AssertionConditionAttribute : Attribute
    {
        /// <summary>
        /// The condition type is fixed at construction; the private setter prevents later changes.
        /// </summary>
        public AssertionConditionAttribute(AssertionConditionType conditionType) => ConditionType = conditionType;

        /// <summary>
        /// Condition type
        /// </summary>
        public AssertionConditionType ConditionType { get; private set; }
    }
}
