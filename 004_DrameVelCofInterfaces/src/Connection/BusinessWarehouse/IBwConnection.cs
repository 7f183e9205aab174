/*
 * Describes a disposable connection bound to one session that raises Closed. It can be cloned onto
 * another session, optionally with a different ticket provider. PasswordChange is write-only, so a
 * handler can be injected but not read back.
 */
using System;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.WebSocket;
using DrameVel.Cof.Interfaces.Connection.Destination;


namespace DrameVel.Cof.Interfaces.Connection.BusinessWarehouse
{
    public interface IBwConnection : IConnection, IDisposable
    {
        event ConnectionGlobals.ClosedEventHandler Closed;

        IBwSession Session { get; }
        IBwPasswordChange PasswordChange { set; }
        ITicketProvider TicketProvider { get; }
        IBwConnection Clone(IBwSession session, ITicketProvider ticketProvider = null);
    }
}
