/*
 * Code-behind for a WPF user control that exposes bindable commands, a command parameter and a
 * background brush as dependency properties, so a parent view or view model can attach behaviour
 * through bindings. The constructor loads the XAML content and then subscribes to the control's
 * own keyboard-focus-within change. When focus first enters the control or any element inside it,
 * the handler runs MouseDownCommand with the control's DataContext, if a command is bound and
 * accepts that argument. The remaining properties only hold whatever values are bound to them.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BiControls.VariablePrompt.Views
{
    /// <summary>
    /// Interaction logic for VarFormulaControl.xaml
    /// </summary>
    public partial class VarFormulaControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Every command property defaults to null, so an unbound command stays null; the focus
        /// handler checks for this before calling it.
        /// </summary>
        public static readonly DependencyProperty ValueChangedCommandProperty = DependencyProperty.Register("ValueChangedCommand", typeof(ICommand), typeof(VarFormulaControl), new PropertyMetadata(null));
        public static readonly DependencyProperty ValueChangedCommandParameterProperty = DependencyProperty.Register("ValueChangedCommandParameter", typeof(object), typeof(VarFormulaControl), new PropertyMetadata(null));
        public static readonly DependencyProperty MouseDownCommandProperty = DependencyProperty.Register("MouseDownCommand", typeof(ICommand), typeof(VarFormulaControl), new PropertyMetadata(null));
        public static readonly DependencyProperty TextChangedCommandProperty = DependencyProperty.Register("TextChangedCommand", typeof(ICommand), typeof(VarFormulaControl), new PropertyMetadata(null));
        
        /// <summary>
        /// Defaults to null, which leaves the background unset until a brush is bound or assigned.
        /// </summary>
        public static readonly DependencyProperty ContentGridBackgroundBrushProperty = DependencyProperty.Register("ContentGridBackgroundBrush", typeof(Brush), typeof(VarFormulaControl), new PropertyMetadata(null));

        public VarFormulaControl()
        {
            this.InitializeComponent();
            // Subscribing after InitializeComponent means focus changes are only handled once the
            // XAML content exists; the handler stays attached for the control's lifetime.
            this.IsKeyboardFocusWithinChanged += this.OnIsKeyboardFocusWithinChanged;
        }

        private void OnIsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The pattern checks guard the casts below, so a non-boolean value cannot cause an
            // invalid cast.
            if (e.NewValue is bool && e.OldValue is bool)
            {
                bool hasFocus = (bool)e.NewValue;
                bool hadFocus = (bool)e.OldValue;

                // Only the false-to-true transition counts, so moving focus between child elements
                // does not run the command again, because focus-within stays true throughout. For
                // example, clicking into an inner text box, then tabbing to a sibling, executes it
                // once. CanExecute receives the same DataContext that Execute gets.
                if (hasFocus && !hadFocus && MouseDownCommand != null && MouseDownCommand.CanExecute(DataContext))
                {
                    MouseDownCommand.Execute(DataContext);
                }
            }
        }

        public ICommand ValueChangedCommand
        {
            get { return (ICommand)GetValue(ValueChangedCommandProperty); }
            set { SetValue(ValueChangedCommandProperty, value); }
        }

        public object ValueChangedCommandParameter
        {
            get { return GetValue(ValueChangedCommandParameterProperty); }
            set { SetValue(ValueChangedCommandParameterProperty, value); }
        }

        public ICommand MouseDownCommand
        {
            get { return (ICommand)GetValue(MouseDownCommandProperty); }
            set { SetValue(MouseDownCommandProperty, value); }
        }

        public ICommand TextChangedCommand
        {
            get { return (ICommand)GetValue(TextChangedCommandProperty); }
            set { SetValue(TextChangedCommandProperty, value); }
        }

        public Brush ContentGridBackgroundBrush
        {
            get { return (Brush)GetValue(ContentGridBackgroundBrushProperty); }
            set { SetValue(ContentGridBackgroundBrushProperty, value); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no argument is given, so a
        /// setter can call this without passing a string.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
