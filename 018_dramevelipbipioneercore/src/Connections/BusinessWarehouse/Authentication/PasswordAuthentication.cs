/*
 * Holds a user name and password in settable properties for the connection framework and reports
 * the user/password authentication type.
 */
using DrameVel.Cof.Interfaces.Connection.Authentication;

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Authentication
{
    // ReSharper disable once ClassNeverInstantiated.Global
    // this is the implementation for the framework, see CrWindowsConnectionManager.cs
    internal class PasswordAuthentication : IPasswordAuthentication
    {
        /// <summary>
        /// Values are stored exactly as given, with no null or blank checks.
        /// </summary>
        public PasswordAuthentication(string user, string password)
        {
            this.User = user;
            this.Password = password;
        }

        public string Password { get; set; }
        public string User { get; set; }
        public IAuthenticationType AuthenticationType => DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.UserPassword;
    }
}
