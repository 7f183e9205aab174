/*
 * Connects the poly query layer to a model session and an HTTP client, and keeps the session, the
 * HTTP client and the capability set fixed for its lifetime. Result-set, member, level and
 * query-setup requests, as well as per-query closing, go through the BocJsConnectionDispatcher
 * singleton, which always receives this connection as the context. Dispatcher results are wrapped
 * by the response factory from InaResponseFactoryService. Query setup first resolves the model
 * detail through the session, then asks the dispatcher for that model's data source. The callback
 * factory and the client info can be set later; all other state comes from the constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using IKVM.Attributes;
using java;
namespace dramevel.ip.bi.bics.poly.conn.boc.json.connection {
    [Implements(new System.String[]{"dramevel.ip.bi.bics.poly.conn.boc.api.conn.IBocConnection", "dramevel.ip.bi.bics.poly.ina.base.impl.connection.IInaConnection", "dramevel.ip.bi.bics.poly.conn.api.conn.IConnectionLevelRequest"})]
    public class BocJsConnection : java.lang.Object
      , dramevel.ip.bi.bics.poly.conn.boc.api.conn.IBocConnection
      , dramevel.ip.bi.bics.poly.conn.api.conn.IConnection
      , dramevel.ip.bi.bics.poly.api.connection.resource.IPolyCloseable
      , dramevel.ip.bi.bics.poly.ina.@base.impl.connection.IInaConnection
      , dramevel.ip.bi.bics.poly.conn.api.conn.IConnectionLevelRequest
    {
        // Not a final field: it starts as null and only setCallbackFactory replaces it, so
        // getCallbackFactory returns null until that setter has been called.
        private dramevel.ip.bi.bics.poly.api.factory.IPolyConnectionCallback factory;
        // The HTTP client is handed out through getHttp, so the dispatcher and the capability
        // wrappers can share the one given to the constructor.
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private dramevel.ip.bi.bics.http.api.IHttp http;
        // Capabilities are kept as the caller's set, not a copy, and getCapabilities returns that
        // same reference.
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        [Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
        private java.util.Set capabilities;
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private dramevel.ip.bi.bics.poly.boc.sac.api.ISacSession sacSession;
        // The constructor never sets this, so getClientInfo yields null until setClientInfo has
        // been called.
        private dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo clientInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 190, 8, 167, 103, 103, 103})]
        [Signature("(Lcom/sap/ip/bi/bics/http/api/IHttp;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/boc/sac/api/ISacSession;)V")]
        public BocJsConnection(dramevel.ip.bi.bics.http.api.IHttp http, java.util.Set capabilities, dramevel.ip.bi.bics.poly.boc.sac.api.ISacSession sacSession) {
            // This sets the callback factory to null explicitly, so a new connection starts with
            // no callback.
            this.factory = (dramevel.ip.bi.bics.poly.api.factory.IPolyConnectionCallback)null;
            this.http = http;
            this.capabilities = capabilities;
            this.sacSession = sacSession;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(126)]
        private dramevel.ip.bi.bics.poly.ina.res.api.IInaResponseFactory getFactory() {
            // The factory is not cached in a field; each response-building call fetches it again
            // from the shared service instance.
            return dramevel.ip.bi.bics.poly.ina.res.impl.service.InaResponseFactoryService.INSTANCE.getFactory();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {71, 113})]
        private string getMeasureStructureId(dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset.IBocResultSetRequest resultSetRequest) {
            // The measure structure is taken from the request's layout; when the layout has none,
            // the helper's null result leads to a null id.
            dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure measureStructure = dramevel.ip.bi.bics.poly.ina.@base.impl.connection.InaUtils.getMeasureStructure(resultSetRequest.getPolyRequest().getLayout());
            // For example, a layout without a measure structure makes newResultSet pass null as
            // the measure structure id, just as newMembers and newLevels always do.
            return measureStructure != null?measureStructure.getId():(string)null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(87)]
        public virtual dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse newResultSet(dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset.IBocResultSetRequest resultSetRequest) {
            // The dispatcher call runs first and the measure id lookup second, because arguments
            // are evaluated left to right; both read the same request.
            return this.getFactory().newResultResponse(BocJsConnectionDispatcher.getInstance().getResultSet(this, resultSetRequest.getPolyRequest()), this.getMeasureStructureId(resultSetRequest));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(92)]
        public virtual dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse newMembers(dramevel.ip.bi.bics.poly.conn.boc.api.request.member.IBocMemberRequest memberRequest) {
            // Member responses never carry a measure structure, so null is passed as the id.
            return this.getFactory().newResultResponse(BocJsConnectionDispatcher.getInstance().getMembers(this, memberRequest.getPolyRequest()), (string)null);
        }

        public virtual void setCallbackFactory(dramevel.ip.bi.bics.poly.api.factory.IPolyConnectionCallback factory) {
            this.factory = factory;
        }

        public virtual dramevel.ip.bi.bics.poly.api.factory.IPolyConnectionCallback getCallbackFactory() {
            return this.factory;
        }

        public virtual dramevel.ip.bi.bics.poly.boc.sac.api.ISacSession getSacSession() {
            return this.sacSession;
        }

        public virtual dramevel.ip.bi.bics.http.api.IHttp getHttp() {
            return this.http;
        }

        [Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
        public virtual java.util.Set getCapabilities() {
            return this.capabilities;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {31, 114})]
        public virtual dramevel.ip.bi.bics.poly.conn.api.querySetup.IConnQuerySetup newQuerySetup(string publicQueryId) {
            // The model is opened through the session by its public query id, and its detail is
            // read once, then reused both as the setup's model and as the source of the data
            // source name and schema.
            dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelDetail modelDetail = this.sacSession.newModel(publicQueryId).getModelDetail();
            // The dispatcher's query-setup result and the model detail are bundled with this
            // connection into a BocJsConnectionQuerySetup, which is returned.
            return (dramevel.ip.bi.bics.poly.conn.api.querySetup.IConnQuerySetup)new dramevel.ip.bi.bics.poly.conn.boc.json.connection.querySetup.BocJsConnectionQuerySetup(this, modelDetail, BocJsConnectionDispatcher.getInstance().getQuerySetup(this, modelDetail.getDataSource().getName(), modelDetail.getDataSource().getSchema()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(97)]
        public virtual dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse newLevels(dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyLevelRequest levelRequest, dramevel.ip.bi.bics.poly.api.query.IPolyQueryId queryId) {
            // Level requests take the query id separately because, unlike result sets and members,
            // they are not unwrapped from a poly request.
            return this.getFactory().newResultResponse(BocJsConnectionDispatcher.getInstance().getLevels(this, levelRequest, queryId), (string)null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {52, 108})]
        public virtual void closeConnection(dramevel.ip.bi.bics.poly.api.query.IPolyQueryId queryId) {
            // Closes the state for a single query through the dispatcher, which is separate from
            // close(), and that method does nothing.
            BocJsConnectionDispatcher.getInstance().close(this, queryId);
        }

        [Signature("<MetaDataT::Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyQueryMetaData;>(Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyMetaDataFactory<TMetaDataT;>;)Ljava/util/List<TMetaDataT;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {57, 108, 108, 120, 51, 168})]
        public virtual java.util.List getAvailableMetaDataObjects(dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMetaDataFactory metaDataFactory) {
            // Every model the session reports becomes one metadata entry; if the session has no
            // models, the result is an empty list.
            java.util.List availableModels = this.sacSession.getAvailableModels();
            // The list is presized to the model count because the loop adds exactly one element
            // per model.
            java.util.ArrayList arrayList = new java.util.ArrayList(availableModels.size());
            java.util.Iterator iterator = availableModels.iterator();
            while(iterator.hasNext()) {
                // Entries keep the session's iteration order, and each is built by a
                // BocJsMetaDataFactoryNoInaDetails that wraps one model and delegates creation to
                // the caller's factory.
                dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelMetadata sacModelMetadata = (dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelMetadata)(object)iterator.next();
                ((java.util.List)arrayList).add((object)new dramevel.ip.bi.bics.poly.conn.boc.json.response.querySetup.metaData.BocJsMetaDataFactoryNoInaDetails(sacModelMetadata).newMetaData(metaDataFactory));
            }

            return (java.util.List)arrayList;
        }

        // Releases nothing: the HTTP client and the session stay open, and per-query cleanup goes
        // through closeConnection.
        public virtual void close() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(131)]
        public virtual dramevel.ip.bi.bics.poly.api.capabilities.connection.IPolyCapabilitiesConnection getConnectionCapabilities() {
            // A new capabilities wrapper is built on each call and is tied to this connection, not
            // cached.
            return (dramevel.ip.bi.bics.poly.api.capabilities.connection.IPolyCapabilitiesConnection)(object)new BocJsCapabilitiesConnection(this);
        }

        public virtual dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo getClientInfo() {
            return this.clientInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(141)]
        public virtual dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability getInaCapability() {
            // As with getConnectionCapabilities, each call returns a fresh BocJsInaCapability
            // bound to this connection.
            return (dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability)(object)new BocJsInaCapability(this);
        }

        public virtual void setClientInfo(dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo clientInfo) {
            this.clientInfo = clientInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        public virtual dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse newResultSet(object resultSetRequest) {
            // The untyped overload casts and forwards to the typed one, so an argument of another
            // type throws InvalidCastException instead of reaching the dispatcher.
            return this.newResultSet((dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset.IBocResultSetRequest)resultSetRequest);
        }

        [Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse newMembers(object memberRequest) {
            // This uses the same cast-and-forward pattern as the untyped newResultSet, with member
            // requests in place of result-set requests.
            return this.newMembers((dramevel.ip.bi.bics.poly.conn.boc.api.request.member.IBocMemberRequest)memberRequest);
        }
    }
}
