using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// XAML attribute. Indicates the type that has <see cref="XamlItemBindingOfItemsControlAttribute"/> properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class XamlItemsControlAttribute : Attribute
    {
    }
}
