/*
 * Shows a string as read-only text and lets the user switch to an editable text box and then
 * commit or discard the edit. EditCommand enters edit mode: it copies Text into DraftText, swaps
 * PART_TextBlock for PART_TextBox and focuses the box. OnValidateCommand copies DraftText back
 * into Text, while OnCancelCommand copies Text back into DraftText. Both leave edit mode first and
 * only then run the caller-supplied ValidateCommand or CancelCommand. OnTextChangedCommand passes
 * the box's live text on to TextChangedCommand.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Controls
{
	/// <summary>
	/// Interaction logic for EditableTextBlock.xaml
	/// </summary>
	public partial class EditableTextBlock : UserControl
	{


		#region Text


		public string Text
		{
			get => (string)GetValue(TextProperty);
			set => SetValue(TextProperty, value);
		}

		/// <summary>
		/// Holds the edit in progress, so Text keeps its last committed value until ApplyValidate
		/// copies the draft across.
		/// </summary>
		public string DraftText
		{
			get => (string)GetValue(DraftTextProperty);
			set => SetValue(DraftTextProperty, value);
		}

		public string Tooltip
		{
			get => (string)GetValue(TooltipProperty);
			set => SetValue(TooltipProperty, value);
		}

		public ICommand OnValidatedCommand
		{
			get => (ICommand)GetValue(OnValidatedCommandProperty);
			set => SetValue(OnValidatedCommandProperty, value);
		}

		/// <summary>
		/// Set only by EnterEditMode and ExitEditMode; EnterEditMode reads it so that a second edit
		/// request does not reseed a draft already being typed.
		/// </summary>
		public bool IsInEditMode
		{
			get => (bool)GetValue(IsInEditModeProperty);
			set => SetValue(IsInEditModeProperty, value);
		}

		/// <summary>
		/// A bool dependency property with no metadata defaults to false, so EnterEditMode does
		/// nothing until a caller sets this to true.
		/// </summary>
		public bool IsEditable
		{
			get => (bool)GetValue(IsEditableProperty);
			set => SetValue(IsEditableProperty, value);
		}


		public TextTrimming TextTrimming
		{
			get => (TextTrimming)GetValue(TextTrimmingProperty);
			set => SetValue(TextTrimmingProperty, value);
		}

		public TextAlignment TextAlignment
		{
			get => (TextAlignment)GetValue(TextAlignmentProperty);
			set => SetValue(TextAlignmentProperty, value);
		}

		public EditableTextBlock()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each read builds a new parameterless RelayCommand bound to EnterEditMode.
		/// </summary>
		public ICommand EditCommand => new RelayCommand(EnterEditMode);
		public ICommand ValidateCommand
		{
			get => (ICommand)GetValue(ValidateCommandProperty);
			set => SetValue(ValidateCommandProperty, value);
		}
		public ICommand OnValidateCommand
		{
			// ApplyValidate runs first, so ValidateCommand receives the newly committed Text
			// rather than the previous value.
			get => new RelayCommand(() =>
			{
				/* Valider le texte */
				ApplyValidate();
				if (ValidateCommand != null)
				{
					ValidateCommand.Execute(Text);
				}
			});
		}
		public ICommand CancelCommand
		{
			get => (ICommand)GetValue(CancelCommandProperty);
			set => SetValue(CancelCommandProperty, value);
		}
		/// <summary>
		/// The draft is reset before CancelCommand runs, and that command always gets a null
		/// parameter.
		/// </summary>
		public ICommand OnCancelCommand => new RelayCommand(() =>
		{
			// Annuler les changements
			CancelValidate();
			if (CancelCommand != null)
			{
				CancelCommand.Execute(null);
			}
		});
		public ICommand TextChangedCommand
		{
			get => (ICommand)GetValue(TextChangedCommandProperty);
			set => SetValue(TextChangedCommandProperty, value);
		}
		/// <summary>
		/// The event args are ignored; the command receives PART_TextBox.Text as it is at the
		/// moment the event fires.
		/// </summary>
		public ICommand OnTextChangedCommand => new RelayCommand<EventArgs>((e) =>
		{
			// Propager le changement de texte envoyé par la textbox vers une commande
			if (TextChangedCommand != null)
			{
				TextChangedCommand.Execute(PART_TextBox.Text);
			}
		});

		private void ApplyValidate()
		{
			Text = DraftText;
			ExitEditMode();
		}

		private void CancelValidate()
		{
			DraftText = Text;
			ExitEditMode();
		}

		private void EnterEditMode()
		{
			// Both checks must pass: a non-editable control, or one already in edit mode, leaves
			// the visuals and DraftText untouched.
			if (IsEditable && !IsInEditMode)
			{
				IsInEditMode = true;
				DraftText = Text;
				PART_TextBlock.Visibility = Visibility.Collapsed;
				PART_TextBox.Visibility = Visibility.Visible;
				// Focusing and selecting everything means the first keystroke replaces the whole
				// seeded text.
				Keyboard.Focus(PART_TextBox);
				PART_TextBox.SelectAll();
			}
		}

		/// <summary>
		/// Only swaps the visuals back and clears the flag; whether Text or DraftText wins is
		/// decided by the caller.
		/// </summary>
		private void ExitEditMode()
		{
			PART_TextBlock.Visibility = Visibility.Visible;
			PART_TextBox.Visibility = Visibility.Collapsed;
			IsInEditMode = false;
		}

		/// <summary>
		/// Text, DraftText and Tooltip default to an empty string, so a fresh control seeds an
		/// empty draft.
		/// </summary>
		public static readonly DependencyProperty TextProperty =
			DependencyProperty.Register("Text", typeof(string), typeof(EditableTextBlock),
				new UIPropertyMetadata(string.Empty));

		public static readonly DependencyProperty DraftTextProperty =
			DependencyProperty.Register("DraftText", typeof(string), typeof(EditableTextBlock),
				new UIPropertyMetadata(string.Empty));


		public static readonly DependencyProperty TooltipProperty =
			DependencyProperty.Register("Tooltip", typeof(string), typeof(EditableTextBlock),
				new UIPropertyMetadata(string.Empty));

		private static DependencyProperty OnValidatedCommandProperty =
			DependencyProperty.Register("OnValidatedCommand", typeof(ICommand), typeof(EditableTextBlock));

		private static DependencyProperty IsInEditModeProperty =
			DependencyProperty.Register("IsInEditMode", typeof(bool), typeof(EditableTextBlock));

		private static DependencyProperty IsEditableProperty =
			DependencyProperty.Register("IsEditable", typeof(bool), typeof(EditableTextBlock));

		private static DependencyProperty TextTrimmingProperty =
			DependencyProperty.Register("TextTrimming", typeof(TextTrimming), typeof(EditableTextBlock));

		private static DependencyProperty TextAlignmentProperty =
			DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(EditableTextBlock));

		private static DependencyProperty ValidateCommandProperty =
			DependencyProperty.Register("ValidateCommand", typeof(ICommand), typeof(EditableTextBlock));

		private static DependencyProperty CancelCommandProperty =
			DependencyProperty.Register("CancelCommand", typeof(ICommand), typeof(EditableTextBlock));

		private static DependencyProperty TextChangedCommandProperty =
			DependencyProperty.Register("TextChangedCommand", typeof(ICommand), typeof(EditableTextBlock));


		#endregion

		
	}
}
