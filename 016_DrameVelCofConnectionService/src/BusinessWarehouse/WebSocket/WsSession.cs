/*
 * A BW session for a WebSocket destination whose SessionId is its alias; the two-argument
 * constructor uses an empty consumer.
 */
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.WebSocket;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.WebSocket
{
    /// <summary>
    /// Because SessionId returns Alias, the debugger shows the same value for Id and Alias.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Id={SessionId}, Destination={Destination.Name}, Alias={Alias}")]
    public class WsSession : BwSession, IWsSession
    {
        /// <inheritdoc/>
        public WsSession(IWsDestination destination, string alias) : this(destination, string.Empty, alias)
        {
        }

        /// <inheritdoc/>
        public WsSession(IWsDestination destination, string consumer, string alias) : base(destination, consumer, alias)
        {
        }

        /// <inheritdoc/>
        public override string SessionId => Alias;
    }
}
