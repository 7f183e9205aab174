/*
 * Attached, inherited bool HighContrast, default false, that descendants pick up from the nearest
 * ancestor where it is set. Nothing in this class reads the system setting; the value is only what
 * code or markup sets.
 */
using System.Security.Permissions;
using System.Windows;

namespace DrameVel.Cof.FrameworkExt.UI.AttachedProperties
{
    public static class SystemParameterProperties
    {
        public static readonly DependencyProperty HighContrastProperty =
            DependencyProperty.RegisterAttached("HighContrast", typeof(bool), typeof(SystemParameterProperties), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

        public static bool GetHighContrast(DependencyObject obj)
        {
            return (bool)obj.GetValue(HighContrastProperty);
        }

        public static void SetHighContrast(DependencyObject obj, bool value)
        {
            obj.SetValue(HighContrastProperty, value);
        }
    }
}
