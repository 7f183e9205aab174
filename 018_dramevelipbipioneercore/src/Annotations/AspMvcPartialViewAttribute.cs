using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// ASP.NET MVC attribute. If applied to a parameter of type <see cref="string"/>, indicates
    /// that it is a name of a partial view.
    /// 
    /// <para>Use this attribute for custom wrappers similar to 
    /// <c>System.Web.Mvc.Html.RenderPartialExtensions.RenderPartial(HtmlHelper, String)</c>.
    /// </para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcPartialViewAttribute : Attribute { }
}
