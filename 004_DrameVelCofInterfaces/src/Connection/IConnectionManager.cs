/*
 * Disposable per-protocol manager that reports whether a destination is connected.
 */
using System;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.Interfaces.Connection
{
    public interface IConnectionManager : IDisposable
    {
        bool IsConnected(IDestination destination);
    }
}
