/*
 * Holds the label, command, command parameter and default-button flag for an OK action and a
 * Cancel action. Each is a dependency property, so a parent can set, style or bind it. The
 * code-behind only declares these properties and loads the markup in the constructor; it contains
 * no click handling of its own.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using DrameVel.Cof.Framework.Properties;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Controls
{
	/// <summary>
	/// Interaction logic for OkAndCancelButton.xaml
	/// </summary>
	public partial class OkAndCancelButton : UserControl
	{
		/// <summary>
		/// Both button texts default to null.
		/// </summary>
		public static readonly DependencyProperty OkButtonTextProperty =
			DependencyProperty.Register("OkButtonText", typeof(string), typeof(OkAndCancelButton),
				new PropertyMetadata(null));

		public static readonly DependencyProperty CancelButtonTextProperty =
			DependencyProperty.Register("CancelButtonText", typeof(string), typeof(OkAndCancelButton),
				new PropertyMetadata(null));

		/// <summary>
		/// Both commands default to null, so neither action runs anything until a caller supplies a
		/// command.
		/// </summary>
		public static readonly DependencyProperty OkCommandProperty =
			DependencyProperty.Register("OkCommand", typeof(ICommand), typeof(OkAndCancelButton),
				new PropertyMetadata(null));

		/// <summary>
		/// The parameter is typed as object, so any value or binding result can be attached to the
		/// OK command.
		/// </summary>
		public static readonly DependencyProperty OkCommandParameterProperty =
			DependencyProperty.Register("OkCommandParameter", typeof(object), typeof(OkAndCancelButton),
				new PropertyMetadata(null));

		/// <summary>
		/// Starts true, so OK is marked as the default button unless a caller turns it off.
		/// </summary>
		public static readonly DependencyProperty OkIsDefaultButtonProperty =
			DependencyProperty.Register("OkIsDefaultButton", typeof(bool), typeof(OkAndCancelButton),
				new PropertyMetadata(true));

		public static readonly DependencyProperty CancelCommandProperty =
			DependencyProperty.Register("CancelCommand", typeof(ICommand), typeof(OkAndCancelButton),
				new PropertyMetadata(null));

		public static readonly DependencyProperty CancelCommandParameterProperty =
			DependencyProperty.Register("CancelCommandParameter", typeof(object), typeof(OkAndCancelButton),
				new PropertyMetadata(null));

		/// <summary>
		/// Also starts true, so both flags are true on a fresh control until one is set to false.
		/// </summary>
		public static readonly DependencyProperty CancelIsDefaultButtonProperty =
			DependencyProperty.Register("CancelIsDefaultButton", typeof(bool), typeof(OkAndCancelButton),
				new PropertyMetadata(true));

		public string OkButtonText
		{
			get => (string)GetValue(OkButtonTextProperty);
			set => SetValue(OkButtonTextProperty, value);
		}

		public string CancelButtonText
		{
			get => (string)GetValue(CancelButtonTextProperty);
			set => SetValue(CancelButtonTextProperty, value);
		}

		public ICommand OkCommand
		{
			get => (ICommand)GetValue(OkCommandProperty);
			set => SetValue(OkCommandProperty, value);
		}

		public object OkCommandParameter
		{
			get => GetValue(OkCommandParameterProperty);
			set => SetValue(OkCommandParameterProperty, value);
		}

		public ICommand CancelCommand
		{
			get => (ICommand)GetValue(CancelCommandProperty);
			set => SetValue(CancelCommandProperty, value);
		}

		public object CancelCommandParameter
		{
			get => GetValue(CancelCommandParameterProperty);
			set => SetValue(CancelCommandParameterProperty, value);
		}

		/// <summary>
		/// Reads and writes go straight to the dependency property, with no extra logic or
		/// notification.
		/// </summary>
		public bool OkIsDefaultButton
		{
			get => (bool)GetValue(OkIsDefaultButtonProperty);
			set => SetValue(OkIsDefaultButtonProperty, value);
		}

		public bool CancelIsDefaultButton
		{
			get => (bool)GetValue(CancelIsDefaultButtonProperty);
			set => SetValue(CancelIsDefaultButtonProperty, value);
		}

		/// <summary>
		/// InitializeComponent builds the elements declared in markup; any named parts do not exist
		/// until it has run.
		/// </summary>
		public OkAndCancelButton() : base()
		{
			InitializeComponent();
		}
	}

}
