using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// ASP.NET MVC attribute. Indicates that a method writes raw (unescaped) contents to the current Razor writer.
    /// 
    /// <para>Use this attribute for custom wrappers similar to
    /// <c>System.Web.WebPages.WebPageBase.WriteLiteral(System.Object)</c>.
    /// </para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorWriteLiteralMethodAttribute : Attribute
    {
    }
}
