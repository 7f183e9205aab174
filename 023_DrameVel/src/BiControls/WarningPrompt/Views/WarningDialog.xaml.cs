namespace BiControls.WarningPrompt.Views
{
  using BiControls.Views.Dialogs;

  /// <summary>
  ///   Interaction logic for WarningDialog.xaml
  /// </summary>
  public partial class WarningDialog : BaseDialog
  {
    /// <summary>
    /// All layout and behaviour come from BaseDialog and the XAML; this class only loads the
    /// markup.
    /// </summary>
    public WarningDialog()
    {
      this.InitializeComponent();
    }
  }
}
