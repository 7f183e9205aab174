/*
 * Carries no credentials and only reports the Sso authentication type.
 */
using DrameVel.Cof.Interfaces.Connection.Authentication;

namespace DrameVel.Cof.ConnectionService.Authentication
{
    class SsoAuthentication : IAuthentication
    {
        public IAuthenticationType AuthenticationType => DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.Sso;

    }
}
