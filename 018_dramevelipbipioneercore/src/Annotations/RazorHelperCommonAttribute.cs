using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// ASP.NET MVC attribute. Indicates that a method is an ASP.NET MVC "HTML helper."
    /// 
    /// <para>Typically, the method will run a nested view using the current Razor RenderingContext, and
    /// return a <see cref="T:System.Web.IHtmlString"/>.
    /// </para>
    /// 
    /// <para>Use this attribute for custom wrappers similar to <c>System.Web.WebPages.WebPageBase.RenderPage(System.String, params System.Object[])</c>.</para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorHelperCommonAttribute : Attribute
    {
    }
}
