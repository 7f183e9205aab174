/*
 * Wraps a connection created at construction time and exposes it, together with a properties file,
 * through the IPolyConnectionResourceBOC interface. The constructor asks the supplied factory for
 * a new connection built from the session and logger factory. getHttp and setClientInfo delegate
 * to that connection, and getConnection and getConnectionObject return it. getConnectionType
 * returns a fixed string rather than a value read from the connection.
 */
using System;
using java;
using java.lang;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.api.connection.resource;
using dramevel.ip.bi.bics.poly.api.logging;
using dramevel.ip.bi.bics.poly.conn.boc.api.conn;
using dramevel.ip.bi.bics.poly.boc.sac.api;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.poly.impl.boc.conn
{
    [Modifiers(Modifiers.Super)]
    [ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResourceBOC"})]
    internal sealed class BoclyConnectionResource: java.lang.Object, IPolyConnectionResourceBOC
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IPolyPropertiesFile properties;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IBocConnection connection;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(36)]
        object IPolyConnectionResourceBOC.getHttp()
        {
            return getHttp();
        }

        public IHttp getHttp()
        {
            return connection.getHttp();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 161, 104, 103, 111})]
        public BoclyConnectionResource(IBocConnectionFactory connectionFactory, IPolyPropertiesFile properties, ISacSession boSession, IPolyLoggerFactory loggerFactory)
        {
            this.properties = properties;
            // The connection is created here, so a failure in newConnection surfaces from the
            // constructor and no resource object is produced.
            connection = connectionFactory.newConnection(boSession, loggerFactory);
        }
        public string getConnectionType()
        {
            return "SAC";
        }
        public IPolyPropertiesFile getProperties()
        {
            return properties;
        }
        public IPolyCloseable getConnectionObject()
        {
            // Returns the same object as getConnection, typed as a closeable.
            return connection;
        }
        public IBocConnection getConnection()
        {
            return connection;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{0, 108})]
        public void setClientInfo(IPolyClientInfo clientInfo)
        {
            connection.setClientInfo(clientInfo);
        }
    }
}
