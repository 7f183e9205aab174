/*
 * Keeps one BW connection per session id for a single destination and hands connections out to
 * sessions. GetConnection reuses the session's own connection while it is still connected.
 * Otherwise it clones a pooled entry as a template, and it asks the factory for a new connection
 * only when there is no connected template. Every stored connection is subscribed to Closed, and
 * RemoveConnection unsubscribes before removing, so a closed connection drops out of the
 * dictionary by itself.
 */
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Logging;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse
{
    [DebuggerDisplay("Destination={Destination.Name}, Connections={_connections.Count}")]
    internal class BwConnectionPool : IBwConnectionPool
    {
        private readonly IBwConnectionFactory _bwConnectionFactory;
        /// <summary>
        /// Keyed by session id, so it holds at most one connection per session.
        /// </summary>
        private readonly Dictionary<string, IBwConnection> _connections;

        public IDestination Destination { get; }

        /// <summary>
        /// True when any stored connection is connected, not necessarily all of them.
        /// </summary>
        public bool IsConnected => _connections.Values.FirstOrDefault(c => c.IsConnected) is not null;

        public BwConnectionPool(IBwConnectionFactory connectionFactory, IDestination destination)
        {
            _bwConnectionFactory = connectionFactory;
            Destination = destination;
            _connections = new Dictionary<string, IBwConnection>();
        }

        public IBwConnection GetConnection(IBwSession context)
        {
            TraceLog.Info(FrameworkLogCategory.Default, "Enter RfcConnectionPool.GetConnection");

            if (context is null)
            {
                TraceLog.Warn(FrameworkLogCategory.Default, "Session is null");
                return null;
            }

            TraceLog.Info(FrameworkLogCategory.Default, "Session id is ", context.SessionId);
            TraceLog.Info(FrameworkLogCategory.Default, "Destination name is ", context.Destination?.Name);
            // A session for another destination gets null rather than a connection from this pool.
            if (!Destination.Equals(context.Destination))
            {
                TraceLog.Warn(FrameworkLogCategory.Default, "ConnectionPool destination is null");
                return null;
            }

            TraceLog.Info(FrameworkLogCategory.Default, "ConnectionPool destination name is ", Destination?.Name);

            IBwConnection connection = null;
            if (_connections.ContainsKey(context.SessionId))
            {
                TraceLog.Info(FrameworkLogCategory.Default, "ConnectionPool contains connection for session with id ", context.SessionId);
                _connections.TryGetValue(context.SessionId, out connection);
                if (connection != null)
                {
                    if (connection.IsConnected)
                    {
                        TraceLog.Info(FrameworkLogCategory.Default, "Found valid connection, return clone ", context.SessionId);
                        // A clone made for the session is returned and the stored entry stays in
                        // place; the clone itself is not added.
                        return connection.Clone(context);
                    }

                    TraceLog.Warn(FrameworkLogCategory.Default, "NcoRfcDestination of connection is null, remove it");
                    // The disconnected entry is dropped and unsubscribed, which frees the session
                    // id for the Add below.
                    RemoveConnection(context);
                    connection = null;
                }
                else
                {
                    TraceLog.Warn(FrameworkLogCategory.Default, "Connection is null");
                    // The pool stores no null entry, so this is not reached.
                    return null;
                }
            }


            TraceLog.Info(FrameworkLogCategory.Default, "No appropriate connection in connection pool, try first connection available as template");
            // Takes whichever entry the dictionary enumerates first as the template, whatever its
            // session. For example, with session A stored but disconnected and session B
            // connected, A is removed, B is cloned for A, and the clone is stored under A.
            foreach (IBwConnection firstconnection in _connections.Values)
            {
                connection = firstconnection;
                break;
            }
            if (connection != null)
            {
                TraceLog.Info(FrameworkLogCategory.Default, "First connection found");
                if (connection.IsConnected)
                {
                    TraceLog.Info(FrameworkLogCategory.Default, "First connection valid, return clone ", context.SessionId);
                    connection = connection.Clone(context);
                }
                else
                {
                    TraceLog.Info(FrameworkLogCategory.Default, "NcoRfcDestination of first connection is null, create new connection");
                    // A disconnected template is not cloned; the factory creates a fresh
                    // connection for the session instead.
                    connection = _bwConnectionFactory.CreateConnection(context);
                }
            }
            else
            {
                TraceLog.Info(FrameworkLogCategory.Default, "First connection not found, create new connection");
                connection = _bwConnectionFactory.CreateConnection(context);
            }

            if (connection != null)
            {
                connection.Closed += Connection_Closed;
                // Add throws if the session id is already present; only reached after the id was
                // removed or never stored. A session left without a connection gets no entry, so
                // the next call tries again.
                _connections.Add(context.SessionId, connection);
            }
            return connection;
        }

        public void RemoveConnection(IBwSession session)
        {
            IBwConnection remove = null;
            // An unknown session id leaves the pool unchanged.
            if (_connections.ContainsKey(session.SessionId))
            {
                remove = _connections[session.SessionId];
            }

            if (remove is null)
                return;

            // Unsubscribing first means the pool holds no handler on a connection it no longer
            // tracks.
            remove.Closed -= Connection_Closed;

            _connections.Remove(session.SessionId);
        }

        private void Connection_Closed(object? sender, ClosedEventArgs e)
        {
            // Events whose connection is not a BW connection are ignored; otherwise the pool drops
            // the entry stored under that connection's session id.
            if (e.Connection is not IBwConnection bwConnection)
                return;

            RemoveConnection(bwConnection.Session);
        }
    }
}
