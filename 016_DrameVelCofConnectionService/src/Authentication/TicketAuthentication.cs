/*
 * Carries ticket-based credentials: a ticket string and a user name, always tagged with the Ticket
 * authentication type.
 */
using DrameVel.Cof.Interfaces.Connection.Authentication;

namespace DrameVel.Cof.ConnectionService.Authentication
{
    internal class TicketAuthentication : ITicketAuthentication
    {
        public IAuthenticationType AuthenticationType => DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.Ticket;

        public string Ticket { get; set; }
        public string Username { get; set; }
    }

}
