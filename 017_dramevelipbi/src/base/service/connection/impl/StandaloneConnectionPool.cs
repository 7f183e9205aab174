/*
 * Keeps a per-alias cache of connection containers on top of GenericConnectionPool and opens a
 * missing one only when the caller asks for creation, through the inherited
 * getVirtualConnectionInternal. The closing methods remove entries from the cache, so a later
 * lookup opens a new connection.
 */
using System;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;

namespace dramevel.ip.bi.@base.service.connection.impl
{
    public class StandaloneConnectionPool : GenericConnectionPool, IStandaloneConnectionPool, IConnectionPoolBase, IConnectionPool, IObjectTypeSupport
    {
        /// <summary>
        /// Keyed by alias; holds only connections that were opened successfully.
        /// </summary>
        private java.util.Map m_systemConnections;
        private IObjectDescription m_objectDescription;
        public StandaloneConnectionPool()
        {
            m_systemConnections = new java.util.HashMap();
        }

        public virtual void initialization(IObjectDescription objectDescription)
        {
            this.m_objectDescription = objectDescription;
        }

        public virtual bool isApplicable(IObjectDescription objectDescription)
        {
            return true;
        }

        public virtual IObjectDescription getObjectDescription()
        {
            return m_objectDescription;
        }

        /// <summary>
        /// Returns the cached connection when present. If creation was not requested, a missing
        /// alias yields null. A null result from opening is not cached, so the next call tries
        /// again.
        /// </summary>
        protected internal override IConnectionContainer getConnectionInternal(System.String @alias, bool createIfNotExisting, bool gracefullFailure)
        {
            int intShouldCreateIfNotExisting = createIfNotExisting ? 1 : 0;
            int intGracefullFailure = gracefullFailure ? 1 : 0;
            IConnectionContainer connection = (IConnectionContainer)m_systemConnections.get(alias);
            if (connection == null && intShouldCreateIfNotExisting != 0)
            {
                connection = getVirtualConnectionInternal(alias, intGracefullFailure != 0);
                if (connection != null)
                {
                    m_systemConnections.put(alias, connection);
                }
            }
            return connection;
        }

        /// <summary>
        /// Clearing the cache before base.close leaves no alias pointing at a connection the pool
        /// has closed.
        /// </summary>
        public override void close()
        {
            m_systemConnections.clear();
            // Also close the pool
            base.close();
        }

        /// <summary>
        /// An unknown alias is ignored; a known one is closed and then removed from the cache.
        /// </summary>
        public override void closeConnection(System.String @alias)
        {
            IConnectionContainerBase connection = (IConnectionContainerBase)m_systemConnections.get(alias);
            if (connection == null)
            {
                return ;
            }
            connection.closeConnection();
            m_systemConnections.remove(alias);
        }
    }
}
