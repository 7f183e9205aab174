/*
 * Code-behind for a WPF split button. It exposes the inner button's command, image, text, tooltip,
 * width and focus behavior, plus the size of item images, as dependency properties that markup can
 * bind. Each CLR property only wraps GetValue and SetValue on its registered property, so
 * bindings, styles and code all share one value store. A preview key handler turns the arrow keys
 * into focus moves while the drop-down is closed and no modifier other than Control is held.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace DrameVel.Cof.CoreExt.UI.Views
{
    /// <summary>
    /// Interaction logic for SplitButton.xaml
    /// </summary>
    public partial class SplitButton
    {
        /// <summary>
        /// InitializeComponent loads the markup half of this partial class, and it must run before
        /// any named part is used.
        /// </summary>
        public SplitButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name passed to Register must match the wrapper property for XAML bindings to
        /// resolve. The default must be a double literal, because an int 0 would fail registration
        /// for a double property.
        /// </summary>
        public static readonly DependencyProperty ButtonPartWidthProperty = DependencyProperty.Register("ButtonPartWidth", typeof(double), typeof(SplitButton), new PropertyMetadata(0.0d));

        public double ButtonPartWidth
        {
            get { return (double)GetValue(ButtonPartWidthProperty); }
            set { SetValue(ButtonPartWidthProperty, value); }
        }

        public static readonly DependencyProperty ButtonCommandProperty = DependencyProperty.Register("ButtonCommand", typeof(ICommand), typeof(SplitButton), new PropertyMetadata(null));

        public ICommand ButtonCommand
        {
            get { return (ICommand)GetValue(ButtonCommandProperty); }
            set { this.SetValue(ButtonCommandProperty, value); }
        }

        public static readonly DependencyProperty ButtonImageProperty = DependencyProperty.Register("ButtonImage", typeof(string), typeof(SplitButton), new PropertyMetadata(null));

        public string ButtonImage
        {
            get { return (string)GetValue(ButtonImageProperty); }
            set { this.SetValue(ButtonImageProperty, value); }
        }

        public static readonly DependencyProperty ButtonTooltipProperty = DependencyProperty.Register("ButtonTooltip", typeof(string), typeof(SplitButton), new PropertyMetadata(null));

        public string ButtonTooltip
        {
            get { return (string)GetValue(ButtonTooltipProperty); }
            set { this.SetValue(ButtonTooltipProperty, value); }
        }

        public static readonly DependencyProperty ButtonTextProperty = DependencyProperty.Register("ButtonText", typeof(string), typeof(SplitButton), new PropertyMetadata(null));

        public string ButtonText
        {
            get { return (string)GetValue(ButtonTextProperty); }
            set { this.SetValue(ButtonTextProperty, value); }
        }

        public static readonly DependencyProperty ButtonFocusableProperty = DependencyProperty.Register("ButtonFocusable", typeof(bool), typeof(SplitButton), new PropertyMetadata(false));

        public bool ButtonFocusable
        {
            get { return (bool)GetValue(ButtonFocusableProperty); }
            set { SetValue(ButtonFocusableProperty, value); }
        }

        public static readonly DependencyProperty ButtonIsTabStopProperty = DependencyProperty.Register("ButtonIsTabStop", typeof(bool), typeof(SplitButton), new PropertyMetadata(false));

        public bool ButtonIsTabStop
        {
            get { return (bool)GetValue(ButtonIsTabStopProperty); }
            set { SetValue(ButtonIsTabStopProperty, value); }
        }

        public static readonly DependencyProperty SelectionChangedCommandProperty = DependencyProperty.Register("SelectionChangedCommand", typeof(ICommand), typeof(SplitButton), new PropertyMetadata(null));

        public ICommand SelectionChangedCommand
        {
            get { return (ICommand)GetValue(SelectionChangedCommandProperty); }
            set { this.SetValue(SelectionChangedCommandProperty, value); }
        }

        public static readonly DependencyProperty ItemImageHeightProperty = DependencyProperty.Register("ItemImageHeight", typeof(double), typeof(SplitButton), new PropertyMetadata(0.0d));

        public double ItemImageHeight
        {
            get { return (double)GetValue(ItemImageHeightProperty); }
            set { SetValue(ItemImageHeightProperty, value); }
        }

        /// <summary>
        /// Unlike the item image height, which defaults to 0, the width defaults to 16.
        /// </summary>
        public static readonly DependencyProperty ItemImageWidthProperty = DependencyProperty.Register("ItemImageWidth", typeof(double), typeof(SplitButton), new PropertyMetadata(16.0d));

        public double ItemImageWidth
        {
            get { return (double)GetValue(ItemImageWidthProperty); }
            set { SetValue(ItemImageWidthProperty, value); }
        }

        /// <summary>
        /// Runs before child controls see the key, and acts only when no modifier or only Control
        /// is held. Shift and Alt combinations pass through untouched.
        /// </summary>
        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.Modifiers == ModifierKeys.None || Keyboard.Modifiers == ModifierKeys.Control)
            {
                // While the drop-down is open the arrows are left unhandled, so they continue on
                // to the open drop-down.
                if (IsDropDownOpen)
                {
                    return;
                }

                // MoveFocus needs a FrameworkElement, so any other sender leaves the key
                // unhandled.
                var element = sender as FrameworkElement;
                if (element == null)
                {
                    return;
                }

                // Up and Down move focus spatially, while Right and Left map to Next and Previous
                // in tab order. Setting Handled stops the key from reaching inner controls, and
                // any other key falls through with Handled still false.
                switch(e.Key)
                {
                    case Key.Up:
                        element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Up));
                        e.Handled = true;
                        break;
                    case Key.Right:
                        element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                        e.Handled = true;
                        break;
                    case Key.Down:
                        element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Down));
                        e.Handled = true;
                        break;
                    case Key.Left:
                        element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                        e.Handled = true;
                        break;
                }
            }
        }
    }
}
