/*
 * Builds the BW connection objects and passes its stored destination configuration, session
 * provider and connected handler on to them. The manager and pool it creates receive the factory
 * itself, so the pool can later ask it for new connections. CreateConnection chooses the
 * connection type from the protocol of the session's destination.
 */
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Rfc;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.WebSocket;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.WebSocket;
using static DrameVel.Cof.Interfaces.Connection.ConnectionGlobals;
using DrameVel.Cof.Interfaces.Connection.Destination;
using System;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse
{
    internal class BwConnectionFactory : IBwConnectionFactory
    {
        /// <summary>
        /// The three collaborators are fixed at construction and handed unchanged to every object
        /// created here that takes them.
        /// </summary>
        private readonly DestinationConfigurationManager _destinationConfigurationManager;
        private readonly IBwSessionProvider _bwSessionProvider;
        private readonly ConnectedEventHandler _connectedEventHandler;

        public BwConnectionFactory(DestinationConfigurationManager destinationConfigurationManager, IBwSessionProvider sessionProvider, ConnectedEventHandler connectedEventHandler)
        {
            _destinationConfigurationManager = destinationConfigurationManager;
            _bwSessionProvider = sessionProvider;
            _connectedEventHandler = connectedEventHandler;
        }

        /// <summary>
        /// Create a new RFC connection manager instance
        /// </summary>
        /// <returns>RFC connection manager instance</returns>
        public IBwConnectionManager CreateConnectionManager()
        {
            // Passing this factory lets the manager build its pools through the same factory.
            return new BwConnectionManager(_destinationConfigurationManager, this, _bwSessionProvider);
        }

        /// <summary>
        /// Create a new RFC connection pool instance
        /// </summary>
        /// <param name="destination">Destination of RFC connection pool</param>
        /// <returns>RFC connection pool instance</returns>
        public IBwConnectionPool CreateConnectionPool(IDestination destination)
        {
            // The pool keeps this factory so it can create a connection when it has no usable one
            // to clone.
            return new BwConnectionPool(this, destination);
        }

        /// <summary>
        /// Create a new BW connection instance
        /// </summary>
        /// <param name="session">BW Session</param>
        /// <returns>Connection</returns>
        /// <exception cref="InvalidOperationException">If session is not valid for a BW session</exception>
        public IBwConnection CreateConnection(IBwSession session)
        {
            if (session is null)
                throw new ArgumentNullException(nameof(session));

            // The protocol decides the type, and the session must also implement the matching
            // interface; an RFC destination whose session is not an IRfcSession throws instead of
            // building the wrong connection.
            if (Protocol.Rfc.Equals(session.Destination.Protocol))
            {
                if (session is not IRfcSession rfcSession)
                    throw new InvalidOperationException($"Session shall be of type {nameof(IRfcSession)}");

                return new BwRfcConnection(_destinationConfigurationManager, _bwSessionProvider, rfcSession, _connectedEventHandler);
            }

            // WebSocket destinations need an IWsSession and get a BwWsConnection.
            if (Protocol.WebSocket.Equals(session.Destination.Protocol))
            {
                if (session is not IWsSession webSocketSession)
                    throw new InvalidOperationException($"Session shall be of type {nameof(IWsSession)}");

                return new BwWsConnection(_destinationConfigurationManager, _bwSessionProvider, webSocketSession, _connectedEventHandler);
            }

            // Any other protocol is rejected, and the message names both the session type and the
            // protocol.
            throw new InvalidOperationException($"Not supported BW session of type {session.GetType().Name}. Protocol: {session.Destination.Protocol}");
        }
    }
}
