// Stand-in for the RFC client's RfcSessionManager: the registered session provider and the stateful contexts.
using System;
using System.Collections.Generic;

namespace SAP.Middleware.Connector
{
    public static class RfcSessionManager
    {
        public enum EventType { CREATED, ACTIVATED, PASSIVATED, DESTROYED }

        public delegate void SessionChangeHandler(RfcSessionEventArgs args);

        private static ISessionProvider _provider;
        private static readonly HashSet<string> _contexts = new HashSet<string>();

        public static void RegisterSessionProvider(ISessionProvider provider)
        {
            if (_provider != null)
                throw new RfcInvalidStateException("A session provider is already registered.");
            _provider = provider ?? throw new ArgumentNullException(nameof(provider));
        }

        public static void UnregisterSessionProvider(ISessionProvider provider)
        {
            if (_provider == provider)
                _provider = null;
        }

        /// <summary>Starts a stateful context for the destination in the provider's current session.</summary>
        public static void BeginContext(RfcDestination destination)
        {
            // Here a context is only a session-and-destination key in a set; the real connector
            // instead keeps one connection for the destination's calls until EndContext.
            lock (_contexts)
                _contexts.Add(ContextKey(destination));
        }

        public static void EndContext(RfcDestination destination)
        {
            lock (_contexts)
                _contexts.Remove(ContextKey(destination));
        }

        private static string ContextKey(RfcDestination destination)
            => (_provider?.GetCurrentSession() ?? "") + "|" + (destination ?? throw new ArgumentNullException(nameof(destination))).Name;
    }
}
