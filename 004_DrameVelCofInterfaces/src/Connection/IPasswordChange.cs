/*
 * Changes a user's password on a system and returns the outcome.
 */
namespace DrameVel.Cof.Interfaces.Connection
{
    public interface IPasswordChange
    {
        PasswordChangeResult ChangePassword(string user, string systemId, string cause);
    }
}
