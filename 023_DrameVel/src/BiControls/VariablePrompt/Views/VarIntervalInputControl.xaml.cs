/*
 * Backs a WPF user control for entering an interval. Its layout lives in XAML, and the binding
 * owner supplies its behavior through dependency properties: tooltip and image strings, command
 * and parameter pairs for the from and to values, value help, add and delete, a focus-entry
 * command and a background brush. The code-behind only steers keyboard focus. After
 * InitializeComponent, the constructor subscribes to the control's focus-within changes and,
 * weakly, to the ItemsControl's item collection. Adding or removing rows moves focus rightward
 * from a row container, and focus first entering the control runs MouseDownCommand with the
 * DataContext.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BiControls.VariablePrompt.Views
{
    public partial class VarIntervalInputControl : UserControl
    {
        // ToolTip & image Properties

        public static readonly DependencyProperty ValueHelpTooltipProperty = DependencyProperty.Register("ValueHelpTooltip", typeof(string), typeof(VarIntervalInputControl), new PropertyMetadata(null));
        /// <summary>
        /// Both value help appearance properties default to null, so they supply nothing until a
        /// binding or setter provides a string. They are registered by string literal, and that
        /// literal must equal the wrapper name for XAML bindings to resolve it.
        /// </summary>
        public static readonly DependencyProperty ValueHelpImageProperty = DependencyProperty.Register("ValueHelpImage", typeof(string), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        /// <summary>
        /// Thin CLR wrapper: GetValue returns the effective value, which may come from a binding,
        /// style or local value, not only from this setter.
        /// </summary>
        public string ValueHelpTooltip
        {
            get { return (string) GetValue(ValueHelpTooltipProperty); }
            set { SetValue(ValueHelpTooltipProperty, value); }
        }

        public string ValueHelpImage
        {
            get { return (string) GetValue(ValueHelpImageProperty); }
            set { SetValue(ValueHelpImageProperty, value); }
        }

        /// <summary>
        /// Tooltip and image strings for the add button, with the same null defaults and
        /// literal-name registration as the value help pair.
        /// </summary>
        public static readonly DependencyProperty AddTooltipProperty = DependencyProperty.Register("AddTooltip", typeof(string), typeof(VarIntervalInputControl), new PropertyMetadata(null));
        public static readonly DependencyProperty AddImageProperty = DependencyProperty.Register("AddImage", typeof(string), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public string AddTooltip
        {
            get { return (string) GetValue(AddTooltipProperty); }
            set { SetValue(AddTooltipProperty, value); }
        }

        public string AddImage
        {
            get { return (string) GetValue(AddImageProperty); }
            set { SetValue(AddImageProperty, value); }
        }

        /// <summary>
        /// The same pattern for the delete button.
        /// </summary>
        public static readonly DependencyProperty DeleteTooltipProperty = DependencyProperty.Register("DeleteTooltip", typeof(string), typeof(VarIntervalInputControl), new PropertyMetadata(null));
        public static readonly DependencyProperty DeleteImageProperty = DependencyProperty.Register("DeleteImage", typeof(string), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public string DeleteTooltip
        {
            get { return (string) GetValue(DeleteTooltipProperty); }
            set { SetValue(DeleteTooltipProperty, value); }
        }

        public string DeleteImage
        {
            get { return (string) GetValue(DeleteImageProperty); }
            set { SetValue(DeleteImageProperty, value); }
        }

        // Command Properties

        public static readonly DependencyProperty FromValueChangedCommandProperty = DependencyProperty.Register(nameof(FromValueChangedCommand), typeof(ICommand), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        /// <summary>
        /// Parameter for FromValueChangedCommand. Every command and parameter pair in this control
        /// is registered via nameof with a null default, so renaming a wrapper keeps the registered
        /// name in step, and a command stays absent until bound.
        /// </summary>
        public static readonly DependencyProperty FromValueChangedCommandParameterProperty = DependencyProperty.Register(nameof(FromValueChangedCommandParameter), typeof(object), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public ICommand FromValueChangedCommand
        {
            get { return (ICommand) GetValue(FromValueChangedCommandProperty); }
            set { SetValue(FromValueChangedCommandProperty, value); }
        }

        public object FromValueChangedCommandParameter
        {
            get { return GetValue(FromValueChangedCommandParameterProperty); }
            set { SetValue(FromValueChangedCommandParameterProperty, value); }
        }

        /// <summary>
        /// Value help command and parameter for the from side; the to-side pairs below mirror the
        /// from-side ones.
        /// </summary>
        public static readonly DependencyProperty FromValueHelpCommandProperty = DependencyProperty.Register(nameof(FromValueHelpCommand), typeof(ICommand), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public static readonly DependencyProperty FromValueHelpCommandParameterProperty = DependencyProperty.Register(nameof(FromValueHelpCommandParameter), typeof(object), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public ICommand FromValueHelpCommand
        {
            get { return (ICommand) GetValue(FromValueHelpCommandProperty); }
            set { SetValue(FromValueHelpCommandProperty, value); }
        }

        public object FromValueHelpCommandParameter
        {
            get { return GetValue(FromValueHelpCommandParameterProperty); }
            set { SetValue(FromValueHelpCommandParameterProperty, value); }
        }

        public static readonly DependencyProperty ToValueChangedCommandProperty = DependencyProperty.Register(nameof(ToValueChangedCommand), typeof(ICommand), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public static readonly DependencyProperty ToValueChangedCommandParameterProperty = DependencyProperty.Register(nameof(ToValueChangedCommandParameter), typeof(object), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public ICommand ToValueChangedCommand
        {
            get { return (ICommand) GetValue(ToValueChangedCommandProperty); }
            set { SetValue(ToValueChangedCommandProperty, value); }
        }

        public object ToValueChangedCommandParameter
        {
            get { return GetValue(ToValueChangedCommandParameterProperty); }
            set { SetValue(ToValueChangedCommandParameterProperty, value); }
        }

        public static readonly DependencyProperty ToValueHelpCommandProperty = DependencyProperty.Register(nameof(ToValueHelpCommand), typeof(ICommand), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public static readonly DependencyProperty ToValueHelpCommandParameterProperty = DependencyProperty.Register(nameof(ToValueHelpCommandParameter), typeof(object), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public ICommand ToValueHelpCommand
        {
            get { return (ICommand) GetValue(ToValueHelpCommandProperty); }
            set { SetValue(ToValueHelpCommandProperty, value); }
        }

        public object ToValueHelpCommandParameter
        {
            get { return GetValue(ToValueHelpCommandParameterProperty); }
            set { SetValue(ToValueHelpCommandParameterProperty, value); }
        }

        public static readonly DependencyProperty DeleteCommandProperty = DependencyProperty.Register(nameof(DeleteCommand), typeof(ICommand), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public static readonly DependencyProperty DeleteCommandParameterProperty = DependencyProperty.Register(nameof(DeleteCommandParameter), typeof(object), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public ICommand DeleteCommand
        {
            get { return (ICommand) GetValue(DeleteCommandProperty); }
            set { SetValue(DeleteCommandProperty, value); }
        }

        public object DeleteCommandParameter
        {
            get { return GetValue(DeleteCommandParameterProperty); }
            set { SetValue(DeleteCommandParameterProperty, value); }
        }

        public static readonly DependencyProperty AddCommandProperty = DependencyProperty.Register(nameof(AddCommand), typeof(ICommand), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public static readonly DependencyProperty AddCommandParameterProperty = DependencyProperty.Register(nameof(AddCommandParameter), typeof(object), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public ICommand AddCommand
        {
            get { return (ICommand) GetValue(AddCommandProperty); }
            set { SetValue(AddCommandProperty, value); }
        }

        public object AddCommandParameter
        {
            get { return GetValue(AddCommandParameterProperty); }
            set { SetValue(AddCommandParameterProperty, value); }
        }

        /// <summary>
        /// Unlike the other commands, this one has no parameter property.
        /// OnIsKeyboardFocusWithinChanged passes the control's DataContext instead, to both
        /// CanExecute and Execute.
        /// </summary>
        public static readonly DependencyProperty MouseDownCommandProperty = DependencyProperty.Register(nameof(MouseDownCommand), typeof(ICommand), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public ICommand MouseDownCommand
        {
            get { return (ICommand) GetValue(MouseDownCommandProperty); }
            set { SetValue(MouseDownCommandProperty, value); }
        }

        public static readonly DependencyProperty TextChangedCommandProperty = DependencyProperty.Register(nameof(TextChangedCommand), typeof(ICommand), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public ICommand TextChangedCommand
        {
            get { return (ICommand) GetValue(TextChangedCommandProperty); }
            set { SetValue(TextChangedCommandProperty, value); }
        }

        /// <summary>
        /// Brush for the content grid background, null until set or bound.
        /// </summary>
        public static readonly DependencyProperty ContentGridBackgroundBrushProperty = DependencyProperty.Register(nameof(ContentGridBackgroundBrush), typeof(Brush), typeof(VarIntervalInputControl), new PropertyMetadata(null));

        public Brush ContentGridBackgroundBrush
        {
            get { return (Brush) GetValue(ContentGridBackgroundBrushProperty); }
            set { SetValue(ContentGridBackgroundBrushProperty, value); }
        }

        /// <summary>
        /// Raised only through OnPropertyChanged. None of the dependency properties above call it,
        /// because their changes are reported by the dependency property system.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills propertyName with the calling member's name when it is omitted.
        /// The null-conditional invoke makes raising with no subscribers a no-op.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public VarIntervalInputControl()
        {
            // This must run first, because it builds the XAML tree and assigns the ItemsControl
            // field that the subscription below reads.
            InitializeComponent();
            // Subscribes to this control's own event, so the handler lives exactly as long as the
            // control.
            IsKeyboardFocusWithinChanged += OnIsKeyboardFocusWithinChanged;
            // A weak subscription keeps the Items collection from holding a strong reference to
            // this control through the handler. The event name is passed as a string and has to
            // match CollectionChanged.
            WeakEventManager<INotifyCollectionChanged, NotifyCollectionChangedEventArgs>
                .AddHandler(ItemsControl.Items, "CollectionChanged", OnCollectionChanged);
        }

        /// <summary>
        /// Keeps keyboard focus near the edited rows when the item list changes. Only Add and
        /// Remove are handled; Replace, Move and Reset leave focus where it is.
        /// </summary>
        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Add)
            {
                // When one event brings several items, only the last entry of NewItems is used:
                // with NewItems holding rows A and B, focus moves from B. A null item has no
                // container to look up, so the handler stops.
                object insertedElementObject = notifyCollectionChangedEventArgs.NewItems[notifyCollectionChangedEventArgs.NewItems.Count - 1];
                if (insertedElementObject == null)
                {
                    return;
                }

                // ContainerFromItem yields null when no container has been generated for the item
                // yet, and the as-cast also gives null for a container that is not a
                // FrameworkElement. In either case focus is left unchanged.
                FrameworkElement newInsertedElementContainer = ItemsControl.ItemContainerGenerator.ContainerFromItem(insertedElementObject) as FrameworkElement;
                if (newInsertedElementContainer != null)
                {
                    // Asks WPF to move focus from the container to the next focusable element on
                    // its right. MoveFocus returns false and changes nothing if there is none.
                    newInsertedElementContainer.MoveFocus(new TraversalRequest(FocusNavigationDirection.Right)); // Focus next control
                }
            }
            else if (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Remove)
            {
                // Once the last row is gone there is nothing to focus. Stopping here also keeps
                // the indexing below off an empty collection.
                if (!ItemsControl.HasItems)
                {
                    return;
                }

                object priorElementObject = null;
                // Picks the row that now sits at the removed index, or the new last row if the
                // removed row was at the end. With rows 0..2 and index 1 removed, Count is 2 and 1
                // >= 1 holds, so the former row 2, now at index 1, is chosen. Removing index 2
                // instead gives 1 >= 2, which is false, so the last row, index 1, is used.
                if (ItemsControl.Items.Count - 1 >= notifyCollectionChangedEventArgs.OldStartingIndex)
                {
                    priorElementObject = ItemsControl.Items[notifyCollectionChangedEventArgs.OldStartingIndex];
                }
                else
                {
                    priorElementObject = ItemsControl.Items[ItemsControl.Items.Count - 1];
                }

                // Same container lookup as on add; if no container is found, focus does not move.
                FrameworkElement priorElementContainer = ItemsControl.ItemContainerGenerator.ContainerFromItem(priorElementObject) as FrameworkElement;
                if (priorElementContainer != null)
                {
                    priorElementContainer.MoveFocus(new TraversalRequest(FocusNavigationDirection.Right)); // Focus next control
                }
            }
        }

        /// <summary>
        /// Turns keyboard focus entering the control into a MouseDownCommand call. The is-bool
        /// checks guard the unboxing casts that follow.
        /// </summary>
        void OnIsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is bool && e.OldValue is bool)
            {
                var newVal = (bool) e.NewValue;
                var oldVal = (bool) e.OldValue;
                // Only the false-to-true transition fires. Moving between child elements keeps
                // IsKeyboardFocusWithin true, and leaving the control gives false, so neither
                // triggers the command. A null command is skipped.
                if (newVal && !oldVal && MouseDownCommand != null)
                {
                    // The command runs only when CanExecute agrees, and DataContext serves as the
                    // parameter for both calls.
                    if (MouseDownCommand.CanExecute(DataContext))
                    {
                        MouseDownCommand.Execute(DataContext);
                    }
                }
            }
        }
    }
}
