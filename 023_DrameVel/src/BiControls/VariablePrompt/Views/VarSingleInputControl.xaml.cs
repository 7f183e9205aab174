/*
 * Backs a WPF user control for entering single values. Its XAML visuals are configured entirely
 * through dependency properties: selector, value help, add and delete appearance strings, command
 * and parameter pairs, split button items with a selected entry and tooltip, a show-selector
 * command, and a background brush. Beyond exposing these for binding, the code-behind handles
 * focus only. The constructor first builds the XAML tree, then hooks the control's focus-within
 * change and a weak CollectionChanged subscription on the ItemsControl's items. Row additions and
 * removals shift focus rightward from a nearby row container, and focus arriving from outside runs
 * MouseDownCommand with the DataContext.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BiControls.Views.Controls;

namespace BiControls.VariablePrompt.Views
{
    public partial class VarSingleInputControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Tooltip and image strings for the selector button. Like every property here, they are
        /// null by default and stay so until bound or set.
        /// </summary>
        public static readonly DependencyProperty SelectorTooltipProperty = DependencyProperty.Register(nameof(SelectorTooltip), typeof(string), typeof(VarSingleInputControl), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectorImageProperty = DependencyProperty.Register(nameof(SelectorImage), typeof(string), typeof(VarSingleInputControl), new PropertyMetadata(null));

        /// <summary>
        /// Wrapper over GetValue and SetValue; a binding or style can supply the value without this
        /// setter being called.
        /// </summary>
        public string SelectorTooltip
        {
            get { return (string) GetValue(SelectorTooltipProperty); }
            set { SetValue(SelectorTooltipProperty, value); }
        }

        public string SelectorImage
        {
            get { return (string) GetValue(SelectorImageProperty); }
            set { SetValue(SelectorImageProperty, value); }
        }

        /// <summary>
        /// Value help counterparts of the selector strings, with the same registration and null
        /// default.
        /// </summary>
        public static readonly DependencyProperty ValueHelpTooltipProperty = DependencyProperty.Register(nameof(ValueHelpTooltip), typeof(string), typeof(VarSingleInputControl), new PropertyMetadata(null));

        public static readonly DependencyProperty ValueHelpImageProperty = DependencyProperty.Register(nameof(ValueHelpImage), typeof(string), typeof(VarSingleInputControl), new PropertyMetadata(null));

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
        /// Add button appearance strings.
        /// </summary>
        public static readonly DependencyProperty AddTooltipProperty = DependencyProperty.Register(nameof(AddTooltip), typeof(string), typeof(VarSingleInputControl), new PropertyMetadata(null));

        public static readonly DependencyProperty AddImageProperty = DependencyProperty.Register(nameof(AddImage), typeof(string), typeof(VarSingleInputControl), new PropertyMetadata(null));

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
        /// Delete button appearance strings.
        /// </summary>
        public static readonly DependencyProperty DeleteTooltipProperty = DependencyProperty.Register(nameof(DeleteTooltip), typeof(string), typeof(VarSingleInputControl), new PropertyMetadata(null));

        public static readonly DependencyProperty DeleteImageProperty = DependencyProperty.Register(nameof(DeleteImage), typeof(string), typeof(VarSingleInputControl), new PropertyMetadata(null));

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

        /// <summary>
        /// Registered by string literal rather than nameof, so the literal must be kept equal to
        /// the wrapper name by hand, or bindings to ValueHelpCommand will not find the property.
        /// </summary>
        public static readonly DependencyProperty ValueHelpCommandProperty = DependencyProperty.Register("ValueHelpCommand", typeof(ICommand), typeof(VarSingleInputControl), new PropertyMetadata(null));

        /// <summary>
        /// Object parameter that travels with ValueHelpCommand; it has no type restriction.
        /// </summary>
        public static readonly DependencyProperty ValueHelpCommandParameterProperty = DependencyProperty.Register("ValueHelpCommandParameter", typeof(object), typeof(VarSingleInputControl), new PropertyMetadata(null));

        public ICommand ValueHelpCommand
        {
            get { return (ICommand) GetValue(ValueHelpCommandProperty); }
            set { SetValue(ValueHelpCommandProperty, value); }
        }

        public object ValueHelpCommandParameter
        {
            get { return GetValue(ValueHelpCommandParameterProperty); }
            set { SetValue(ValueHelpCommandParameterProperty, value); }
        }

        /// <summary>
        /// Delete command and its parameter, also registered by literal names that must track the
        /// wrappers.
        /// </summary>
        public static readonly DependencyProperty DeleteCommandProperty = DependencyProperty.Register("DeleteCommand", typeof(ICommand), typeof(VarSingleInputControl), new PropertyMetadata(null));

        public static readonly DependencyProperty DeleteCommandParameterProperty = DependencyProperty.Register("DeleteCommandParameter", typeof(object), typeof(VarSingleInputControl), new PropertyMetadata(null));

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

        /// <summary>
        /// The value-changed command uses nameof while its parameter below uses a literal, so only
        /// the parameter's registration has to be updated by hand on a rename.
        /// </summary>
        public static readonly DependencyProperty ValueChangedCommandProperty = DependencyProperty.Register(nameof(ValueChangedCommand), typeof(ICommand), typeof(VarSingleInputControl), new PropertyMetadata(null));

        /// <summary>
        /// Text-changed command, with no parameter property of its own.
        /// </summary>
        public static readonly DependencyProperty TextChangedCommandProperty = DependencyProperty.Register(nameof(TextChangedCommand), typeof(ICommand), typeof(VarSingleInputControl), new PropertyMetadata(null));

        public static readonly DependencyProperty ValueChangedCommandParameterProperty = DependencyProperty.Register("ValueChangedCommandParameter", typeof(object), typeof(VarSingleInputControl), new PropertyMetadata(null));

        public ICommand ValueChangedCommand
        {
            get { return (ICommand) GetValue(ValueChangedCommandProperty); }
            set { SetValue(ValueChangedCommandProperty, value); }
        }

        public ICommand TextChangedCommand
        {
            get { return (ICommand) GetValue(TextChangedCommandProperty); }
            set { SetValue(TextChangedCommandProperty, value); }
        }

        public object ValueChangedCommandParameter
        {
            get { return GetValue(ValueChangedCommandParameterProperty); }
            set { SetValue(ValueChangedCommandParameterProperty, value); }
        }

        /// <summary>
        /// Items for the split button, held as an observable collection of SplitButtonSource
        /// entries; null until set, so a consumer must tolerate a missing list.
        /// </summary>
        public static readonly DependencyProperty SplitButtonSourceProperty = DependencyProperty.Register(nameof(SplitButtonSource), typeof(ObservableCollection<SplitButtonSource>), typeof(VarSingleInputControl), new PropertyMetadata(null));

        /// <summary>
        /// Selection-changed command, with no parameter property.
        /// </summary>
        public static readonly DependencyProperty SelectionChangedCommandProperty = DependencyProperty.Register(nameof(SelectionChangedCommand), typeof(ICommand), typeof(VarSingleInputControl), new PropertyMetadata(null));

        /// <summary>
        /// Add command, with no parameter property in this control.
        /// </summary>
        public static readonly DependencyProperty AddCommandProperty = DependencyProperty.Register(nameof(AddCommand), typeof(ICommand), typeof(VarSingleInputControl), new PropertyMetadata(null));

        public ObservableCollection<SplitButtonSource> SplitButtonSource
        {
            get { return (ObservableCollection<SplitButtonSource>) GetValue(SplitButtonSourceProperty); }
            set { SetValue(SplitButtonSourceProperty, value); }
        }

        public ICommand SelectionChangedCommand
        {
            get { return (ICommand) GetValue(SelectionChangedCommandProperty); }
            set { SetValue(SelectionChangedCommandProperty, value); }
        }

        public ICommand AddCommand
        {
            get { return (ICommand) GetValue(AddCommandProperty); }
            set { SetValue(AddCommandProperty, value); }
        }

        /// <summary>
        /// The selected split button entry, null by default. Nothing here checks it against the
        /// SplitButtonSource collection.
        /// </summary>
        public static readonly DependencyProperty SplitComboBoxSelectedItemProperty = DependencyProperty.Register(nameof(SplitComboBoxSelectedItem), typeof(SplitButtonSource), typeof(VarSingleInputControl), new PropertyMetadata(null));

        /// <summary>
        /// Tooltip string for the split button.
        /// </summary>
        public static readonly DependencyProperty SplitButtonTooltipProperty = DependencyProperty.Register(nameof(SplitButtonTooltip), typeof(string), typeof(VarSingleInputControl), new PropertyMetadata(null));

        public SplitButtonSource SplitComboBoxSelectedItem
        {
            get { return (SplitButtonSource) GetValue(SplitComboBoxSelectedItemProperty); }
            set { SetValue(SplitComboBoxSelectedItemProperty, value); }
        }

        public string SplitButtonTooltip
        {
            get { return (string) GetValue(SplitButtonTooltipProperty); }
            set { SetValue(SplitButtonTooltipProperty, value); }
        }

        /// <summary>
        /// Command run by OnIsKeyboardFocusWithinChanged with DataContext as its parameter; it has
        /// no parameter property.
        /// </summary>
        public static readonly DependencyProperty MouseDownCommandProperty = DependencyProperty.Register(nameof(MouseDownCommand), typeof(ICommand), typeof(VarSingleInputControl), new PropertyMetadata(null));

        public ICommand MouseDownCommand
        {
            get { return (ICommand) GetValue(MouseDownCommandProperty); }
            set { SetValue(MouseDownCommandProperty, value); }
        }

        // Show Selector Dependency Properties
        public static readonly DependencyProperty ShowSelectorCommandProperty = DependencyProperty.Register(nameof(ShowSelectorCommand), typeof(ICommand), typeof(VarSingleInputControl), new PropertyMetadata(null));

        /// <summary>
        /// Registered as object, so SetValue accepts any value, but see the getter below.
        /// </summary>
        public static readonly DependencyProperty ShowSelectorCommandParameterProperty = DependencyProperty.Register(nameof(ShowSelectorCommandParameter), typeof(object), typeof(VarSingleInputControl), new PropertyMetadata(null));

        public ICommand ShowSelectorCommand
        {
            get { return (ICommand) GetValue(ShowSelectorCommandProperty); }
            set { SetValue(ShowSelectorCommandProperty, value); }
        }

        /// <summary>
        /// The getter casts to VariableMultiSingleInput, so the stored value must be null or of
        /// that type or a subtype. Any other value can be stored, yet reading the property then
        /// throws InvalidCastException.
        /// </summary>
        public object ShowSelectorCommandParameter
        {
            get { return (ViewModels.Models.VariableMultiSingleInput) GetValue(ShowSelectorCommandParameterProperty); }
            set { SetValue(ShowSelectorCommandParameterProperty, value); }
        }

        /// <summary>
        /// Background brush for the content grid, null until set or bound.
        /// </summary>
        public static readonly DependencyProperty ContentGridBackgroundBrushProperty = DependencyProperty.Register(nameof(ContentGridBackgroundBrush), typeof(Brush), typeof(VarSingleInputControl), new PropertyMetadata(null));

        public Brush ContentGridBackgroundBrush
        {
            get { return (Brush) GetValue(ContentGridBackgroundBrushProperty); }
            set { SetValue(ContentGridBackgroundBrushProperty, value); }
        }

        /// <summary>
        /// Implements INotifyPropertyChanged. Only OnPropertyChanged raises it; the dependency
        /// properties report their own changes through the property system instead.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling member's name when no name is given. With no
        /// subscribers, the null-conditional invoke does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public VarSingleInputControl()
        {
            // Has to precede the subscriptions, because it creates the named ItemsControl element
            // read just below.
            InitializeComponent();
            // A plain subscription to the control's own event, so the handler's lifetime matches
            // the control's.
            IsKeyboardFocusWithinChanged += OnIsKeyboardFocusWithinChanged;
            // Weak subscription, so the Items collection does not keep this control alive through
            // the handler. The string event name must stay CollectionChanged.
            WeakEventManager<INotifyCollectionChanged, NotifyCollectionChangedEventArgs>
                .AddHandler(ItemsControl.Items, "CollectionChanged", OnCollectionChanged);
        }

        /// <summary>
        /// Moves keyboard focus after rows are added or removed. Any other action, such as Reset or
        /// Move, leaves focus untouched.
        /// </summary>
        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Add)
            {
                // A batch add uses only its final item: if NewItems holds X and Y, the lookup uses
                // Y. A null item has no container, so nothing happens.
                object insertedElementObject = notifyCollectionChangedEventArgs.NewItems[notifyCollectionChangedEventArgs.NewItems.Count - 1];
                if (insertedElementObject == null)
                {
                    return;
                }

                // Null results, from a container not generated yet or from one that is not a
                // FrameworkElement, leave focus where it is.
                FrameworkElement newInsertedElementContainer = ItemsControl.ItemContainerGenerator.ContainerFromItem(insertedElementObject) as FrameworkElement;
                if (newInsertedElementContainer != null)
                {
                    // Requests a rightward focus move starting at the container. If no element
                    // lies in that direction, MoveFocus returns false and focus stays put.
                    newInsertedElementContainer.MoveFocus(new TraversalRequest(FocusNavigationDirection.Right)); // Focus next control
                }
            }
            else if (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Remove)
            {
                // With no rows left there is nothing to focus. This guard also keeps the reads
                // below within bounds.
                if (!ItemsControl.HasItems)
                {
                    return;
                }

                object priorElementObject = null;
                // Chooses the row that slid into the removed slot, falling back to the last row
                // when the removed one was last. Four rows with index 3 removed give Count 3 and 2
                // >= 3, which is false, so row 2 is picked. Removing index 0 instead gives 2 >= 0,
                // so the former row 1, now at index 0, is picked.
                if (ItemsControl.Items.Count - 1 >= notifyCollectionChangedEventArgs.OldStartingIndex)
                {
                    priorElementObject = ItemsControl.Items[notifyCollectionChangedEventArgs.OldStartingIndex];
                }
                else
                {
                    priorElementObject = ItemsControl.Items[ItemsControl.Items.Count - 1];
                }

                // The row's container is looked up as on add; a missing container means no focus
                // change.
                FrameworkElement priorElementContainer = ItemsControl.ItemContainerGenerator.ContainerFromItem(priorElementObject) as FrameworkElement;
                if (priorElementContainer != null)
                {
                    priorElementContainer.MoveFocus(new TraversalRequest(FocusNavigationDirection.Right)); // Focus next control
                }
            }
        }

        /// <summary>
        /// Converts focus arriving from outside into a MouseDownCommand call. The is-bool tests
        /// make the unboxing casts that follow safe from a failed cast.
        /// </summary>
        void OnIsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is bool && e.OldValue is bool)
            {
                bool newVal = (bool) e.NewValue;
                bool oldVal = (bool) e.OldValue;
                // Fires only when IsKeyboardFocusWithin goes from false to true. Tabbing between
                // children inside the control, or leaving it, fires nothing, and a null command is
                // ignored.
                if (newVal && !oldVal && MouseDownCommand != null)
                {
                    // DataContext is passed to both CanExecute and Execute, and Execute is skipped
                    // when CanExecute returns false.
                    if (MouseDownCommand.CanExecute(DataContext))
                    {
                        MouseDownCommand.Execute(DataContext);
                    }
                }
            }
        }
    }
}
