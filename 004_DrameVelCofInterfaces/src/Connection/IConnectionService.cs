/*
 * Central connection entry point. It aggregates destination providers that can be added or
 * removed, and exposes their protocols and a destination node hierarchy. It builds authentication
 * for a destination, with user and password defaulting to empty strings, and hands out the
 * connection manager for a protocol.
 */
using System;
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.Interfaces.Connection
{
    public interface IConnectionService : IDisposable
    {
        List<IDestinationNode> GetDestinationNodesHierarchy();
        List<IProtocol> GetProtocols();
        List<IDestinationProvider> GetDestinationProviders();
        void AddDestinationProvider(IDestinationProvider destinationProvider);
        void RemoveDestinationProvider(IDestinationProvider destinationProvider);
        bool IsConnected(IDestination destination);
        IAuthentication GetAuthentication(IDestination destination, string user = "", string password = "");
        IConnectionManager GetConnectionManager(IProtocol protocol);
    }
}
