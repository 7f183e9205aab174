/*
 * A WPF user control that exposes a set of dependency properties (tooltips, image paths, commands
 * with their parameters, a split-button item collection and a background brush) for a host to
 * bind. Its code-behind does two jobs. When rows are added to or removed from the element named
 * ItemsControl, it moves keyboard focus to a matching row container. When keyboard focus first
 * enters the control from outside, it runs MouseDownCommand with the current DataContext. The
 * constructor wires both handlers, so both run for the whole life of the control.
 */
using BiControls.Views.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BiControls.VariablePrompt.Views
{
    /// <summary>
    /// Interaction logic for VarRangeInputControl.xaml
    /// </summary>
    public partial class VarRangeInputControl : UserControl
    {
        #region Register Dependency Properties

        /// <summary>
        /// Every property in this region follows the same pattern: a registration with a null
        /// default and a CLR wrapper that only calls GetValue or SetValue. Bindings and styles set
        /// the value through the registered property and bypass the wrapper, so any logic added to
        /// a setter would not run for bound values.
        /// </summary>
        public static readonly DependencyProperty SelectorTooltipProperty = DependencyProperty.Register("SelectorTooltip", typeof(string), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public string SelectorTooltip
        {
            get { return (string)GetValue(SelectorTooltipProperty); }
            set { SetValue(SelectorTooltipProperty, value); }
        }

        /// <summary>
        /// Images are stored as plain strings rather than ImageSource objects, so whatever consumes
        /// them must turn the string into an image.
        /// </summary>
        public static readonly DependencyProperty SelectorImageProperty = DependencyProperty.Register("SelectorImage", typeof(string), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public string SelectorImage
        {
            get { return (string)GetValue(SelectorImageProperty); }
            set { SetValue(SelectorImageProperty, value); }
        }

        public static readonly DependencyProperty ValueHelpTooltipProperty = DependencyProperty.Register("ValueHelpTooltip", typeof(string), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public string ValueHelpTooltip
        {
            get { return (string)GetValue(ValueHelpTooltipProperty); }
            set { SetValue(ValueHelpTooltipProperty, value); }
        }

        public static readonly DependencyProperty ValueHelpImageProperty = DependencyProperty.Register("ValueHelpImage", typeof(string), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public string ValueHelpImage
        {
            get { return (string)GetValue(ValueHelpImageProperty); }
            set { SetValue(ValueHelpImageProperty, value); }
        }

        public static readonly DependencyProperty AddTooltipProperty = DependencyProperty.Register("AddTooltip", typeof(string), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public string AddTooltip
        {
            get { return (string)GetValue(AddTooltipProperty); }
            set { SetValue(AddTooltipProperty, value); }
        }

        public static readonly DependencyProperty AddImageProperty = DependencyProperty.Register("AddImage", typeof(string), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public string AddImage
        {
            get { return (string)GetValue(AddImageProperty); }
            set { SetValue(AddImageProperty, value); }
        }

        public static readonly DependencyProperty DeleteTooltipProperty = DependencyProperty.Register("DeleteTooltip", typeof(string), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public string DeleteTooltip
        {
            get { return (string)GetValue(DeleteTooltipProperty); }
            set { SetValue(DeleteTooltipProperty, value); }
        }

        public static readonly DependencyProperty DeleteImageProperty = DependencyProperty.Register("DeleteImage", typeof(string), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public string DeleteImage
        {
            get { return (string)GetValue(DeleteImageProperty); }
            set { SetValue(DeleteImageProperty, value); }
        }

        /// <summary>
        /// Commands come paired with a separate parameter property. Both default to null, so an
        /// unbound command simply stays null.
        /// </summary>
        public static readonly DependencyProperty OperatorChangedCommandProperty = DependencyProperty.Register("OperatorChangedCommand", typeof(ICommand), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public ICommand OperatorChangedCommand
        {
            get { return (ICommand)GetValue(OperatorChangedCommandProperty); }
            set { SetValue(OperatorChangedCommandProperty, value); }
        }

        public static readonly DependencyProperty OperatorChangedCommandParameterProperty = DependencyProperty.Register("OperatorChangedCommandParameter", typeof(object), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public object OperatorChangedCommandParameter
        {
            get { return GetValue(OperatorChangedCommandParameterProperty); }
            set { SetValue(OperatorChangedCommandParameterProperty, value); }
        }

        /// <summary>
        /// The From and To sides of the range each get their own value-changed and value-help
        /// command and parameter pairs.
        /// </summary>
        public static readonly DependencyProperty FromValueChangedCommandProperty = DependencyProperty.Register("FromValueChangedCommand", typeof(ICommand), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public ICommand FromValueChangedCommand
        {
            get { return (ICommand)GetValue(FromValueChangedCommandProperty); }
            set { SetValue(FromValueChangedCommandProperty, value); }
        }

        public static readonly DependencyProperty FromValueChangedCommandParameterProperty = DependencyProperty.Register("FromValueChangedCommandParameter", typeof(object), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public object FromValueChangedCommandParameter
        {
            get { return GetValue(FromValueChangedCommandParameterProperty); }
            set { SetValue(FromValueChangedCommandParameterProperty, value); }
        }

        public static readonly DependencyProperty FromValueHelpCommandProperty = DependencyProperty.Register("FromValueHelpCommand", typeof(ICommand), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public ICommand FromValueHelpCommand
        {
            get { return (ICommand)GetValue(FromValueHelpCommandProperty); }
            set { SetValue(FromValueHelpCommandProperty, value); }
        }

        public static readonly DependencyProperty FromValueHelpCommandParameterProperty = DependencyProperty.Register("FromValueHelpCommandParameter", typeof(object), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public object FromValueHelpCommandParameter
        {
            get { return GetValue(FromValueHelpCommandParameterProperty); }
            set { SetValue(FromValueHelpCommandParameterProperty, value); }
        }

        public static readonly DependencyProperty ToValueChangedCommandProperty = DependencyProperty.Register("ToValueChangedCommand", typeof(ICommand), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public ICommand ToValueChangedCommand
        {
            get { return (ICommand)GetValue(ToValueChangedCommandProperty); }
            set { SetValue(ToValueChangedCommandProperty, value); }
        }

        public static readonly DependencyProperty ToValueChangedCommandParameterProperty = DependencyProperty.Register("ToValueChangedCommandParameter", typeof(object), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public object ToValueChangedCommandParameter
        {
            get { return GetValue(ToValueChangedCommandParameterProperty); }
            set { SetValue(ToValueChangedCommandParameterProperty, value); }
        }

        public static readonly DependencyProperty ToValueHelpCommandProperty = DependencyProperty.Register("ToValueHelpCommand", typeof(ICommand), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public ICommand ToValueHelpCommand
        {
            get { return (ICommand)GetValue(ToValueHelpCommandProperty); }
            set { SetValue(ToValueHelpCommandProperty, value); }
        }

        public static readonly DependencyProperty ToValueHelpCommandParameterProperty = DependencyProperty.Register("ToValueHelpCommandParameter", typeof(object), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public object ToValueHelpCommandParameter
        {
            get { return GetValue(ToValueHelpCommandParameterProperty); }
            set { SetValue(ToValueHelpCommandParameterProperty, value); }
        }

        /// <summary>
        /// Delete and Add commands follow the same command-plus-parameter pairing as the commands
        /// above.
        /// </summary>
        public static readonly DependencyProperty DeleteCommandProperty = DependencyProperty.Register("DeleteCommand", typeof(ICommand), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public ICommand DeleteCommand
        {
            get { return (ICommand)GetValue(DeleteCommandProperty); }
            set { SetValue(DeleteCommandProperty, value); }
        }

        public static readonly DependencyProperty DeleteCommandParameterProperty = DependencyProperty.Register("DeleteCommandParameter", typeof(object), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public object DeleteCommandParameter
        {
            get { return GetValue(DeleteCommandParameterProperty); }
            set { SetValue(DeleteCommandParameterProperty, value); }
        }

        public static readonly DependencyProperty AddCommandProperty = DependencyProperty.Register("AddCommand", typeof(ICommand), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public ICommand AddCommand
        {
            get { return (ICommand)GetValue(AddCommandProperty); }
            set { SetValue(AddCommandProperty, value); }
        }

        public static readonly DependencyProperty AddCommandParameterProperty = DependencyProperty.Register("AddCommandParameter", typeof(object), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public object AddCommandParameter
        {
            get { return GetValue(AddCommandParameterProperty); }
            set { SetValue(AddCommandParameterProperty, value); }
        }

        public static readonly DependencyProperty SplitButtonTooltipProperty = DependencyProperty.Register("SplitButtonTooltip", typeof(string), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public string SplitButtonTooltip
        {
            get { return (string)GetValue(SplitButtonTooltipProperty); }
            set { SetValue(SplitButtonTooltipProperty, value); }
        }

        /// <summary>
        /// The default is null rather than a new collection. No instance gets a collection unless
        /// the host assigns one, and no mutable default is shared between instances.
        /// </summary>
        public static readonly DependencyProperty SplitButtonSourceProperty = DependencyProperty.Register("SplitButtonSource", typeof(ObservableCollection<SplitButtonSource>), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public ObservableCollection<SplitButtonSource> SplitButtonSource
        {
            get { return (ObservableCollection<SplitButtonSource>)GetValue(SplitButtonSourceProperty); }
            set { SetValue(SplitButtonSourceProperty, value); }
        }

        public static readonly DependencyProperty SelectionChangedCommandProperty = DependencyProperty.Register("SelectionChangedCommand", typeof(ICommand), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public ICommand SelectionChangedCommand
        {
            get { return (ICommand)GetValue(SelectionChangedCommandProperty); }
            set { SetValue(SelectionChangedCommandProperty, value); }
        }

        /// <summary>
        /// Besides being bindable, this command is executed from OnIsKeyboardFocusWithinChanged
        /// below when focus enters the control.
        /// </summary>
        public static readonly DependencyProperty MouseDownCommandProperty = DependencyProperty.Register("MouseDownCommand", typeof(ICommand), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public ICommand MouseDownCommand
        {
            get { return (ICommand)GetValue(MouseDownCommandProperty); }
            set { SetValue(MouseDownCommandProperty, value); }
        }

        public static readonly DependencyProperty ShowSelectorCommandProperty = DependencyProperty.Register("ShowSelectorCommand", typeof(ICommand), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public ICommand ShowSelectorCommand
        {
            get { return (ICommand)GetValue(ShowSelectorCommandProperty); }
            set { SetValue(ShowSelectorCommandProperty, value); }
        }

        /// <summary>
        /// Registered as object, but the getter casts the stored value to
        /// ViewModels.Models.VariableRange. Reading through the wrapper therefore expects that type
        /// or null.
        /// </summary>
        public static readonly DependencyProperty ShowSelectorCommandParameterProperty = DependencyProperty.Register("ShowSelectorCommandParameter", typeof(object), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public object ShowSelectorCommandParameter
        {
            get { return (ViewModels.Models.VariableRange)GetValue(ShowSelectorCommandParameterProperty); }
            set { SetValue(ShowSelectorCommandParameterProperty, value); }
        }

        public static readonly DependencyProperty TextChangedCommandProperty = DependencyProperty.Register("TextChangedCommand", typeof(ICommand), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public ICommand TextChangedCommand
        {
            get { return (ICommand)GetValue(TextChangedCommandProperty); }
            set { SetValue(TextChangedCommandProperty, value); }
        }

        /// <summary>
        /// A Brush value for the content grid's background; it stays null unless set.
        /// </summary>
        public static readonly DependencyProperty ContentGridBackgroundBrushProperty = DependencyProperty.Register("ContentGridBackgroundBrush", typeof(Brush), typeof(VarRangeInputControl), new PropertyMetadata(null));
        public Brush ContentGridBackgroundBrush
        {
            get { return (Brush)GetValue(ContentGridBackgroundBrushProperty); }
            set { SetValue(ContentGridBackgroundBrushProperty, value); }
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling member's name when no argument is given. The null
        /// check skips raising the event when there are no subscribers.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because it creates the named ItemsControl element
        /// whose Items collection is subscribed to next. Before that call the element would be
        /// null.
        /// </summary>
        public VarRangeInputControl()
        {
            InitializeComponent();
            this.IsKeyboardFocusWithinChanged += OnIsKeyboardFocusWithinChanged;
            // The weak event manager keeps the subscription from letting the Items collection hold
            // this control alive through its handler.
            WeakEventManager<INotifyCollectionChanged, NotifyCollectionChangedEventArgs>.AddHandler(ItemsControl.Items, "CollectionChanged", OnCollectionChanged);
        }

        /// <summary>
        /// Moves keyboard focus after the row collection changes, so the user can keep typing in a
        /// sensible row. Only Add and Remove are handled; Replace, Move and Reset are ignored.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Add)
            {
                // When several items arrive in one notification, only the last of them is focused.
                // For example, adding three items in one change picks the third.
                var newItem = notifyCollectionChangedEventArgs.NewItems[notifyCollectionChangedEventArgs.NewItems.Count - 1];
                if (newItem == null)
                {
                    return;
                }

                // ContainerFromItem returns null if the container for the item has not been
                // generated yet. In that case the cast yields null and focus stays where it was.
                var container = ItemsControl.ItemContainerGenerator.ContainerFromItem(newItem) as FrameworkElement;
                if (container != null)
                {
                    // Asks WPF to move keyboard focus rightward, starting from the new row's
                    // container.
                    container.MoveFocus(new TraversalRequest(FocusNavigationDirection.Right));
                }
            }
            else if (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Remove)
            {
                // When the last row has been removed there is nothing left to focus, so the method
                // returns early.
                if (!ItemsControl.HasItems)
                {
                    return;
                }

                object newItem = null;
                // Picks the item that now sits at the removed index, or the new last item if the
                // removed row was at the end. For example, with four rows, removing index 1 leaves
                // a count of 3; since 2 >= 1, Items[1] (the old next row) is chosen. Removing
                // index 3 leaves a count of 3; since 2 >= 3 is false, Items[2] (the new last row)
                // is chosen.
                if (ItemsControl.Items.Count - 1 >= notifyCollectionChangedEventArgs.OldStartingIndex)
                {
                    newItem = ItemsControl.Items[notifyCollectionChangedEventArgs.OldStartingIndex];
                }
                else
                {
                    newItem = ItemsControl.Items[ItemsControl.Items.Count - 1];
                }

                // Same null-tolerant container lookup and rightward focus move as in the Add
                // branch.
                var container = ItemsControl.ItemContainerGenerator.ContainerFromItem(newItem) as FrameworkElement;
                if (container != null)
                {
                    container.MoveFocus(new TraversalRequest(FocusNavigationDirection.Right));
                }
            }
        }

        /// <summary>
        /// IsKeyboardFocusWithin changes only when focus crosses the control's boundary. Moving
        /// focus between child elements inside the control does not raise this, so the command runs
        /// once each time focus enters.
        /// </summary>
        private void OnIsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The type checks guard the unboxing casts below. Any other value types make the
            // handler do nothing.
            if (e.NewValue is bool && e.OldValue is bool)
            {
                var hasFocus = (bool)e.NewValue;
                var hadFocus = (bool)e.OldValue;

                // if the control has focus now and wasn't focused before
                if (hasFocus && !hadFocus && MouseDownCommand != null && MouseDownCommand.CanExecute(DataContext))
                {
                    // DataContext serves as the parameter for both CanExecute and Execute. If the
                    // command is unbound or CanExecute returns false, focus entering does nothing.
                    MouseDownCommand.Execute(DataContext);
                }
            }
        }
    }
}
