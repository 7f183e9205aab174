/*
 * Declares what a password change dialog binds to: read-only texts and display flags, one settable
 * old password, and the change command.
 */
using System.Windows.Input;

namespace DrameVel.Cof.CoreExt.UI.ViewModels.Interfaces
{
  public interface IPasswordChangeViewModel
  {
    string Title { get; }
    string Cause { get; }
    bool HighlightCause { get; }
    string User { get; }
    string OldPassword { get; set; }
    ICommand ChangePasswordCommand { get; }
    bool ShowOldPassword { get; }
    bool ShowUser { get; }
    bool AllowEmptyNewPassword { get; }
    bool ShowLogo { get; }
  }
}
