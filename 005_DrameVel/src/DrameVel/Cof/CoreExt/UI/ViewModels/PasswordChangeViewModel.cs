/*
 * Holds the state of the password change dialog and enables its confirm command only when the
 * entered fields satisfy the rules chosen in the constructor. Executing the command records a true
 * dialog result and then closes through the inherited close command. Callers read DialogResult and
 * the password properties after the dialog has closed.
 */
namespace DrameVel.Cof.CoreExt.UI.ViewModels {
  using System;
  using GalaSoft.MvvmLight.CommandWpf;
  using GalaSoft.MvvmLight.Messaging;
  using DrameVel.Cof.Interfaces.Messaging;
  using DrameVel.Cof.FrameworkExt.UI.ViewModels;
  using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
  using DrameVel.Cof.CoreExt.UI.ViewModels.Interfaces;
  using DrameVel.Cof.Interfaces.Logging;
  using DrameVel.Cof.Framework.Logging;
  using DrameVel.Cof.Interfaces.Localisation;
  public class PasswordChangeViewModel : CloseableViewModel, ISupportDialogResult, IPasswordChangeViewModel {

    private String _title;
    private String _user;
    private String _cause;
    private String _oldPassword;
    private String _new1Password;
    private String _new2Password;
    private Boolean _isUnmasked;
    private Boolean _showLogo;

    /// <summary>
    /// The flags are fixed for the dialog's lifetime. They decide which fields the view shows and
    /// which ones the validation requires.
    /// </summary>
    public PasswordChangeViewModel(Boolean highlightCause = false, Boolean showUser = true, Boolean showOldPassword = true, Boolean allowEmptyNewPassword = false) {
      this.ChangePasswordCommand = new RelayCommand(this.ExecuteChangePasswordCommand, this.CanExecuteChangePasswordCommand);
      this.Title = LocalisationGlobals.CofTexts.GetLocalizedText("tit.ChangePassword", "Change Password");
      this.HighlightCause = highlightCause;
      this.ShowOldPassword = showOldPassword;
      this.ShowUser = showUser;
      this.AllowEmptyNewPassword = allowEmptyNewPassword;
    }

    // Validation

    private Boolean CanExecuteChangePasswordCommand() {
      // Old password is required only when it is shown, and a new password only when empty ones
      // are not allowed. Then both new entries must match. For example, old "a", new "x" and "x"
      // gives true, but "x" and "y" gives false. With empty allowed, two null entries give true
      // because String.Equals(null, null) is true.
      if ((!this.ShowOldPassword || !String.IsNullOrEmpty(this._oldPassword)) && (this.AllowEmptyNewPassword || !String.IsNullOrEmpty(this._new1Password))) {
        return String.Equals(this._new1Password, _new2Password);
      } else {
        return false;
      }
    }

    // Commands

    private void ExecuteChangePasswordCommand() {
      // The result is set before closing so the code that handles the close already sees true.
      // Cancelling leaves it null.
      this.DialogResult = true;
      if (this.CloseCommand.CanExecute(null)) {
        this.CloseCommand.Execute(null);
      }
    }

    // Properties

    public String Title {
      get { return _title; }
      set { Set(ref _title, value); }
    }

    public String Cause {
      get { return _cause; }
      set { Set(ref _cause, value); }
    }

    public Boolean HighlightCause { get; private set; }

    public String User {
      get { return _user; }
      set { Set(ref _user, value); }
    }

    public String OldPassword {
      get { return _oldPassword; }
      set { Set(ref _oldPassword, value); }
    }

    public String New1Password {
      get { return _new1Password; }
      set { Set(ref _new1Password, value); }
    }

    public String New2Password {
      get { return _new2Password; }
      set { Set(ref _new2Password, value); }
    }

    public Boolean IsUnmasked {
      get {
        return this._isUnmasked;
      }
      set {
        Set(ref _isUnmasked, value);
      }
    }

    public System.Windows.Input.ICommand ChangePasswordCommand { get; set; }

    public Boolean ShowUser { get; private set; }

    public Boolean AllowEmptyNewPassword { get; private set; }

    public Boolean ShowLogo {
      get {
        return _showLogo;
      }
      set {
        Set(ref _showLogo, value);
      }
    }

    public Boolean ShowOldPassword { get; private set; }

    /// <summary>
    /// Null until the change command runs. Only ExecuteChangePasswordCommand sets it, and only to
    /// true.
    /// </summary>
    public Boolean? DialogResult { get; private set; }
  }
}
