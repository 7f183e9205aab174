/*
 * Describes a pool bound to one destination that hands out a connection per session, removes a
 * session's connection, and reports connection state.
 */
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces
{
    internal interface IBwConnectionPool
    {
        IDestination Destination { get; }

        IBwConnection GetConnection(IBwSession context);

        void RemoveConnection(IBwSession session);

        bool IsConnected { get; }
    }
}
