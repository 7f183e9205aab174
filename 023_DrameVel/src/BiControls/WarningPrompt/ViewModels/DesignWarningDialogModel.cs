/*
 * Gives a fixed sample of the warning dialog model, with hard-coded English strings instead of
 * localized lookups and all three buttons shown.
 */
namespace BiControls.WarningPrompt.ViewModels
{
  using System.Windows.Input;
  using BiControls.WarningPrompt.Interfaces;
  using GalaSoft.MvvmLight.Command;

  public class DesignWarningDialogModel : IWarningDialogModel
  {
    /// <summary>
    /// Matches what WarningDialogModel sets for a three-button dialog, and adds a WarningText,
    /// which that model leaves to the caller.
    /// </summary>
    public DesignWarningDialogModel()
    {
      this.ShowMiddleButton = true;
      this.LeftButtonText = "Yes";
      this.MiddleButtonText = "No";
      this.RightButtonText = "Cancel";
      this.Title = "Analysis";
      this.ImageId = "MESSAGES_WARNING";
      this.WarningText = "You are going to reset the data source. Do you want to keep your Design Rules?";
    }

    #region ViewModel Properties

    public string LeftButtonText { get; set; }
    public string MiddleButtonText { get; set; }
    public string RightButtonText { get; set; }
    public string Title { get; set; }
    public string ImageId { get; set; }

    public string WarningText { get; set; }

    public bool ShowMiddleButton { get; set; }

    #endregion

    #region ViewModel Commands

    /// <summary>
    /// Nothing in this class assigns the three commands, so they stay null.
    /// </summary>
    public ICommand LeftButtonCommand { get; private set; }
    public ICommand MiddleButtonCommand { get; private set; }
    public ICommand RightButtonCommand { get; private set; }

    #endregion
  }
}
