using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter is used to specify a view component view.
    /// 
    /// <para>
    /// Use this attribute for custom wrappers similar to
    /// <c>System.Web.Mvc.ChildActionExtensions.RenderAction(System.Web.Mvc.HtmlHelper, string, string)</c>.
    /// </para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcViewComponentViewAttribute : Attribute { }
}
