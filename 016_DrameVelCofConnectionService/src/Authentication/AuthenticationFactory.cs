/*
 * Builds the authentication object that matches a destination's authentication type, through one
 * lazily created shared factory instance.
 */
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.ConnectionService.Authentication
{
    class AuthenticationFactory
    {
        /// <summary>
        /// Gets the instance of the singleton class.
        /// </summary>
        public static AuthenticationFactory Instance => _instance ?? (_instance = new AuthenticationFactory());

        private static AuthenticationFactory _instance;

        /// <summary>
        /// Compares destination.AuthenticationType against the three known types in turn. Any other
        /// type returns null, and a null destination throws on the property access. For the ticket
        /// type the password argument becomes Ticket and user becomes Username, so Create(d, "u",
        /// "t") yields Ticket "t". Both credentials default to empty strings.
        /// </summary>
        internal IAuthentication Create(IDestination destination, string user = "", string password = "")
        {
            IAuthentication result = null;

            if (AuthenticationType.Sso.Equals(destination.AuthenticationType))
            {
                result = new SsoAuthentication();
            }
            else if (AuthenticationType.Ticket.Equals(destination.AuthenticationType))
            {
                result = new TicketAuthentication() 
                { 
                    Ticket = password,
                    Username = user
                };
            }
            else if (AuthenticationType.UserPassword.Equals(destination.AuthenticationType))
            {
                result = new PasswordAuthentication()
                {
                    User = user,
                    Password = password
                };
            }

            return result;
        }
    }
}
