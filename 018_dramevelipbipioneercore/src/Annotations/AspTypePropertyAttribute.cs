using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// ASP.NET attribute. Indicates that a parameter is a valid value for the <see cref="T:System.Web.UI.TypeReference"/> paramete,r which
    /// is set from a binding syntax in the .aspx file. Also, allows you to determine either inherited type
    /// or interface should the referenced type to implement via the <see cref="P:AspTypePropertyAttribute.CreateConstructorReferences"/> property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AspTypePropertyAttribute : Attribute
    {
        /// <summary>
        /// Set only through the constructor, so every use of the attribute must state the value
        /// explicitly.
        /// </summary>
        public bool CreateConstructorReferences { get; private set; }

        /// <summary>
        /// Single required argument; there is no parameterless form.
        /// </summary>
        public AspTypePropertyAttribute(bool createConstructorReferences) => CreateConstructorReferences = createConstructorReferences;
    }
}
