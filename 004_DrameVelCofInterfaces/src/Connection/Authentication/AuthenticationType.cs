/*
 * Offers three authentication types as shared instances, each created on first read of its
 * property and then reused, and maps a type name back to one of them. Equals is not overridden, so
 * types compare by reference.
 */
using System;

namespace DrameVel.Cof.Interfaces.Connection.Authentication
{
    /// <summary>
    /// Type of the authentication parameters.
    /// Currently can contain values of UserPassword, Ticket or SSO.
    /// </summary>
    public class AuthenticationType : IAuthenticationType
    {
        #region Static

        /// <summary>
        /// Each field stays null until its property is first read.
        /// </summary>
        private static AuthenticationType _userPassword;
        private static AuthenticationType _ticket;
        private static AuthenticationType _sso;

        public static IAuthenticationType UserPassword
        {
            get { return _userPassword ?? (_userPassword = new AuthenticationType("UserPassword")); }
        }

        public static IAuthenticationType Ticket
        {
            get { return _ticket ?? (_ticket = new AuthenticationType("Ticket")); }
        }

        public static IAuthenticationType Sso
        {
            get { return _sso ?? (_sso = new AuthenticationType("SSO")); }
        }

        /// <summary>
        /// Compares the name case-insensitively (ordinal) with the three names in turn; "sso"
        /// returns Sso. A null or unknown name matches none and throws an ArgumentException whose
        /// message is the text "name".
        /// </summary>
        public static IAuthenticationType Get(string name)
        {
            if (UserPassword.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                return UserPassword;
            }
            if (Ticket.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                return Ticket;
            }
            if (Sso.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                return Sso;
            }
            throw new ArgumentException(nameof(name));
        }

        #endregion

        /// <summary>
        /// Private, so the static properties are the only source of instances.
        /// </summary>
        private AuthenticationType(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
