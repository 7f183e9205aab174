using System;
using DrameVel.Cof.ConnectionService.Authentication;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse
{
    /// <summary>
    /// Central storage object of instances used within the connection service for RFC connections (NCo)
    /// </summary>
    internal class BwConnectionServiceProvider : IDisposable
    {
        /// <summary>
        /// Created in Initialize, so these are null until it runs.
        /// </summary>
        private DestinationConfigurationManager _destinationConfigurationManager;
        private IBwSessionProvider _rfcSessionProvider;

        internal AuthenticationFactory AuthenticationFactory { get; private set; }

        internal BwConnectionFactory BwConnectionFactory { get; private set; }

        /// <summary>
        /// Must be set before Initialize; the factory captures the handler value at that point.
        /// </summary>
        internal ConnectionGlobals.ConnectedEventHandler ConnectedEventHandler { private get; set; }

        /// <summary>
        /// Initializes some parts of the connection service provider.
        /// Should be called right after the class instance was created.
        /// </summary>
        public void Initialize()
        {
            // Order matters: the connection factory takes the configuration manager and session
            // provider created here.
            _destinationConfigurationManager = new DestinationConfigurationManager();
            _rfcSessionProvider = new BwSessionProvider();
            AuthenticationFactory = new AuthenticationFactory();
            BwConnectionFactory = new BwConnectionFactory(_destinationConfigurationManager, _rfcSessionProvider, ConnectedEventHandler);
        }

        public void Dispose()
        {
            // Null-conditional calls allow Dispose without a prior Initialize.
            _destinationConfigurationManager?.Dispose();
            (_rfcSessionProvider as BwSessionProvider)?.Dispose();
        }
    }
}
