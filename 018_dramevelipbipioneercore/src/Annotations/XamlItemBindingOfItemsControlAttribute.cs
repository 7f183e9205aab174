using System;

namespace dramevel.ip.bi.pioneer.core.Annotations
{
    /// <summary>
    /// XAML attribute. Indicates the property of an items control type that
    /// is used to bind its items to this items control.
    /// 
    /// <para>This property will be used during brace completation and
    /// completes the binding expression with the value implicitly.</para>
    /// </summary>
    /// <example><code>
    /// [ItemsControl]
    /// public class MenuItem : HeaderedItemsControl {
    ///   [ItemBindingOfItemsControl] // Indicates MenuItem.Items property
    ///   public ItemCollection Items {
    ///     get; private set;
    ///   }
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class XamlItemBindingOfItemsControlAttribute : Attribute
    {
    }
}
