/*
 * Holds the state shared by pipe-based connections: the connection resource, the underlying
 * connection and the pipe, all stored once by the constructor. Metadata and capability queries go
 * unchanged to the connection. Subclasses reach the connection and pipe through properties whose
 * getters are protected internal and whose setters are internal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
using dramevel.ip.bi.bics.poly.conn.api.conn;
using dramevel.ip.bi.bics.poly.conn.api.querySetup;
using dramevel.ip.bi.bics.poly.pipe.api;
using dramevel.ip.bi.bics.poly.api.connection.resource;
using dramevel.ip.bi.bics.poly.api.capabilities.connection;
using dramevel.ip.bi.bics.poly.api.connection;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member.attribute;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.request.member;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.resultSet;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using dramevel.ip.bi.bics.poly.api.response.member;
using dramevel.ip.bi.bics.poly.api.response.querySetup;
using dramevel.ip.bi.bics.poly.api.response.resultSet;
using dramevel.ip.bi.bics.poly.pipe.api.response.resultSet;
using dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory;
using dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory;

namespace dramevel.ip.bi.bics.poly.pipe.impl.conn {
    public class PipeConnectionBase : java.lang.Object, IPolyConnectionBase {

        /// <summary>
        /// Only read back by getConnectionsResource.
        /// </summary>
        private IPolyConnectionResource connectionResource;

        /// <summary>
        /// Internal backing fields let code in the same assembly read or replace the connection and
        /// pipe directly, without going through the properties.
        /// </summary>
        internal IConnection connectionValue;

        internal IPipe pipeValue;

        /// <summary>
        /// Derived classes outside this assembly can read the connection but not reassign it,
        /// because the setter is internal.
        /// </summary>
        protected internal IConnection connection {
            get {
                return connectionValue;
            }

            internal set {
                connectionValue = value;
            }
        }

        protected internal IPipe pipe {
            get {
                return pipeValue;
            }

            internal set {
                pipeValue = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PipeConnectionBase(IPolyConnectionResource connectionResource, IConnection connection, IPipe pipe) {
            this.connectionResource = connectionResource;
            this.connectionValue = connection;
            this.pipeValue = pipe;
        }

        public virtual IPolyConnectionResource getConnectionsResource() {
            return connectionResource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.List getAvailableMetaDataObjects(IPolyMetaDataFactory metaDataFactory) {
            // The metadata factory is passed through, and the connection's list is returned as is.
            return connection.getAvailableMetaDataObjects(metaDataFactory);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IPolyCapabilitiesConnection getCapabilitiesViaRequest() {
            // Nothing is cached: each call asks the connection again for its capabilities.
            return connection.getConnectionCapabilities();
        }
    }
}
