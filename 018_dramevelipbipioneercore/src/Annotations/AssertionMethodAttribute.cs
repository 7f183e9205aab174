using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// Indicates that marked method unconditionally terminates control flow execution when evaluated to <see langword="false"/>.
    /// You must specify the <see cref="AssertionConditionAttribute"/> for at least one of the parameters of the marked method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class AssertionMethodAttribute : Attribute
    {
    }
}
