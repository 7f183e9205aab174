using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// ASP.NET attribute. Indicates that a parameter or a method is a valid value for the
    /// <see cref="P:System.Web.UI.WebControls.DataBoundControl.DataKeyNames"/> paramete,r which
    /// is set either from a binding syntax in the.aspx file, or directly as a property
    /// of a <see cref="T:System.Web.UI.WebControls.DataBoundControl"/> instance.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class AspDataFieldsAttribute : Attribute
    {
    }
}
