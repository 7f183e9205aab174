namespace DrameVel.Cof.CoreExt.UI.ViewModels.Design {
  using System;
  using System.Windows.Input;
  using DrameVel.Cof.FrameworkExt.UI.ViewModels;
  using DrameVel.Cof.Framework;
  using DrameVel.Cof.FrameworkExt.UI.Utilities;
  using DrameVel.Cof.CoreExt.UI.ViewModels.Interfaces;
  public class DesignPasswordChangeViewModel : IPasswordChangeViewModel {

    // Properties
    public String Title {
      get { return "Change Password"; }
    }

    public String Cause {
      get { return "Password must be changed"; }
    }

    /// <summary>
    /// This flag and the other private-set Booleans are never assigned, so they stay false.
    /// ShowUser and ShowOldPassword therefore read as false here.
    /// </summary>
    public Boolean HighlightCause { get; private set; }

    public String User {
      get { return "user name"; }
    }

    /// <summary>
    /// The empty setter lets TwoWay bindings compile while the preview keeps showing the fixed
    /// sample text.
    /// </summary>
    public String OldPassword {
      get { return "old password"; }
      set { }
    }

    public String New1Password {
      get { return "new password"; }
      set { }
    }

    public String New2Password {
      get { return "new password"; }
      set { }
    }

    public Boolean IsUnmasked { get; set; }

    public Boolean IsMasked { get; set; }

    /// <summary>
    /// Never assigned, so it is null and the button has no command bound in the designer.
    /// </summary>
    public System.Windows.Input.ICommand ChangePasswordCommand { get; }

    public Boolean ShowUser { get; private set; }

    public Boolean ShowOldPassword { get; private set; }

    public Boolean AllowEmptyNewPassword { get; private set; }

    public Boolean ShowLogo {
      get {
        return true;
      }
    }

  }
}
