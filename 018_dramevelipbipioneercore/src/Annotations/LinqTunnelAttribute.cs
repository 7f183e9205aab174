using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// Indicates that the marked method is blackbox LINQ-like method (interface),
    /// so the analysis should produce hint to use CanBeNullAttribute/NotNullAttribute
    /// annotations.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class LinqTunnelAttribute : Attribute
    {
    }
}
