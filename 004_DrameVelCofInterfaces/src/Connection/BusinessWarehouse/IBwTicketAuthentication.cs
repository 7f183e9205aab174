/*
 * Ticket authentication that additionally exposes a ticket provider, the same type an
 * IBwConnection exposes.
 */
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.WebSocket;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.Interfaces.Connection.BusinessWarehouse
{
    public interface IBwTicketAuthentication : ITicketAuthentication
    {
        ITicketProvider TicketProvider { get; }
    }
}
