using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// ASP.NET MVC attribute. When applied to a parameter of <see cref="string"/> type or to a method
    /// that returns <see cref="string"/>, indicates that this string is a name of a view.
    /// 
    /// <para>Use this attribute for custom wrappers similar to
    /// <c>System.Web.Mvc.Controller.View(System.String)</c>.
    /// </para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcViewAttribute : Attribute { }
}
