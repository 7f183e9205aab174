using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// ASP.NET MVC attribute. Indicates how a method parameter writes contents (which can be formatted) to the current Razor writer.
    /// 
    /// <para>Use this attribute for custom wrappers similar to
    /// <c>System.Web.WebPages.WebPageBase.Write(System.Object)</c> when the parameter is not a simple type.
    /// </para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class RazorWriteMethodParameterAttribute : Attribute
    {
    }
}
