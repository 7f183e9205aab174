using System;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.ConnectionService.BusinessWarehouse;
using DrameVel.Cof.ConnectionService.Http.Nw;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.Destination;
namespace DrameVel.Cof.ConnectionService
{
	/// <summary>
	///     ConnectionService component<br />
	///     This class is the implementation of the Cof IConnectionService interface<br />
	/// </summary>
	public class ConnectionService : IConnectionService, IDisposable
	{

		#region Private Fields
	    /// <summary>
	    /// The BW provider must be initialized before the authentication factory and connection
	    /// factory are read from it.
	    /// </summary>
	    private readonly BwConnectionServiceProvider _bwConnectionServiceProvider = new BwConnectionServiceProvider();
	    private readonly Authentication.AuthenticationFactory _authenticationFactory;
        private readonly Dictionary<IProtocol, IConnectionManager> _connectionManagers;
        private readonly List<IDestinationProvider> _destinationProviders;
	    #endregion Private Fields

        public ConnectionService() {
            // The event handler is attached before Initialize, so connections made during
            // initialization also raise Connected.
            _bwConnectionServiceProvider.ConnectedEventHandler = OnConnected;
            _bwConnectionServiceProvider.Initialize();
            _authenticationFactory = _bwConnectionServiceProvider.AuthenticationFactory;

            //Init destinations
            _destinationProviders = new List<IDestinationProvider> {
                new BusinessWarehouse.Rfc.SapLogonDestinationProvider(),
                new BusinessWarehouse.Rfc.SapUiLandscapeDestinationProvider {
                    SapUiLandscapeLocalFileName = SAPUILandscape.V2.SAPUILandscapeHelper.SapUiLandscapeLocalFullPath,
                    SapUiLandscapeServerFileName = SAPUILandscape.V2.SAPUILandscapeHelper.SapUiLandscapeServerFullPath
                },
                new Http.Nw.NwHttpDestinationProvider()
            };

            // Init ConnectionManager
            var lBwConnectionManager = _bwConnectionServiceProvider.BwConnectionFactory.CreateConnectionManager();
            // Rfc and WebSocket share a single BW connection manager, so it is disposed once for
            // each key that maps to it.
            _connectionManagers = new Dictionary<IProtocol, IConnectionManager> {
                {Protocol.Rfc, lBwConnectionManager},
                {Protocol.NwHttp, new NwHttpConnectionManager()},
                {Protocol.WebSocket, lBwConnectionManager}
            };
        }

        /// <summary>
        /// Connection managers are disposed before the provider that created them. Calling Dispose
        /// again disposes them no more, because the map has been cleared.
        /// </summary>
        public void Dispose()
        {
            foreach (KeyValuePair<IProtocol, IConnectionManager> entry in _connectionManagers)
            {
                (entry.Value as IDisposable)?.Dispose();
            }

            _connectionManagers?.Clear();
            _bwConnectionServiceProvider?.Dispose();
            _destinationProviders?.Clear();
        }

        #region Events

		/// <summary>
		///     A network connection was established. All information needed is retrieved by <c>ConnectedEventArgs</c>.
		/// </summary>
		public event ConnectionGlobals.ConnectedEventHandler Connected;

        #endregion Events

        #region Protocol implementation

		/// <summary>
		///     Retrieves a list of supported protocols of the connection service implementation
		/// </summary>
		/// <returns><c>List of IProtocol</c> </returns>
		public List<IProtocol> GetProtocols()
		{
		    var result = new HashSet<IProtocol>();

            //build unique list of all supported protocols
		    foreach (var destinationProvider in GetDestinationProviders())
		    {
		        // The HashSet removes protocols that several providers support, so each protocol
		        // appears only once in the result.
		        result.UnionWith(destinationProvider.Protocols);
		    }

			return result.ToList();
		}
        //Public for testing reasons
        public List<IDestinationNode> GetDestinationNodesHierarchy()
        {
            List<IDestinationNode> results = new List<IDestinationNode>();

            foreach (IDestinationProvider destinationProvider in _destinationProviders)
            {
                if (destinationProvider is Hierarchy.IDestinationTreeProvider idp)
                {
                    IDestinationNode destinationsTree = idp.GetDestinationsTree();
                    results.Add(destinationsTree);
                }
            }
            return results;
        }
        #endregion

        #region destination provider 

        public List<IDestinationProvider> GetDestinationProviders()
        {
            // Returns a copy, so callers cannot change the internal list, and adding or removing
            // providers during enumeration does not throw.
            return _destinationProviders.ToList();
        }

        /// <summary>
        /// Null and duplicate providers are ignored without any error.
        /// </summary>
        public void AddDestinationProvider(IDestinationProvider destinationProvider)
        {
            if (destinationProvider == null)
            {
                return;
            }

            if (_destinationProviders.Contains(destinationProvider))
            {
                return;
            }

            _destinationProviders.Add(destinationProvider);
        }

        public void RemoveDestinationProvider(IDestinationProvider destinationProvider)
        {
            if (destinationProvider == null)
            {
                return;
            }
            if (!_destinationProviders.Contains(destinationProvider))
            {
                return;
            };

            _destinationProviders.Remove(destinationProvider);
        }

        /// <summary>
        /// Checks if the desired destination is already connected.
        /// </summary>
        /// <param name="destination">Destination of the connection in question.</param>
        /// <returns>True if the destination is already connected.</returns>
        public bool IsConnected(IDestination destination)
        {
            // An unsupported protocol makes GetConnectionManager return null, so this line then
            // throws a NullReferenceException.
            return GetConnectionManager(destination.Protocol).IsConnected(destination);
        }

        #endregion

        /// <summary>
        ///     Gets the authentication for the given destination
        /// </summary>
        /// <param name="destination">Destination of the connection</param>
        /// <param name="user">the user</param>
        /// <param name="password">the password</param>
        /// <returns><c>IAuthentication</c>Returns the authentication for the given destination.</returns>
        public IAuthentication GetAuthentication(IDestination destination, string user = "", string password = "")
        {
            return _authenticationFactory.Create(destination, user, password);
        }

        /// <summary>
        ///     Gets the connection manager associated with the given protocol
        /// </summary>
        /// <param name="protocol">Destination of the connection</param>
        /// <returns>the matching <c>ConnectionManager</c> or <c>Null</c> if the protocol is not supported</returns>
        public IConnectionManager GetConnectionManager(IProtocol protocol)
        {
            // Lookup depends on how IProtocol implements equality, because the map uses the
            // default comparer.
            if (!_connectionManagers.TryGetValue(protocol, out IConnectionManager manager))
            {
                return null;
            }

            return manager;
        }

		/// <summary>
		///     Fires connected event.
		/// </summary>
		/// <param name="sender">the caller</param>
		/// <param name="connectedEventArgs"></param>
		protected virtual void OnConnected(object sender, ConnectedEventArgs connectedEventArgs)
		{
			// The sender is always this service and never the original sender, so subscribers see
			// one source.
			Connected?.Invoke(this, connectedEventArgs);
        }
	}
}
