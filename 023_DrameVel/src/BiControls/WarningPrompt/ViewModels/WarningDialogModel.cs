/*
 * Backs a warning dialog with up to three buttons. The constructor fills in localized button texts
 * and a title. Each button command records a choice in DialogResult and then runs the inherited
 * CloseCommand if it can execute. Left sets true and Middle sets false, while Right leaves
 * DialogResult as it was, so a caller reading it after close can tell a cancel apart from Yes or
 * No.
 */
namespace BiControls.WarningPrompt.ViewModels
{
  using System.Windows.Input;
  using BiControls.WarningPrompt.Interfaces;
  using DrameVel.Cof.FrameworkExt.UI.ViewModels;
  using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
  using dramevel.ip.bi.pioneer.common.utils;
  using GalaSoft.MvvmLight.Command;

  public class WarningDialogModel : CloseableViewModel, IWarningDialogModel, ISupportDialogResult
  {
    #region ViewModel Properties

    public string LeftButtonText { get; set; }
    public string MiddleButtonText { get; set; }
    public string RightButtonText { get; set; }
    public string Title { get; set; }
    public string ImageId { get; set; }

    public string WarningText { get; set; }

    public bool ShowMiddleButton { get; set; }

    #endregion

    /// <summary>
    /// With the middle button hidden, the left button reads Ok instead of Yes. WarningText is not
    /// set here and has to come from the caller.
    /// </summary>
    public WarningDialogModel(bool iShowMiddleButton = true)
    {
      this.ShowMiddleButton = iShowMiddleButton;
      this.LeftButtonText = this.ShowMiddleButton ? CoLanguageOptions.GetLocalizedText("btn.Yes", "Yes") : CoLanguageOptions.GetLocalizedText("btn.Ok", "Ok");
      this.MiddleButtonText = CoLanguageOptions.GetLocalizedText("btn.No", "No");
      this.RightButtonText = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
      this.Title = CoLanguageOptions.GetLocalizedText("ttt.Analysis", "Analysis");
      this.ImageId = "MESSAGES_WARNING";
    }

    #region ViewModel Commands

    public ICommand LeftButtonCommand
    {
      get
      {
        // Each read builds a new RelayCommand over the same handler.
        return new RelayCommand(this.ExecuteLeftButton);
      }
    }

    private void ExecuteLeftButton()
    {
      this.DialogResult = true;
      // DialogResult is assigned before this check, so if CloseCommand cannot execute, the dialog
      // stays open with the result already set.
      if (this.CloseCommand.CanExecute(null))
      {
        this.CloseCommand.Execute(null);
      }
    }

    public ICommand MiddleButtonCommand
    {
      get
      {
        return new RelayCommand(this.ExecuteMiddleButton);
      }
    }

    private void ExecuteMiddleButton()
    {
      this.DialogResult = false;
      if (this.CloseCommand.CanExecute(null))
      {
        this.CloseCommand.Execute(null);
      }
    }

    public ICommand RightButtonCommand
    {
      get
      {
        return new RelayCommand(this.ExecuteRightButton);
      }
    }

    private void ExecuteRightButton()
    {
      if (this.CloseCommand.CanExecute(null))
      {
        this.CloseCommand.Execute(null);
      }
    }

    #endregion

    #region ISupportDialogResult Members

    /// <summary>
    /// This stays null until the left or middle button sets it.
    /// </summary>
    public bool? DialogResult { get; set; }

    #endregion
  }
}
