/*
 * A WPF user control that holds three bindable commands, for text changes, checking and
 * unchecking. Each is stored as a dependency property so a host view can bind a command to it. The
 * code-behind only stores these commands and never invokes them itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DrameVel.Cof.CoreExt.UI.Configuration.Views
{
    /// <summary>
    /// Interaktionslogik für SingleSettingControl.xaml
    /// </summary>
    public partial class SingleSettingControl : UserControl
    {
        /// <summary>
        /// Registered with a null default, so each of these properties reads as null until
        /// something binds or sets it.
        /// </summary>
        public static readonly DependencyProperty TextChangedCommandProperty =
        DependencyProperty.Register("TextChangedCommand", typeof(ICommand), typeof(SingleSettingControl), new PropertyMetadata(null));

        public static readonly DependencyProperty CheckedCommandProperty =
        DependencyProperty.Register("CheckedCommand", typeof(ICommand), typeof(SingleSettingControl), new PropertyMetadata(null));

        public static readonly DependencyProperty UncheckedCommandProperty =
        DependencyProperty.Register("UncheckedCommand", typeof(ICommand), typeof(SingleSettingControl), new PropertyMetadata(null));

        public SingleSettingControl()
        {
            // Loads the control's markup. It must run before any named child element is touched.
            InitializeComponent();
        }

        public ICommand TextChangedCommand
        {
            // Reads through GetValue rather than a field, so a bound command is returned. Callers
            // must handle null when nothing is bound.
            get { return (ICommand)GetValue(TextChangedCommandProperty); }
            set { SetValue(TextChangedCommandProperty, value); }
        }

        public ICommand CheckedCommand
        {
            get { return (ICommand)GetValue(CheckedCommandProperty); }
            set { SetValue(CheckedCommandProperty, value); }
        }

        public ICommand UncheckedCommand
        {
            get { return (ICommand)GetValue(UncheckedCommandProperty); }
            set { SetValue(UncheckedCommandProperty, value); }
        }
    }
}
