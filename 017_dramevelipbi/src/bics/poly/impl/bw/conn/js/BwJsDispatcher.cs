/*
 * Sends BW queries to the server by wrapping each poly request in a BW-specific request object and
 * posting it through the inherited dispatch. Each request object is built from the same three
 * connection values: capabilities, INA capability and client info. A single shared instance fixes
 * the endpoints, so every dispatch call here goes to INA_MAIN. Hierarchy batches are the exception
 * and are sent together through INA_BATCH. The measure-member path nests the generic factory's
 * member request inside a BW measure-structure request.
 */
namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js
{
    using dramevel.ip.bi.bics.json.api;
    using dramevel.ip.bi.bics.poly.api.query;
    using dramevel.ip.bi.bics.poly.api.request.member;
    using dramevel.ip.bi.bics.poly.api.request.resultSet;
    using dramevel.ip.bi.bics.poly.api.types;
    using dramevel.ip.bi.bics.poly.impl.bw.request;
    using dramevel.ip.bi.bics.poly.ina.@base.impl.connection;
    using dramevel.ip.bi.bics.poly.ina.req.api;
    
    /// <summary>
    /// <para>This class is responsible for catching queries in our own java wrapper objects and converting them to JSON for INA</para>
    /// <para><b>Thread-safety</b>: This is a stateless object.</para>
    /// <para><b>Technical Notes</b>:</para>
    /// <para>We have <i>two</i> JSON dispatchers.</para>
    /// <para>Firstly, the legacy one is held here, BwJsDispatcher.  A new JSON dispatcher is held in InaRequestFactory.</para>
    /// <para>BwJsDispatcher was created before there was an INA capability to support BW queries, which makes it <i>less</i> functional, but more tailored to BW functionality. </para>
    /// <para>InaRequestFactory was created to support all poly-supporting servers, but it can throw errors for capabilities that aren't supported, so on BW it would need more work to use.</para>
    /// <para>BwJsDispatcher is the only way to make queries to a BW system.</para>
    /// </summary>
    public class BwJsDispatcher : InaConnectionDispatcher
    {
        /// <summary>
        /// The only instance, created by the static constructor; the constructor is private, so
        /// getInstance is the only way to obtain it.
        /// </summary>
        private static BwJsDispatcher instance;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 180, 102})]
        private BwJsDispatcher()
        {
        }
        
        /// <summary>
        /// Batch endpoint used only by getHierarchies, where several requests travel in one call
        /// instead of going through dispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(52)]
        private IInaHttpDispatcher getInaBatch()
        {
            return BwJsHttpDispatcher.INA_BATCH;
        }
        
        [IKVM.Attributes.LineNumberTable(32)]
        static BwJsDispatcher()
        {
            // Created eagerly when the type is initialised, so getInstance never returns null.
            instance = new BwJsDispatcher();
        }
        
        public static BwJsDispatcher getInstance()
        {
            return instance;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(43)]
        protected internal override IInaHttpDispatcher getServerInfo()
        {
            // Supplies the endpoint the base class uses in getServerInfo(IHttp).
            return BwJsHttpDispatcher.SERVER_INFO;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(48)]
        protected internal override IInaHttpDispatcher getInaMain()
        {
            // The base dispatch posts through this endpoint, so every dispatch call in this class
            // targets INA_MAIN.
            return BwJsHttpDispatcher.INA_MAIN;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                7, 121})]
        public override IJsonObject getMembers(IInaConnection connection, IPolyMemberRequest polyRequest)
        {
            // Replaces the base version, which builds its request with the generic factory's
            // newMembersRequest.
            BwJsRequestMember request = new BwJsRequestMember(polyRequest, connection.getCapabilities(), connection.getInaCapability(), connection.getClientInfo());
            return dispatch(connection, request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override java.util.List newMeasureMemberDetails(IInaConnection connection, IPolyQueryId queryId, string measureStructureName, string measureStructureHierarchy, java.util.List presentations)
        {
            /* This is the actual request */
            dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest memberRequest = this.getFactory().newMeasureMemberRequest(connection.getCapabilities(), queryId, measureStructureName, measureStructureHierarchy, connection.getInaCapability(), presentations, connection.getClientInfo());
            // The base version sends the member request, plus an optional properties request, as a
            // list to fetchJs. Here the member request is instead embedded in a single structure
            // request and posted once.
            dramevel.ip.bi.bics.poly.impl.bw.request.BwJsRequestMeasureStructure structureRequest = new BwJsRequestMeasureStructure(connection.getCapabilities(), queryId, measureStructureName, measureStructureHierarchy, connection.getInaCapability(), memberRequest, connection.getClientInfo());
            // The single response is wrapped to keep the base List signature;
            // Collections.singletonList is immutable, so callers cannot add to it.
            return java.util.Collections.singletonList(dispatch(connection, structureRequest));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                19, 121})]
        public virtual IJsonObject getVariableSubmit(IInaConnection connection, IPolyResultSetRequest polyRequest)
        {
            // Not an override: variable submission exists only on this BW dispatcher.
            BwJsRequestVariable request = new BwJsRequestVariable(polyRequest, connection.getCapabilities(), connection.getInaCapability(), connection.getClientInfo());
            return dispatch(connection, request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                24, 121})]
        public virtual IJsonObject getVariableSet(IInaConnection connection, IPolyResultSetRequest polyRequest)
        {
            // Builds the variable-set request from the same result-set request type as submit,
            // then dispatches it like every other single request.
            BwJsRequestVariableSet request = new BwJsRequestVariableSet(polyRequest, connection.getCapabilities(), connection.getInaCapability(), connection.getClientInfo());
            return dispatch(connection, request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                29, 121, 105})]
        public virtual void getVariableCancel(BwJsConnection connection, IPolyResultSetRequest polyRequest)
        {
            // Takes the concrete BwJsConnection rather than IInaConnection, and the dispatch
            // response is discarded.
            BwJsRequestVariableCancel request = new BwJsRequestVariableCancel(polyRequest, connection.getCapabilities(), connection.getInaCapability(), connection.getClientInfo());
            dispatch(connection, request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                35, 121})]
        public override IJsonObject getResultSet(IInaConnection connection, IPolyResultSetRequest polyRequest)
        {
            // Overrides the generic newResultSetRequest path with the BW result-set request.
            BwJsRequestResultSet request = new BwJsRequestResultSet(polyRequest, connection.getCapabilities(), connection.getInaCapability(), connection.getClientInfo());
            return dispatch(connection, request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                40, 113, 125, 63, 6, 168})]
        public virtual java.util.List getHierarchies(IInaConnection connection, IPolyHierarchyBatchRequest hierarchyBatchRequest)
        {
            // Sized to the batch, with one BwJsRequestHierarchy per member request in iteration
            // order. Every entry shares the batch's single dimension name, so three member
            // requests give three requests for the same dimension.
            java.util.ArrayList requests = new java.util.ArrayList(hierarchyBatchRequest.getHierarchyRequests().size());
            java.util.Iterator iterator = hierarchyBatchRequest.getHierarchyRequests().iterator();
            while (iterator.hasNext())
            {
                IPolyMemberRequest memberRequest = ((IPolyMemberRequest)(iterator.next()));
                ((java.util.List)(requests)).add(new BwJsRequestHierarchy(memberRequest, connection.getCapabilities(), hierarchyBatchRequest.getDimensionName(), connection.getInaCapability(), connection.getClientInfo()));
            }
            // Returns the batch endpoint's list result, tagged HIERARCHY_FETCH, instead of a
            // single JSON object.
            return this.getInaBatch().fetchJs(connection.getHttp(), connection.getCallbackFactory(), requests, PolyRequestType.HIERARCHY_FETCH);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                49, 239, 85})]
        public override void close(IInaConnection connection, IPolyQueryId queryId)
        {
            // The close request is built from this dispatcher and the connection; the response is
            // discarded.
            this.dispatch(connection, new BwJsCloseRequest(this, connection));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                73, 232, 80, 242, 48, 230, 81})]
        public virtual IJsonObject getQuerySetup(IInaConnection connection, string queryName, string schemaName)
        {
            // The query is identified by name and schema only, wrapped in a QuerySetupQueryId that
            // is also given this dispatcher.
            BwJsRequestQuerySetup request = new BwJsRequestQuerySetup(new QuerySetupQueryId(this, queryName, schemaName), connection.getCapabilities(), connection.getInaCapability(), connection.getClientInfo());
            return dispatch(connection, request);
        }
    }
}
