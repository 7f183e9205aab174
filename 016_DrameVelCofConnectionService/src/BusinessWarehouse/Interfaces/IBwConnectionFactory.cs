/*
 * Declares creation of three layers: a connection manager, a connection pool for one destination,
 * and a connection for one session.
 */
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces
{
    internal interface IBwConnectionFactory
    {
        IBwConnectionManager CreateConnectionManager();

        IBwConnectionPool CreateConnectionPool(IDestination destination);

        IBwConnection CreateConnection(IBwSession session);
    }
}
