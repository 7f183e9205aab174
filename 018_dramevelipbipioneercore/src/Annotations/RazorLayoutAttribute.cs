using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// ASP.NET MVC attribute. Indicates that a property contains the ASP.NET MVC layout setting.
    /// 
    /// <para>Use this attribute for custom implementations of <c>System.Web.WebPages.WebPageBase</c>
    /// for the custom, derived view directive: 
    /// </para>
    /// <c>@inherits MyNamespace.MyCustomWebPage</c>
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RazorLayoutAttribute : Attribute
    {
    }
}
