/*
 * Attached property ToolTipDpiBinding of any type, default null and with no change callback.
 * Setting it only stores the value on the element, where bindings, styles or other code can read
 * it through GetToolTipDpiBinding.
 */
using System.Windows;
using System.Windows.Threading;

namespace DrameVel.Cof.FrameworkExt.UI.AttachedProperties
{
    public class FrameworkElementProperties
    {
        #region Properties

        public static readonly DependencyProperty ToolTipDpiBindingProperty =
            DependencyProperty.RegisterAttached("ToolTipDpiBinding", typeof(object), typeof(FrameworkElementProperties), new PropertyMetadata((object)null));

        public static void SetToolTipDpiBinding(DependencyObject element, object value)
        {
            element.SetValue(ToolTipDpiBindingProperty, value);
        }

        public static object GetToolTipDpiBinding(DependencyObject element)
        {
            return element.GetValue(ToolTipDpiBindingProperty);
        }
        #endregion
    }
}
