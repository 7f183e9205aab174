using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// ASP.NET MVC attribute. If the parameter is a string, indicates that it is used to specify a master page.
    /// 
    /// <para>
    /// Use this attribute for custom wrappers similar to <c>System.Web.Mvc.Controller.View(String, String)</c>.
    /// </para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcMasterAttribute : Attribute { }
}
