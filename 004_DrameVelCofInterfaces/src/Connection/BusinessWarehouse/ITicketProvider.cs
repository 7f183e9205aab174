/*
 * Ticket store for a destination. It can fetch an assertion ticket, optionally forcing creation,
 * and can set or clear the current ticket or test whether a given ticket is in use.
 */
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.WebSocket;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.Interfaces.Connection.BusinessWarehouse
{
    public interface ITicketProvider
    {
        IDestination Destination { get; }
        string Ticket { get; }
        bool HasTicket { get; }
        string GetAssertionTicket(IDestination destination, bool forceTicketCreation);
        void ClearTicket(string ticket = null);
        void SetTicket(string ticket, bool force = true);
        bool IsUsed(string ticket);
    }
}
