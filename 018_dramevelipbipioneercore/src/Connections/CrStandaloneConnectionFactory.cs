/*
 * Resolves connection names to connection objects for the standalone flavor. It looks each name up
 * in the session's connection manager and wraps the entry according to its type. HTTP HANA entries
 * requested with an Http parameter are wrapped once and reused by name, CSV file entries get a
 * fresh file implementation on each call, and any other entry yields its own connection object.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.Connections.File.Csv;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.connection.impl;
using java.lang;
using java.util;
using dramevel.ip.bi.pioneer.common.connectivity;

/// <summary>
/// This class is a connection factory implementation that creates HTTP connections for
/// standalone flavor.
/// </summary>
 
namespace dramevel.ip.bi.pioneer.core.Connections
{
    public class CrStandaloneConnectionFactory : StandaloneConnectionFactory
    {
        /// <summary>
        /// Holds HTTP wrappers keyed by connection name. Only createConnection fills it and nothing
        /// here empties it, so later calls for the same name return the same instance whatever
        /// parameters they pass.
        /// </summary>
        private Dictionary<string, CrInaConnectionImplementation> mInaConnectionDictionary =
            new Dictionary<string, Http.CrInaConnectionImplementation>();
        /// <summary>
        /// Returns a connection for the connection parameters.
        /// </summary>
        /// <param name="str">The connection name.</param>
        /// <param name="parameters">The connection parameters.</param>
        /// <returns>The connection.</returns>
        public override object createConnection(string str, Properties parameters)
        {
            CrConnection connectionEntry = null;
            CrInaConnectionImplementation conn;
            mInaConnectionDictionary.TryGetValue(str, out conn);
            if (conn != null)
            {
                return conn;
            }
            connectionEntry = CrSession.Instance.GetConnectionManager().GetConnection(str);
            if (connectionEntry == null)
            {
                // An unknown name is an error rather than a null result, so callers never receive
                // null for a name the manager lacks.
                throw new ConnectionException(new RuntimeException("Connection Manager doesn't have connection for <" + str + ">"));
            }
            // Properties inherits Hashtable.contains, which tests values rather than keys, so this
            // branch runs when some parameter's value equals Http.
            if (parameters.contains("Http"))
            {
                Http.HanaInaConnection inaConn;
                if ((inaConn = connectionEntry as Http.HanaInaConnection) != null)
                {
                    conn = new CrInaConnectionImplementation(null) { HttpConnection = inaConn };
                    mInaConnectionDictionary.Add(str, conn);
                    return conn;
                }
            }

            // File connections are not cached, so each call builds a new implementation around the
            // same entry with the current parameters.
            if (connectionEntry is CrFileCsvConnection fileConn)
            {
                return new CrFileConnectionImplementation(fileConn, parameters);
            }

            return connectionEntry.ConnectionObject;
        }
        /// <summary>
        /// Closes all open connections.
        /// </summary>
        public override void close()
        {
        }
        public void closeConnection(object o)
        {
        }

    }
}
