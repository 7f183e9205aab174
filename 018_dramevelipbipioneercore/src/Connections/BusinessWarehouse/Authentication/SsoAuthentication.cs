using DrameVel.Cof.Interfaces.Connection.Authentication;

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Authentication
{
    // ReSharper disable once ClassNeverInstantiated.Global
    // this is the implementation for the framework, see CrWindowsConnectionManager.cs
    internal class SsoAuthentication : IAuthentication
    {
        /// <summary>
        /// Marks the single sign-on type; it carries no credentials itself.
        /// </summary>
        public IAuthenticationType AuthenticationType => DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.Sso;
    }
}
