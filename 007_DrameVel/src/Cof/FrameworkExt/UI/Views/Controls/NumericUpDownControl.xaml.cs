using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DrameVel.Cof.Framework.Properties;


namespace DrameVel.Cof.FrameworkExt.UI.Views.Controls
{

	/// <summary>
	/// Numeric Control with Value, MinValue and MaxValue properties. Arrow Up and Down will increment and decrement with MouseWheel or with button. With MaxValueIsMaxLength property,
	/// length of the value cannot be greater than the length of the MaxValue. It is there possible to paste that would be impossible to enter manually.
	/// </summary>
	public partial class NumericUpDownControl : UserControl, System.ComponentModel.INotifyPropertyChanged
    {

        #region Dependency Properties

        /// <summary>
        /// Nullable so the box can be empty. It binds two-way by default and pushes to the source
        /// on every change, not on lost focus.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value",
            typeof(int?), typeof(NumericUpDownControl), 
            new FrameworkPropertyMetadata { DefaultValue = 0, BindsTwoWayByDefault = true, DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

        /// <summary>
        /// MinValue and MaxValue both default to 0, so until they are set, every step is clamped to
        /// 0.
        /// </summary>
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(int), typeof(NumericUpDownControl));

        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(int), typeof(NumericUpDownControl));

        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int?), typeof(NumericUpDownControl));

		public static readonly DependencyProperty MaxValueIsMaxLengthProperty = DependencyProperty.Register("MaxValueIsMaxLength", typeof(bool), typeof(NumericUpDownControl));

		public static readonly DependencyProperty MouseWheelEnabledProperty = DependencyProperty.Register("MouseWheelEnabled", typeof(bool), typeof(NumericUpDownControl));

		#endregion

		/// <summary>
		/// Value in the text box. It can be empty. In this case, the value is empty.
		/// </summary>
		public int? Value
        {
            get => (int?)GetValue(ValueProperty);
			set => SetValueDp(ValueProperty, value);
		}

		/// <summary>
		/// Minimum value for the Value. If the Value is inferior to the minimum, the value will be set to the minimum. Can
		/// be overruled by writing the descendants of NumericUpDown
		/// </summary>
		public int MinValue
        {
            get => (int)GetValue(MinValueProperty);
            set => SetValue(MinValueProperty, value);
        }

        /// <summary>
        /// Maximum value for the Value. If the Value is greater than the maximum, the value will be set to the maximum. Can
        /// be overruled by writing the descendants of NumericUpDown
        /// </summary>
        public int MaxValue
        {
            get => (int)GetValue(MaxValueProperty);
			set => SetValue(MaxValueProperty, value);
		}

        /// <summary>
        /// Maximum Length in the text box. If MaxValueIsMaxLength is true, the MaxLength is the length of the MaxValue. Else, this is the user's choice.
        /// </summary>
        public int? MaxLength
        {
            // When MaxValueIsMaxLength is true, reading this property also writes it, using the
            // character count of MaxValue. For example, MaxValue 999 gives 3, and MaxValue -50
            // gives 3 because the sign counts.
            get
			{
				if (MaxValueIsMaxLength)
				{
					SetValue(MaxLengthProperty, MaxValue.ToString().Length);
				}
				return (int?)GetValue(MaxLengthProperty);
			}
            set => SetValue(MaxLengthProperty, value);
        }

        /// <summary>
        /// True if the MaxLength is the same length than the MaxValue. False makes the choice of MaxLength property free.
        /// </summary>
        public bool MaxValueIsMaxLength
        {
            get => (bool)GetValue(MaxValueIsMaxLengthProperty);
            set => SetValue(MaxValueIsMaxLengthProperty, value);
        }

		/// <summary>
		/// Enable the increment and decrement with the mouse wheel. Overruled if MouseWheel is overrided in inheritance.
		/// </summary>
		public bool MouseWheelEnabled
		{
			get => (bool)GetValue(MouseWheelEnabledProperty);
			set => SetValue(MouseWheelEnabledProperty, value);
		}

		public NumericUpDownControl()
        {
			// Nécessaire pour gérer les events du Xaml
            InitializeComponent();
		}

		/// <summary>
		/// Static routed-command handlers; any sender other than this control is ignored.
		/// </summary>
		private static void OnIncreaseCommand(object sender, ExecutedRoutedEventArgs e)
		{
			if (sender is NumericUpDownControl control)
			{
				control.OnIncrease();
			}
		}

		private static void OnDecreaseCommand(object sender, ExecutedRoutedEventArgs e)
		{
			if (sender is NumericUpDownControl control)
			{
				control.OnDecrease();
			}
		}

        private void increaseButton_Click(object sender, RoutedEventArgs e)
        {
            OnIncrease();
        }

        private void decreaseButton_Click(object sender, RoutedEventArgs e)
        {
            OnDecrease();
        }

		/// <summary>
		/// Correct the value given in parameter.
		/// </summary>
		/// <param name="iNewValue"></param>
		/// <returns></returns>
	    private int VerifyValue(int? iNewValue)
	    {
		    // An empty value, including the null that comes from Value ± 1 when Value is null, is
		    // treated as 0 and then clamped. With Min 1 and Max 10, stepping an empty box gives 1.
		    if (!iNewValue.HasValue)
		    {
			    iNewValue = 0;
		    }

		    int value = iNewValue.Value;

		    // The minimum is applied last, so it wins when MinValue > MaxValue. For example, Min
		    // 5, Max 3 and value 4 gives 5.
		    value = Math.Max(MinValue, Math.Min(MaxValue, value));
		    return value;
	    }

		/// <summary>
		/// The module of the increment is 1. To have a different increment, it is easy to override.
		/// </summary>
		protected virtual void OnIncrease()
		{
			// Setting Value rewrites the text and moves the caret, so the caret index is saved and
			// restored.
			var newCaretPosition = TextBoxValue.CaretIndex;
			Value = VerifyValue(Value + 1);
			TextBoxValue.CaretIndex = newCaretPosition;
		}

		/// <summary>
		/// The module of the decrement is 1. To have a different increment, it is easy to override.
		/// </summary>
		protected virtual void OnDecrease()
		{
			var newCaretPosition = TextBoxValue.CaretIndex;
			Value = VerifyValue(Value - 1);
			TextBoxValue.CaretIndex = newCaretPosition;
		}

		private void SetValueDp(DependencyProperty property, object value,
			[CallerMemberName] string iPropertyName = null)
		{
			SetValue(property, value);
			OnPropertyChanged(iPropertyName);
		}

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string iPropertyName = null)
		{
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(iPropertyName));
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Make the action with the Mouse Wheel if MouseWheelEnabled, else do nothing.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UserControl_MouseWheel(object sender, MouseWheelEventArgs e)
		{
			if (MouseWheelEnabled)
			{
				if (e.Delta > 0)
				{
					OnIncrease();
				}
				else
				{
					OnDecrease();
				}
			}
			else
			{
				// Left unhandled so the wheel can still scroll a parent.
				e.Handled = false;
				return;
			}

			e.Handled = true;
		}

		/// <summary>
		/// Space is blocked here because it does not reliably reach PreviewTextInput.
		/// </summary>
		private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
	    {
			// Interdit le trim
		    if(e.Key == Key.Space)
		    {
			    e.Handled = true;
			}
		}

		/// <summary>
		/// Each typed chunk is parsed on its own. A lone "-" fails the parse, so a minus sign
		/// cannot be typed, but it can be pasted as "-5".
		/// </summary>
		private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			// Interdit de saisir des lettres
			if (IsTextNumeric(e.Text) == false)
			{
				e.Handled = true;
			}

		}

		private void TextBox_Pasting(object sender, DataObjectPastingEventArgs e)
		{
			// Interdit de coller des lettres
			if (e.DataObject.GetDataPresent(typeof(string)))
			{
				if (!IsTextNumeric((string)e.DataObject.GetData(typeof(string))))
				{
					e.CancelCommand();
				}
			}
			else
			{
				// Pastes without string data are always rejected.
				e.CancelCommand();
			}
		}

		/// <summary>
		/// int.TryParse also accepts leading and trailing whitespace and a sign, so a pasted " 5"
		/// or "+5" passes.
		/// </summary>
		private static bool IsTextNumeric(string iText)
		{
			var isNumeric = int.TryParse(iText, out _);
			return isNumeric;
		}

		/// <summary>
		/// Handled in the preview phase so Up and Down step the value instead of moving the caret
		/// in the box.
		/// </summary>
		private void NumericUpDownControl_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.Key)
			{
				case Key.Up:
					OnIncrease();
					e.Handled = true;
					break;
				case Key.Down:
					OnDecrease();
					e.Handled = true;
					break;
			}
		}

		private int _oldValue;

		/// <summary>
		/// Text longer than MaxLength reverts to the last accepted number. For example, with
		/// MaxLength 3, "1234" goes back to "123".
		/// </summary>
		private void TextBoxValue_OnTextChanged(object sender, TextChangedEventArgs e)
		{
			var newCaretPosition = TextBoxValue.CaretIndex;
			if (MaxLength.HasValue)
			{
				if (int.TryParse(TextBoxValue.Text, out var newNumber))
				{
					if (TextBoxValue.Text.Length > MaxLength.Value)
					{
						newNumber = _oldValue;
						TextBoxValue.Text = _oldValue.ToString();
					}
				}

				// When the parse fails, as for empty text, TryParse outputs 0, so the fallback
				// becomes 0.
				_oldValue = newNumber;
			}
			// Restores the caret after a possible revert of the text.
			TextBoxValue.CaretIndex = newCaretPosition;
		}
	}
}
