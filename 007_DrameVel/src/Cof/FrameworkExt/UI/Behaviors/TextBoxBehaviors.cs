/*
 * Attached properties for TextBox. One selects all text when focus arrives by the Tab key; the
 * other paints a hint as the background while the box is empty and unfocused. Both subscribe
 * through WeakEventManager and share the GotKeyboardFocus handler, so that handler always adjusts
 * the hint background as well. Hint, focus and text changes all route to AdjustHintTextBackground,
 * which recomputes the background from scratch each time.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace DrameVel.Cof.FrameworkExt.UI.Behaviors
{
    public class TextBoxBehaviors
    {
        public static readonly DependencyProperty SelectTextOnKeyboardFocusProperty = DependencyProperty.RegisterAttached("SelectTextOnKeyboardFocus", typeof(bool), typeof(TextBoxBehaviors),
                new PropertyMetadata(false, SelectTextOnKeyboardFocusPropertyChanged));

        public static readonly DependencyProperty HintTextProperty = DependencyProperty.RegisterAttached("HintText", typeof(string), typeof(TextBoxBehaviors),
                new PropertyMetadata(default(string), OnHintTextPropertyChanged));

        public static bool GetSelectTextOnKeyboardFocus(DependencyObject obj)
        {
            return (bool)obj.GetValue(SelectTextOnKeyboardFocusProperty);
        }

        public static void SetSelectTextOnKeyboardFocus(DependencyObject obj, bool value)
        {
            obj.SetValue(SelectTextOnKeyboardFocusProperty, value);
        }

        public static string GetHintText(DependencyObject obj)
        {
            return (string)obj.GetValue(HintTextProperty);
        }

        public static void SetHintText(DependencyObject obj, string value)
        {
            obj.SetValue(HintTextProperty, value);
        }

        /// <summary>
        /// A null or whitespace hint removes all three subscriptions; any other value adds them.
        /// The background is recomputed in both cases, so a cleared hint disappears at once.
        /// </summary>
        private static void OnHintTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is TextBox textBox))
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(e.NewValue?.ToString()))
            {
                WeakEventManager<TextBox, KeyboardFocusChangedEventArgs>.RemoveHandler(textBox, "GotKeyboardFocus", TextBox_GotKeyboardFocus);
                WeakEventManager<TextBox, KeyboardFocusChangedEventArgs>.RemoveHandler(textBox, "LostKeyboardFocus", TextBox_LostKeyboardFocus);
                WeakEventManager<TextBox, TextChangedEventArgs>.RemoveHandler(textBox, "TextChanged", TextBox_TextChanged);
            }
            else
            {
                WeakEventManager<TextBox, KeyboardFocusChangedEventArgs>.AddHandler(textBox, "GotKeyboardFocus", TextBox_GotKeyboardFocus);
                WeakEventManager<TextBox, KeyboardFocusChangedEventArgs>.AddHandler(textBox, "LostKeyboardFocus", TextBox_LostKeyboardFocus);
                WeakEventManager<TextBox, TextChangedEventArgs>.AddHandler(textBox, "TextChanged", TextBox_TextChanged);
            }

            AdjustHintTextBackground(textBox);
        }

        /// <summary>
        /// Only GotKeyboardFocus is needed here; this is the same handler the hint uses.
        /// </summary>
        private static void SelectTextOnKeyboardFocusPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is TextBox textBox))
            {
                return;
            }

            if (e.NewValue.Equals(true))
            {
                WeakEventManager<TextBox, KeyboardFocusChangedEventArgs>.AddHandler(textBox, "GotKeyboardFocus", TextBox_GotKeyboardFocus);
            }
            else
            {
                WeakEventManager<TextBox, KeyboardFocusChangedEventArgs>.RemoveHandler(textBox, "GotKeyboardFocus", TextBox_GotKeyboardFocus);
            }
        }

        private static void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                AdjustHintTextBackground(textBox);
            }
        }

        private static void TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!(sender is TextBox textBox))
            {
                return;
            }
            AdjustHintTextBackground(textBox);
        }

        private static void TextBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!(sender is TextBox textBox))
            {
                return;
            }

            AdjustHintTextBackground(textBox);
            // Null event data or empty text leaves nothing to select.
            if (e is null || string.IsNullOrEmpty(textBox.Text))
            {
                return;
            }
            // auto-select the text if the focus has been obtained using Tab-Key
            if (e.KeyboardDevice.IsKeyDown(Key.Tab))
            {
                textBox.SelectAll();
            }
        }

        private static void AdjustHintTextBackground(TextBox textBox)
        {
            // In high contrast the background is left untouched, so no hint is shown and the
            // system colors stay in effect.
            if (SystemParameters.HighContrast)
            {
                return;
            }

            string hintBrush = GetHintText(textBox);
            // The background is white whenever there is no hint, the text is non-empty, or focus
            // is inside the box. Example: with hint "Search", empty text and no focus, the gray
            // hint brush is shown; typing "a" turns it white.
            Brush backgroundBrush = string.IsNullOrWhiteSpace(hintBrush) || !String.IsNullOrEmpty(textBox.Text) || textBox.IsKeyboardFocusWithin
                                    ? Brushes.White
                                    : GetHintBrush(hintBrush);
            textBox.Background = backgroundBrush;
        }

        /// <summary>
        /// Builds a new Label on every call and wraps it in an unstretched VisualBrush, aligned
        /// left and centered vertically. The hint therefore sits at its natural size at the left
        /// edge.
        /// </summary>
        private static Brush GetHintBrush(string hintText)
        {
            Label lblHint = new Label
            {
                Content = hintText,
                Foreground = Brushes.Gray
            };

            return new VisualBrush(lblHint)
            {
                AlignmentX = AlignmentX.Left,
                AlignmentY = AlignmentY.Center,
                Stretch = Stretch.None
            };
        }
    }
}
