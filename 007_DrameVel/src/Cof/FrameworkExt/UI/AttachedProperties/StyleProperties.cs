/*
 * Two attached Brush properties, DisabledBorderBrush and DisabledBackground, hold brushes for
 * styles and templates to read; nothing in this class applies them. Both default to Brushes.Black.
 */
using System.Windows;
using System.Windows.Media;

namespace DrameVel.Cof.FrameworkExt.UI.AttachedProperties
{
    public static class StyleProperties
    {
        #region Properties

        /// <summary>
        /// Inherits lets a value set on a container flow down to every descendant without its own
        /// value, so one setting on a window or panel covers all elements inside it.
        /// </summary>
        public static readonly DependencyProperty DisabledBorderBrushProperty =
           DependencyProperty.RegisterAttached("DisabledBorderBrush", typeof(Brush), typeof(StyleProperties), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.Inherits));

        public static Brush GetDisabledBorderBrush(DependencyObject obj)
        {
            return (Brush)obj.GetValue(DisabledBorderBrushProperty);
        }

        public static void SetDisabledBorderBrush(DependencyObject obj, Brush value)
        {
            obj.SetValue(DisabledBorderBrushProperty, value);
        }


        public static readonly DependencyProperty DisabledBackgroundProperty =
            DependencyProperty.RegisterAttached("DisabledBackground", typeof(Brush), typeof(StyleProperties), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.Inherits));

        public static Brush GetDisabledBackground(DependencyObject obj)
        {
            return (Brush)obj.GetValue(DisabledBackgroundProperty);
        }

        public static void SetDisabledBackground(DependencyObject obj, Brush value)
        {
            obj.SetValue(DisabledBackgroundProperty, value);
        }

        #endregion
    }
}
