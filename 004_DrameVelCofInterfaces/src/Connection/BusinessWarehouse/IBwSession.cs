/*
 * Session identity: consumer, alias and session id, tied to one destination, as produced by the
 * connection manager's CreateSession.
 */
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.Interfaces.Connection.BusinessWarehouse
{
    public interface IBwSession
    {
        string Consumer { get; }
        string Alias { get; }
        string SessionId { get; }
        IDestination Destination { get; }
    }
}
