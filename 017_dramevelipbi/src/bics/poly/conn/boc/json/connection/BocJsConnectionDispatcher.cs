/*
 * Specializes the INA connection dispatcher for the JSON connection. It fills in the two endpoint
 * dispatchers the base class asks for and adds a query-setup call. A shared instance is created
 * when the class is first used and returned by getInstance. getQuerySetup builds a request from
 * the connection's capabilities and client info through the inherited factory and sends it through
 * the inherited dispatch method.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;

using global::java.lang;
using global::dramevel.ip.bi.bics.poly.conn.boc.json.connection;
using global::dramevel.ip.bi.bics.poly.ina.@base.impl.connection;
using global::dramevel.ip.bi.bics.json.api;
namespace dramevel.ip.bi.bics.poly.conn.boc.json.connection
{
    public class BocJsConnectionDispatcher : global::dramevel.ip.bi.bics.poly.ina.@base.impl.connection.InaConnectionDispatcher
    {
        /// <summary>
        /// Set once by the static constructor and returned by getInstance. The public constructor
        /// can still create separate instances.
        /// </summary>
        [Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
        private static global::dramevel.ip.bi.bics.poly.conn.boc.json.connection.BocJsConnectionDispatcher instance;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void initializeStatics()
        {
        }
        public static global::dramevel.ip.bi.bics.poly.conn.boc.json.connection.BocJsConnectionDispatcher getInstance()
        {
            return BocJsConnectionDispatcher.instance;
        }
        /// <summary>
        /// Reads the capabilities and client info from the connection first, so the request the
        /// factory builds matches that connection. It then returns whatever JSON object dispatch
        /// produces for that request. connection must not be null, because both reads happen before
        /// anything is sent.
        /// </summary>
        [LineNumberTable(26), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.json.api.IJsonObject getQuerySetup(dramevel.ip.bi.bics.poly.ina.@base.impl.connection.IInaConnection connection, string queryName, string schemaName)
        {
            return this.dispatch(connection, this.getFactory().newQuerySetupRequest(connection.getCapabilities(), queryName, schemaName, connection.getClientInfo()));
        }
        [LineNumberTable(8), MethodImpl(MethodImplOptions.NoInlining)]
        public BocJsConnectionDispatcher()
        {
        }
        /// <summary>
        /// Runs before the first use of the class, so getInstance never sees the field unset.
        /// </summary>
        [LineNumberTable(9)]
        static BocJsConnectionDispatcher()
        {
            BocJsConnectionDispatcher.instance = new global::dramevel.ip.bi.bics.poly.conn.boc.json.connection.BocJsConnectionDispatcher();
        }
        /// <summary>
        /// Endpoint the base dispatcher uses for server-info calls. It is a shared constant from
        /// BocJsHttpDispatcher, not a new object per call.
        /// </summary>
        [LineNumberTable(17), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override dramevel.ip.bi.bics.poly.ina.@base.impl.connection.IInaHttpDispatcher getServerInfo()
        {
            return BocJsHttpDispatcher.SERVER_INFO;
        }
        /// <summary>
        /// Endpoint the base dispatcher uses for main INA calls, also a shared constant from
        /// BocJsHttpDispatcher.
        /// </summary>
        [LineNumberTable(22), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override dramevel.ip.bi.bics.poly.ina.@base.impl.connection.IInaHttpDispatcher getInaMain()
        {
            return BocJsHttpDispatcher.INA_MAIN;
        }
    }
}
