/*
 * Code-behind for a user control that only loads its XAML and exposes three bindable dependency
 * properties: a command, the parameter to pass with it, and a tooltip string for an edit button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BiExcelBase.views.Controls
{
    /// <summary>
    /// Interaction logic for FormulaVariableControl.xaml
    /// </summary>
    public partial class FormulaVariableControl : UserControl
    {

        public FormulaVariableControl()
        {
            InitializeComponent();
        }

        public ICommand ChangeVariableCommand
        {
            get { return (ICommand)GetValue(ChangeVariableCommandProperty); }
            set { SetValue(ChangeVariableCommandProperty, value); }
        }

        /// <summary>
        /// Registered with a null default, so there is no command until a parent sets or binds one.
        /// The name string must equal the CLR property name, or XAML bindings to
        /// ChangeVariableCommand will not find it.
        /// </summary>
        public static readonly DependencyProperty ChangeVariableCommandProperty =
            DependencyProperty.Register("ChangeVariableCommand", typeof(ICommand), typeof(FormulaVariableControl), new PropertyMetadata(null));

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// Typed as object, so any value, including null, is accepted. The control holds it for the
        /// markup and never inspects it.
        /// </summary>
        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(FormulaVariableControl), new PropertyMetadata(null));

        public string EditButtonToolTip
        {
            get { return (string)GetValue(EditButtonToolTipProperty); }
            set { SetValue(EditButtonToolTipProperty, value); }
        }

        public static readonly DependencyProperty EditButtonToolTipProperty =
            DependencyProperty.Register("EditButtonToolTip", typeof(string), typeof(FormulaVariableControl), new PropertyMetadata(null));
    }
}
