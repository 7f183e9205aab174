/*
 * Code-behind for a user control whose only logic is loading its XAML. It declares dependency
 * properties through which a parent view supplies a dimension label and member value, the sources
 * and selections of two dropdowns, two boolean flags, and commands for value help, deletion and
 * dropdown or action changes. Each CLR wrapper only calls GetValue or SetValue. Bindings and
 * styles set the property directly and bypass these wrappers, so any new behaviour belongs in
 * property metadata callbacks, not in the setters.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BiControls.Models;

namespace BiExcelBase.views.Controls
{
    /// <summary>
    /// Interaction logic for SingleDimensionMemberControl.xaml
    /// </summary>
    public partial class SingleDimensionMemberControl : UserControl
    {
        public SingleDimensionMemberControl()
        {
            InitializeComponent();
        }

        public string DimensionText
        {
            get { return (string)GetValue(DimensionTextProperty); }
            set { SetValue(DimensionTextProperty, value); }
        }

        /// <summary>
        /// The default is the literal string "DimensionText", so an unbound instance reports the
        /// property's own name rather than null or an empty string.
        /// </summary>
        public static readonly DependencyProperty DimensionTextProperty =
            DependencyProperty.Register("DimensionText", typeof(string), typeof(SingleDimensionMemberControl), new PropertyMetadata("DimensionText"));

        public string MemberValue
        {
            get { return (string)GetValue(MemberValueProperty); }
            set { SetValue(MemberValueProperty, value); }
        }

        /// <summary>
        /// Like DimensionText, this defaults to its own name as a literal string instead of null.
        /// </summary>
        public static readonly DependencyProperty MemberValueProperty =
            DependencyProperty.Register("MemberValue", typeof(string), typeof(SingleDimensionMemberControl), new PropertyMetadata("MemberValue"));

        public ICommand ShowValueHelpCommand
        {
            get { return (ICommand)GetValue(ShowValueHelpCommandProperty); }
            set { SetValue(ShowValueHelpCommandProperty, value); }
        }

        /// <summary>
        /// Every command property in this class defaults to null, so nothing runs until a parent
        /// binds a command.
        /// </summary>
        public static readonly DependencyProperty ShowValueHelpCommandProperty =
            DependencyProperty.Register("ShowValueHelpCommand", typeof(ICommand), typeof(SingleDimensionMemberControl), new PropertyMetadata(null));

        public ICommand DeleteCommand
        {
            get { return (ICommand)GetValue(DeleteCommandProperty); }
            set { SetValue(DeleteCommandProperty, value); }
        }

        public static readonly DependencyProperty DeleteCommandProperty =
            DependencyProperty.Register("DeleteCommand", typeof(ICommand), typeof(SingleDimensionMemberControl), new PropertyMetadata(null));

        /// <summary>
        /// Typed as SingleDimensionMember rather than object, so SetValue throws on a value of any
        /// other type. Null is allowed and is the default.
        /// </summary>
        public SingleDimensionMember CommandParameter
        {
            get { return (SingleDimensionMember)GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(SingleDimensionMember), typeof(SingleDimensionMemberControl), new PropertyMetadata(null));

        public ObservableCollection<DropDownEntry> OptionDropDownSource
        {
            get { return (ObservableCollection<DropDownEntry>)GetValue(OptionDropDownSourceProperty); }
            set { SetValue(OptionDropDownSourceProperty, value); }
        }

        /// <summary>
        /// Registered as ObservableCollection&lt;DropDownEntry&gt;, so SetValue rejects a plain
        /// list or array. A bound source must supply exactly this collection type or a subclass of
        /// it.
        /// </summary>
        public static readonly DependencyProperty OptionDropDownSourceProperty =
            DependencyProperty.Register("OptionDropDownSource", typeof(ObservableCollection<DropDownEntry>), typeof(SingleDimensionMemberControl), new PropertyMetadata(null));

        /// <summary>
        /// Nothing in this class checks that the entry belongs to OptionDropDownSource. It simply
        /// stores whatever is assigned.
        /// </summary>
        public DropDownEntry OptionDropDownItem
        {
            get { return (DropDownEntry)GetValue(OptionDropDownItemProperty); }
            set { SetValue(OptionDropDownItemProperty, value); }
        }

        public static readonly DependencyProperty OptionDropDownItemProperty =
            DependencyProperty.Register("OptionDropDownItem", typeof(DropDownEntry), typeof(SingleDimensionMemberControl), new PropertyMetadata(null));


        /// <summary>
        /// Carries the same collection-type restriction as OptionDropDownSource and also defaults
        /// to null.
        /// </summary>
        public ObservableCollection<DropDownEntry> LineDropdownSource
        {
            get { return (ObservableCollection<DropDownEntry>)GetValue(LineDropdownSourceProperty); }
            set { SetValue(LineDropdownSourceProperty, value); }
        }

        public static readonly DependencyProperty LineDropdownSourceProperty =
            DependencyProperty.Register("LineDropdownSource", typeof(ObservableCollection<DropDownEntry>), typeof(SingleDimensionMemberControl), new PropertyMetadata(null));

        /// <summary>
        /// Null by default. The control stores this string as given and never checks or uses it
        /// itself.
        /// </summary>
        public string LinieDisplayMemberPath
        {
            get { return (string)GetValue(LinieDisplayMemberPathProperty); }
            set { SetValue(LinieDisplayMemberPathProperty, value); }
        }

        public static readonly DependencyProperty LinieDisplayMemberPathProperty =
            DependencyProperty.Register("LinieDisplayMemberPath", typeof(string), typeof(SingleDimensionMemberControl), new PropertyMetadata(null));

        public DropDownEntry SelectedLine
        {
            get { return (DropDownEntry)GetValue(SelectedLineProperty); }
            set { SetValue(SelectedLineProperty, value); }
        }

        public static readonly DependencyProperty SelectedLineProperty =
            DependencyProperty.Register("SelectedLine", typeof(DropDownEntry), typeof(SingleDimensionMemberControl), new PropertyMetadata(null));


        public bool LineMode
        {
            get { return (bool)GetValue(LineModeProperty); }
            set { SetValue(LineModeProperty, value); }
        }

        /// <summary>
        /// LineMode and IsSelectorVisible both default to false. Because they are registered as
        /// non-nullable bool, assigning null through SetValue throws instead of reaching the (bool)
        /// cast in the getter.
        /// </summary>
        public static readonly DependencyProperty LineModeProperty =
            DependencyProperty.Register("LineMode", typeof(bool), typeof(SingleDimensionMemberControl), new PropertyMetadata(false));


        /// <summary>
        /// This class never invokes any of its commands itself. OptionDropDownChangedCommand and
        /// ActionChangedCommand are only holders for whatever the parent binds.
        /// </summary>
        public ICommand OptionDropDownChangedCommand
        {
            get { return (ICommand)GetValue(OptionDropDownChangedCommandProperty); }
            set { SetValue(OptionDropDownChangedCommandProperty, value); }
        }

        public static readonly DependencyProperty OptionDropDownChangedCommandProperty =
            DependencyProperty.Register("OptionDropDownChangedCommand", typeof(ICommand), typeof(SingleDimensionMemberControl), new PropertyMetadata(null));

        public ICommand ActionChangedCommand
        {
            get { return (ICommand)GetValue(ActionChangedCommandProperty); }
            set { SetValue(ActionChangedCommandProperty, value); }
        }

        public static readonly DependencyProperty ActionChangedCommandProperty =
            DependencyProperty.Register("ActionChangedCommand", typeof(ICommand), typeof(SingleDimensionMemberControl), new PropertyMetadata(null));


        public bool IsSelectorVisible
        {
            get { return (bool)GetValue(IsSelectorVisibleProperty); }
            set { SetValue(IsSelectorVisibleProperty, value); }
        }

        public static readonly DependencyProperty IsSelectorVisibleProperty =
            DependencyProperty.Register("IsSelectorVisible", typeof(bool), typeof(SingleDimensionMemberControl), new PropertyMetadata(false));
    }
}
