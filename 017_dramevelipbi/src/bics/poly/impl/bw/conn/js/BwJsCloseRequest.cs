/*
 * Builds the INA request that BwJsDispatcher's close operation sends over a connection. getType
 * reports CLOSE, and getPurpose reuses that type's text. newJson produces a fixed Analytics Close
 * action and adds a ClientInfo entry when the connection has client information.
 */
namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js {
    using System.Runtime.CompilerServices;

    using IKVM.Attributes;

    using java.lang;
    using dramevel.ip.bi.bics.json.api;
    using dramevel.ip.bi.bics.poly.ina.@base.impl.connection;
    using dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic;

    [SourceFile("BwJsDispatcher.java")]
    [EnclosingMethod("dramevel.ip.bi.bics.poly.impl.bw.conn.js.BwJsDispatcher", "close", "(Ldramevel.ip.bi.bics.poly.ina.base.impl.connection.IInaConnection;Ldramevel.ip.bi.bics.poly.api.query.IPolyQueryId;)V")]
    [Modifiers(Modifiers.Super)]
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest"})]
    [InnerClass(null, 0)]
    internal sealed class BwJsCloseRequest : Object, dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest {
        [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
        internal BwJsDispatcher dispatcher;
        // Read on every newJson call, so the client information is taken when the JSON is built,
        // not when the request is created.
        [Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
        private dramevel.ip.bi.bics.poly.ina.@base.impl.connection.IInaConnection connection;
    
        [LineNumberTable(112)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType getType()
        {
            return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.CLOSE;
        }
        
        [LineNumberTable(99)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BwJsCloseRequest(BwJsDispatcher owner, dramevel.ip.bi.bics.poly.ina.@base.impl.connection.IInaConnection inaConnection)
            : base() {
            dispatcher = owner;
            connection = inaConnection;
        }
        
        [LineNumberTable(new byte[] { 
            53, 107, 112, 159, 2
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IJsonObject newJson() {
            // The Close action and its data area come from fixed text; only the ClientInfo entry
            // below depends on the connection.
            IJsonObject jsonObject = InaJsonServiceFactory.newJsonObject("{\"Analytics\":{\"Actions\":[{\"DataAreas\":[\"MY_DATA_AREA\"],\"Type\":\"Close\"}]}}");
            // When getClientInfo returns null, the ClientInfo key is left out entirely rather than
            // set to null.
            if(connection.getClientInfo()!=null) {
                jsonObject.put("ClientInfo", InaReqFactoryClientInfo.INSTANCE.newJson(
                connection.getClientInfo()));
            }
            return jsonObject;
        }
        
        [LineNumberTable(117)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getPurpose() {
            // The purpose text is the string form of the CLOSE request type.
            return getType().ToString();
        }
    }
}
