/*
 * Backs a text box whose text can be emptied through a command. ClearableText holds the text, and
 * ClearTextCommand is enabled only while that text is non-empty; running it sets the text back to
 * empty. The other dependency properties carry the placeholder text, the clear button's image id
 * and its visibility flag for the markup to bind to.
 */
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;

namespace BiControls.Views.Controls
{
  public partial class ClearableTextBox
  {
    public ClearableTextBox()
    {
      this.InitializeComponent();
      // These are set as local values, so they replace the registered null defaults; a value or
      // binding assigned later from markup replaces them again.
      this.ClearableText = string.Empty;
      this.PlaceHolderText = "Find..";
    }

    public static readonly DependencyProperty IsClearButtonVisibleProperty = DependencyProperty.Register(
      "IsClearButtonVisible",
      typeof(bool),
      typeof(ClearableTextBox),
      new PropertyMetadata(false));

    public static readonly DependencyProperty ClearableTextProperty = DependencyProperty.Register(
      "ClearableText",
      typeof(string),
      typeof(ClearableTextBox),
      new PropertyMetadata(null));

    public static readonly DependencyProperty PlaceHolderTextProperty =
      DependencyProperty.Register(
      "PlaceHolderText",
      typeof(string),
      typeof(ClearableTextBox),
      new PropertyMetadata(null));

    public static readonly DependencyProperty ClearButtonImageIdProperty =
      DependencyProperty.Register(
      "ClearButtonImageId",
      typeof(string),
      typeof(ClearableTextBox),
      new PropertyMetadata(null));

    /// <summary>
    /// Every read of this property creates a new RelayCommand over the same two methods.
    /// </summary>
    public ICommand ClearTextCommand => new RelayCommand(this.ExecuteClearTextCommand, this.CanExecuteClearTextCommand);

    public string ClearButtonImageId
    {
      get { return (string)this.GetValue(ClearButtonImageIdProperty); }
      set { this.SetValue(ClearButtonImageIdProperty, value); }
    }

    public string ClearableText
    {
      get { return (string)this.GetValue(ClearableTextProperty); }
      set { this.SetValue(ClearableTextProperty, value); }
    }

    public string PlaceHolderText
    {
      get { return (string)this.GetValue(PlaceHolderTextProperty); }
      set { this.SetValue(PlaceHolderTextProperty, value); }
    }

    private bool CanExecuteClearTextCommand()
    {
      // A null text gives a null length, and null > 0 is false, so both null and empty text
      // disable the command.
      return this.ClearableText?.Length > 0;
    }

    private void ExecuteClearTextCommand()
    {
      this.ClearableText = string.Empty;
    }
  }
}
