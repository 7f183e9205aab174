using System;
using System.Collections.Generic;
using System.Diagnostics;
using SAP.Middleware.Connector;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse
{
    /// <summary>
    /// Class to Configure &amp; Manage NCO RFC Destination
    /// </summary>
    [DebuggerDisplay("DestinationCount: {" + nameof(_availableDestinations) + ".Count}")]
    public class DestinationConfigurationManager : IDestinationConfiguration, IDisposable
    {
        /// <summary>
        /// Defines an dictionary of connection destinations 
        /// </summary>
        private readonly Dictionary<string, RfcConfigParameters> _availableDestinations;

        /// <summary>
        /// Delegate that is used whenever the configuration changes.
        /// </summary>
        private RfcDestinationManager.ConfigurationChangeHandler _changeHandler;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DestinationConfigurationManager()
        {
            // Keyed by destination name; one parameter set per name.
            _availableDestinations = new Dictionary<string, RfcConfigParameters>();
        }

        /// <summary>
        /// Disposer
        /// </summary>
        public void Dispose()
        {
            // NCo unregisters this instance only while some configuration is registered.
            if (RfcDestinationManager.IsDestinationConfigurationRegistered())
            {
                RfcDestinationManager.UnregisterDestinationConfiguration(this);
            }
        }

        /// <summary>
        /// Connector Framework calls this in order to gets configuration information.
        /// </summary>
        /// <param name="destinationName">Destination Name</param>
        /// <returns>Connection Configuration RfcConfigParameters</returns>
        public RfcConfigParameters GetParameters(string destinationName)
        {
            // Unknown names yield null, which NCo treats as no such destination.
            _availableDestinations.TryGetValue(destinationName, out var value);

            return value;
        }

        /// <summary>
        /// Method should return true if configuration supports events for change.
        /// </summary>
        /// <returns></returns>
        public bool ChangeEventsSupported()
        {
            return true;
        }

        /// <summary>
        /// Notification that the configuration changed.
        /// </summary>
        public event RfcDestinationManager.ConfigurationChangeHandler ConfigurationChanged
        {
            // Only one handler is kept; a later add replaces the earlier one, and remove does
            // nothing.
            add => _changeHandler = value;
            remove
            {
                //Keep Method for Interface
            }
        }

        /// <summary>
        /// Add Or Edit NCO RfcDestination
        /// </summary>
        /// <param name="parameters">
        /// The collection containing TP connection parameters.
        /// NCO parameters - PoolSize, MaxPoolSize, ExpirationTime, SapRouter are not available.
        /// </param>
        public void AddOrEditDestination(RfcConfigParameters parameters)
        {
            // Existing names raise CHANGED so NCo reloads the destination; new names are stored
            // silently, since NCo asks for them through GetParameters.
            if (_availableDestinations.TryGetValue(parameters[RfcConfigParameters.Name], out _))
            {
                _availableDestinations[parameters[RfcConfigParameters.Name]] = parameters;
                RfcConfigurationEventArgs eventArgs =
                    new RfcConfigurationEventArgs(RfcConfigParameters.EventType.CHANGED, parameters);
                _changeHandler?.Invoke(parameters[RfcConfigParameters.Name], eventArgs);
            }
            else
            {
                _availableDestinations[parameters[RfcConfigParameters.Name]] = parameters;
            }
        }

        /// <summary>
        /// Removes the destination from the connection service
        /// </summary>
        /// <param name="name">destination name</param>
        public void RemoveDestination(string name)
        {
            if (name == null || !_availableDestinations.Remove(name))
                return;

            // DELETED is raised only if the name was present, so removing an unknown name is a
            // no-op.
            RfcConfigurationEventArgs eventArgs = new RfcConfigurationEventArgs(RfcConfigParameters.EventType.DELETED);
            _changeHandler?.Invoke(name, eventArgs);
        }
    }
}
