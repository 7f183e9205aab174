/*
 * Base session for a BW connection. Its consumer is fixed to "AO" and its session id always equals
 * its alias; subclasses assign Alias and Destination.
 */
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.Destination;
using dramevel.ip.bi.pioneer.common.messagehandling;

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse
{
    public abstract class CrBwSession : IBwSession
    {
        public string Consumer => "AO";
        public string Alias { get; protected set; }
        public string SessionId => Alias;
        public IDestination Destination { get; protected set; }
    }
}
