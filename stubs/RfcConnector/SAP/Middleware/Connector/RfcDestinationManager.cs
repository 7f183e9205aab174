// Stand-in for the RFC client's RfcDestinationManager: resolves destination names through the registered configuration.
using System;
using System.Collections.Generic;

namespace SAP.Middleware.Connector
{
    public static class RfcDestinationManager
    {
        public delegate void ConfigurationChangeHandler(string destinationName, RfcConfigurationEventArgs args);

        private static IDestinationConfiguration _configuration;
        private static readonly Dictionary<string, RfcDestination> _destinations = new Dictionary<string, RfcDestination>();

        public static void RegisterDestinationConfiguration(IDestinationConfiguration config)
        {
            if (_configuration != null)
                throw new RfcInvalidStateException("A destination configuration is already registered.");
            _configuration = config ?? throw new ArgumentNullException(nameof(config));
            config.ConfigurationChanged += OnConfigurationChanged;
        }

        public static void UnregisterDestinationConfiguration(IDestinationConfiguration config)
        {
            if (_configuration != config)
                throw new RfcInvalidStateException("This destination configuration is not registered.");
            config.ConfigurationChanged -= OnConfigurationChanged;
            _configuration = null;
            lock (_destinations)
                _destinations.Clear();
        }

        public static bool IsDestinationConfigurationRegistered() => _configuration != null;

        /// <summary>The destination of that name, made from the parameters the configuration hands back.</summary>
        public static RfcDestination GetDestination(string name)
        {
            lock (_destinations)
            {
                if (_destinations.TryGetValue(name, out var destination))
                    return destination;
                var parameters = _configuration?.GetParameters(name)
                    ?? throw new RfcInvalidParameterException("Destination " + name + " does not exist");
                return _destinations[name] = new RfcDestination(parameters);
            }
        }

        public static RfcDestination TryGetDestination(string name)
        {
            try
            {
                return GetDestination(name);
            }
            catch (RfcInvalidParameterException)
            {
                return null;
            }
        }

        private static void OnConfigurationChanged(string destinationName, RfcConfigurationEventArgs args)
        {
            lock (_destinations)
                _destinations.Remove(destinationName);
        }
    }
}
