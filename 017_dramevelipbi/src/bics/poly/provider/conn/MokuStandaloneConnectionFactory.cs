/*
 * Caches one connection resource per system alias in a shared map, creating it through
 * MokuConnectionFactory on the first request for that alias and handing out a new
 * MokuConnectionResource wrapper on every call. Every read and change of the map happens under a
 * lock on the map itself, so create, close-one and close-all never interleave. close walks a copy
 * of the keys and delegates each alias to closeConnection, which drops the entry and closes its
 * connection object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.connection.resource;
using java;
using java.util;
using java.lang;
using dramevel.ip.bi.bics.poly.provider.type;
using dramevel.ip.bi.bics.poly.provider.conn;
using dramevel.ip;

namespace dramevel.ip.bi.bics.poly.provider.conn
{
    [ImplementsAttribute(new System.String[] { "dramevel.ip.bi.base.service.connection.IStandaloneConnectionFactory" })]
    public class MokuStandaloneConnectionFactory : dramevel.ip.bi.@base.service.connection.impl.StandaloneConnectionFactory, dramevel.ip.bi.@base.service.connection.IStandaloneConnectionFactory
    {
        /// <summary>
        /// Returns a connection identified by <code>systemAlias</code>. If it has not yet been created, do so using <code>parameters</code>.
        /// </summary>
        /// <param name="systemAlias">the alias to identify the requested connection</param>
        /// <param name="parameters">the configuration parameters (may be empty if connection already exists)</param>
        /// <returns>a connection resource, or null if none could be created</returns>
        [LineNumberTable(new byte[] { 159, 163, 122, 134, 98, 109, 114, 102, 113, 102, 159, 21, 255, 2, 57, 255, 12, 74 })]
        [Throws(new System.String[] { "dramevel.ip.bi.base.service.connection.impl.ConnectionException" })]
        public override System.Object createConnection(System.String systemAlias, Properties parameters)
        {
            // parameters must not be null even when the alias is already cached, since it is read
            // first; a "true" isDummy returns a bare object and caches nothing.
            if ("true".Equals(parameters.getProperty("isDummy")))
                return new java.lang.Object();
            dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResource resource = null;
            java.util.Map map = activeConnections;
            // Holding the lock across lookup and insert keeps two callers with the same alias from
            // both creating a resource.
            lock (map)
            {
                resource = (IPolyConnectionResource)activeConnections.get(systemAlias);
                if (resource == null)
                {
                    // parameters are only used on a cache miss; a null result is returned without
                    // caching, so a later call for the alias tries again.
                    resource = MokuConnectionFactory.INSTANCE.newConnectionResource(MokuConnectionParameter.from(parameters));
                    if (resource == null)
                        return null;
                    activeConnections.put(systemAlias, resource);
                }
            }
            // The cached resource is shared, but each caller gets its own wrapper around it.
            return new MokuConnectionResource(resource);
        }

        [LineNumberTable(new byte[] { 159, 157, 136, 11 })]
        public MokuStandaloneConnectionFactory() {
            activeConnections = new java.util.HashMap();
        }

        [LineNumberTable(new byte[] { 2, 109, 114, 102, 235, 61, 255, 12, 70 })]
        public override void /* */ closeConnection(string /* */ systemAlias)
        {
            java.util.Map map = activeConnections;
            lock (map)
            {
                // The entry is removed before closing, so it is gone even if close throws; an
                // unknown alias does nothing.
                IPolyConnectionResource polyConnectionResource = (IPolyConnectionResource)activeConnections
                    .remove(systemAlias);
                if (polyConnectionResource != null)
                {
                    polyConnectionResource.getConnectionObject().close();
                }
            }
        }

        [LineNumberTable(new byte[] { 159, 182, 109, 113, 120, 102, 7, 8, 255, 13, 72 })]
        public override void /* */ close()
        {
            java.util.Map map = activeConnections;
            lock (map)
            {
                // Iterates a copy because closeConnection removes keys from the map, which would
                // break an iterator over the live key set; re-entering the same lock there is
                // allowed.
                Iterator iterator = ((Set)new HashSet((Collection)activeConnections.keySet())).iterator();
                while (iterator.hasNext())
                {
                    string systemAlias = (string)iterator.next();
                    // A null key is skipped and so stays in the map.
                    if (systemAlias == null) continue;
                    closeConnection(systemAlias);
                }
            }
        }

        // Maps alias to resource and also serves as the lock object.
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/connection/resource/IPolyConnectionResource;>;")]
        private Map activeConnections;

    }
}
