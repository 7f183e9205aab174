using System;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.WebSocket;
using static DrameVel.Cof.Interfaces.Connection.ConnectionGlobals;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.WebSocket
{
    /// <summary>Represents an SAP BW WebSocket connection.</summary>
    /// <seealso cref="BwConnection" />
    internal class BwWsConnection : BwConnection
    {
        private readonly IWsDestination _wsDestination;
        private readonly IWsSession _wsSession;

        /// <summary>Initializes a BW WebSocket connection.</summary>
        /// <param name="destConfigManager">Destination configuration manager.</param>
        /// <param name="sessionProvider">The provider of all BW sessions.</param>
        /// <param name="wsSession">BW WebSocket session.</param>
        /// <param name="connectedEventHandler">Connected event handler.</param>
        /// <param name="errorHandler">Connection error handler.</param>
        /// <exception cref="InvalidOperationException">No WS destination found inside WS session.</exception>
        internal BwWsConnection(DestinationConfigurationManager destConfigManager, IBwSessionProvider sessionProvider,
            IWsSession wsSession, ConnectedEventHandler connectedEventHandler, IBwErrorHandler errorHandler = null)
            : base(destConfigManager, sessionProvider, wsSession, connectedEventHandler, errorHandler)
        {
            // Fails at construction, so the parameter setters can assume a WebSocket destination.
            _wsDestination = wsSession.Destination as IWsDestination ?? throw new InvalidOperationException("Expected WS destination");
            _wsSession = wsSession;
        }

        // NCo 3: Set connection parameters
        protected override void SetDestinationParameters(BwConfigParameters parameters)
        {
            parameters["WSHOST"] = _wsDestination.Host;
            // An empty port is left out, so the connector falls back to its own default.
            parameters.SetIfNotEmpty("WSPORT", _wsDestination.Port);
            // The connector flags are "1" or "0" strings, not booleans.
            parameters["USE_TLS"] = _wsDestination.IsSecure ? "1" : "0";
            parameters["TLS_TRUST_ALL"] = _wsDestination.IgnoreCertificateErrors ? "1" : "0";
        }

        protected override BwConnection CreateNewConnection(ITicketProvider ticketProvider, IBwSession session)
        {
            // No error handler is passed, so the new connection uses the base default. The
            // connector destination and connected state are carried over from this connection.
            return new BwWsConnection(_destConfigManager, _bwSessionProvider,
                session as IWsSession, _connectedEventHandler)
            {
                _ncoRfcDestination = _ncoRfcDestination,
                IsConnected = IsConnected,
                TicketProvider = ticketProvider
            };
        }
    }
}
