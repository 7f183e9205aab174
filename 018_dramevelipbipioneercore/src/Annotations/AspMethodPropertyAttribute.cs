using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// ASP.NET attribute. Indicates that a parameter or a method is a valid value for the
    /// <see cref="P:System.Web.UI.MethodBinding.ControlMethodName"/> parameter, which is set from the binding
    /// syntax in the .aspx file.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AspMethodPropertyAttribute : Attribute
    {
    }
}
