using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// Indicates that marked method unconditionaly terminates control flow execution.
    /// For example, it could unconditionally throw exception.
    /// </summary>
    [Obsolete("Use [ContractAnnotation('=> halt')] instead")]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TerminatesProgramAttribute : Attribute
    {
    }
}
