/*
 * Holds the outcome of a password change prompt during logon: the old and new passwords and
 * whether the user canceled, all fixed at construction.
 */
namespace DrameVel.Cof.Interfaces.Connection

{
    /// <summary>
    /// Event args with result to change password during logon.
    /// </summary>
    public class PasswordChangeResult
    {
        #region Construction / Destruction

        /// <summary>
        /// The default result is a cancellation with both passwords null, so callers should check
        /// Canceled before reading the passwords.
        /// </summary>
        public PasswordChangeResult()
          : this(null, null, true)
        {
        }

        public PasswordChangeResult(string oldPassword, string newPassword, bool wasCanceled)
        {
            OldPassword = oldPassword;
            NewPassword = newPassword;
            Canceled = wasCanceled;
        }

        #endregion Construction / Destruction

        #region Properties

        public string OldPassword { get; }

        public string NewPassword { get; }

        public bool Canceled { get; }

        #endregion Properties
    }
}
