/*
 * Code-behind for a WPF user control that exposes selection, context-menu, mouse-down and focus
 * commands, their parameters and a background brush as dependency properties for a parent view or
 * view model to bind. The constructor loads the XAML content and then subscribes to the control's
 * own keyboard-focus-within change. When focus first enters the control or any element inside it,
 * the handler runs MouseDownCommand with the DataContext, if a command is bound and accepts that
 * argument. GotFocusCommand and LostFocusCommand are not called by that handler. The other
 * properties only hold whatever values are bound to them, and the code here reads none of them
 * except MouseDownCommand.
 */
using BiControls.VariablePrompt.ViewModels.Models;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BiControls.VariablePrompt.Views
{
    /// <summary>
    /// Interaction logic for VarHierarchyObjectControl.xaml
    /// </summary>
    public partial class VarHierarchyObjectControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// All command properties default to null, so a command that is never bound remains null.
        /// </summary>
        public static readonly DependencyProperty SelectionChangedCommandProperty = DependencyProperty.Register("SelectionChangedCommand", typeof(ICommand), typeof(VarHierarchyObjectControl), new PropertyMetadata(null));
        public static readonly DependencyProperty ContextMenuOpeningCommandProperty = DependencyProperty.Register("ContextMenuOpeningCommand", typeof(ICommand), typeof(VarHierarchyObjectControl), new PropertyMetadata(null));
        /// <summary>
        /// Registered with the VariableHierarchyObject type, so WPF rejects a value of any other
        /// type when it is set, unlike the object-typed selection parameter below, which accepts
        /// anything.
        /// </summary>
        public static readonly DependencyProperty ContextMenuOpeningCommandParameterProperty = DependencyProperty.Register("ContextMenuOpeningCommandParameter", typeof(VariableHierarchyObject), typeof(VarHierarchyObjectControl), new PropertyMetadata(null));
        public static readonly DependencyProperty SelectionChangedCommandParameterProperty = DependencyProperty.Register("SelectionChangedCommandParameter", typeof(object), typeof(VarHierarchyObjectControl), new PropertyMetadata(null));
        /// <summary>
        /// This is the only command that the code-behind itself executes, from the focus handler.
        /// </summary>
        public static readonly DependencyProperty MouseDownCommandProperty = DependencyProperty.Register("MouseDownCommand", typeof(ICommand), typeof(VarHierarchyObjectControl), new PropertyMetadata(null));
        /// <summary>
        /// The focus handler does not use this or LostFocusCommand; they only hold the bound
        /// commands.
        /// </summary>
        public static readonly DependencyProperty GotFocusCommandProperty = DependencyProperty.Register("GotFocusCommand", typeof(ICommand), typeof(VarHierarchyObjectControl), new PropertyMetadata(null));
        public static readonly DependencyProperty LostFocusCommandProperty = DependencyProperty.Register("LostFocusCommand", typeof(ICommand), typeof(VarHierarchyObjectControl), new PropertyMetadata(null));

        /// <summary>
        /// Defaults to null, so the background remains unset until a brush is bound or assigned.
        /// </summary>
        public static readonly DependencyProperty ContentGridBackgroundBrushProperty = DependencyProperty.Register("ContentGridBackgroundBrush", typeof(Brush), typeof(VarHierarchyObjectControl), new PropertyMetadata(null));

        public VarHierarchyObjectControl()
        {
            this.InitializeComponent();
            // Subscribing after InitializeComponent ties the handler to the loaded content for the
            // control's lifetime.
            this.IsKeyboardFocusWithinChanged += this.OnIsKeyboardFocusWithinChanged;
        }

        private void OnIsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The type checks guard the casts below, so an unexpected value type is ignored
            // instead of throwing.
            if (e.NewValue is bool && e.OldValue is bool)
            {
                bool hasFocus = (bool)e.NewValue;
                bool hadFocus = (bool)e.OldValue;

                // Only the transition from no focus to focus triggers the command. Moving focus
                // between children keeps focus-within true, so it does not run again. For example,
                // clicking into the control and then tabbing inside it executes the command once.
                // The DataContext is passed to both CanExecute and Execute.
                if (hasFocus && !hadFocus && MouseDownCommand != null && MouseDownCommand.CanExecute(DataContext))
                {
                    MouseDownCommand.Execute(DataContext);
                }
            }
        }

        public ICommand SelectionChangedCommand
        {
            get { return (ICommand)GetValue(SelectionChangedCommandProperty); }
            set { SetValue(SelectionChangedCommandProperty, value); }
        }

        public ICommand ContextMenuOpeningCommand
        {
            get { return (ICommand)GetValue(ContextMenuOpeningCommandProperty); }
            set { SetValue(ContextMenuOpeningCommandProperty, value); }
        }

        /// <summary>
        /// The getter casts the stored value, which is safe because registration limits it to
        /// VariableHierarchyObject or null.
        /// </summary>
        public VariableHierarchyObject ContextMenuOpeningCommandParameter
        {
            get { return (VariableHierarchyObject)GetValue(ContextMenuOpeningCommandParameterProperty); }
            set { SetValue(ContextMenuOpeningCommandParameterProperty, value); }
        }

        public object SelectionChangedCommandParameter
        {
            get { return GetValue(SelectionChangedCommandParameterProperty); }
            set { SetValue(SelectionChangedCommandParameterProperty, value); }
        }

        public ICommand MouseDownCommand
        {
            get { return (ICommand)GetValue(MouseDownCommandProperty); }
            set { SetValue(MouseDownCommandProperty, value); }
        }

        public ICommand GotFocusCommand
        {
            get { return (ICommand)GetValue(GotFocusCommandProperty); }
            set { SetValue(GotFocusCommandProperty, value); }
        }

        public ICommand LostFocusCommand
        {
            get { return (ICommand)GetValue(LostFocusCommandProperty); }
            set { SetValue(LostFocusCommandProperty, value); }
        }

        public Brush ContentGridBackgroundBrush
        {
            get { return (Brush)GetValue(ContentGridBackgroundBrushProperty); }
            set { SetValue(ContentGridBackgroundBrushProperty, value); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling member's name, so a property setter can call this
        /// without an argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
