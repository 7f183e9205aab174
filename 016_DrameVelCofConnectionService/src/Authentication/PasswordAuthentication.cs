/*
 * Holds a user name and password pair; its authentication type is always UserPassword, taken from
 * the shared AuthenticationType values.
 */
using DrameVel.Cof.Interfaces.Connection.Authentication;

namespace DrameVel.Cof.ConnectionService.Authentication
{
    class PasswordAuthentication : IPasswordAuthentication
    {
        public IAuthenticationType AuthenticationType => DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.UserPassword;

        public string User { get; set; }

        public string Password { get; set; }

    }
}
