/*
 * Turns poly requests into INA JSON requests built by the shared factory from InaRequestService
 * and sends them to the server. Subclasses supply two endpoints: a server-info endpoint and a main
 * endpoint. Most public methods build one request and pass it to dispatch, which posts and checks
 * it through the main endpoint and returns the JSON result. Measure member details instead send a
 * one- or two-element list through fetchJs. Server info is fetched as a raw HTTP response.
 */
namespace dramevel.ip.bi.bics.poly.ina.@base.impl.connection
{
    using dramevel.ip.bi.bics.http.api;
    using dramevel.ip.bi.bics.json.api;
    using dramevel.ip.bi.bics.poly.api.query;
    using dramevel.ip.bi.bics.poly.api.request.member;
    using dramevel.ip.bi.bics.poly.api.request.resultSet;
    using dramevel.ip.bi.bics.poly.ina.req.api;
    using dramevel.ip.bi.bics.poly.ina.req.api.type;
    using dramevel.ip.bi.bics.poly.ina.req.impl.service;
    
    /// <summary>
    /// <para>An <b>abstract</b> builder for requesting types of data from a server.</para>
    /// <para><b>Thread-safety</b>: This is a stateless object.</para>
    /// <para>For a discussion about how this differs from the InaRequestFactory, see: BwJsDispatcher.</para>
    /// </summary>
    public abstract class InaConnectionDispatcher : java.lang.Object
    {
        /// <summary>
        /// Endpoint used only by getServerInfo(IHttp) below.
        /// </summary>
        protected internal abstract IInaHttpDispatcher getServerInfo();
        
        /// <summary>
        /// Endpoint used by dispatch and by newMeasureMemberDetails, so overriding it redirects
        /// nearly every request.
        /// </summary>
        protected internal abstract IInaHttpDispatcher getInaMain();
        
        /// <summary>
        /// measureStructureName and measureStructureHierarchy are strings since they could be either dash strings or Datasource\\Hierarchy names.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List newMeasureMemberDetails(IInaConnection connection, IPolyQueryId queryId, string measureStructureName, string measureStructureHierarchy, java.util.List presentations)
        {
            // Capacity 2: the member request is always added, and a properties request only when
            // the server reports the capability.
            java.util.ArrayList requests = new java.util.ArrayList(2);
            IInaRequest memberRequest = this.getFactory().newMeasureMemberRequest(connection.getCapabilities(), queryId, measureStructureName, measureStructureHierarchy, connection.getInaCapability(), presentations, connection.getClientInfo());
            ((java.util.List)(requests)).add(memberRequest);
            // Without VIRTUAL_DATA_SOURCE_STRUCTURE_MEMBERS, only the member request is sent.
            if (connection.getCapabilities().contains(InaCapabilityType.VIRTUAL_DATA_SOURCE_STRUCTURE_MEMBERS))
            {
                IInaRequest propertiesRequest = this.getFactory().newMeasureMemberPropertiesRequest(connection.getCapabilities(), queryId, connection.getClientInfo());
                ((java.util.List)(requests)).add(propertiesRequest);
            }
            // Both requests go out together in one fetchJs call tagged MEMBER_FETCH, and the list
            // of results is returned.
            return getInaMain().fetchJs(((IInaConnection)connection).getHttp(), ((IInaConnection)connection).getCallbackFactory(), requests, dramevel.ip.bi.bics.poly.api.types.PolyRequestType.MEMBER_FETCH);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(70)]
        protected internal virtual IInaRequestFactory getFactory()
        {
            // Every request builder in this class goes through here, so a subclass overriding it
            // changes all generic requests at once.
            return InaRequestService.INSTANCE.getFactory();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(66)]
        protected internal virtual IJsonObject dispatch(IInaConnection connection, IInaRequest request)
        {
            // Single-request path shared by every method that returns one JSON object; subclasses
            // reach it too.
            return getInaMain().postAndCheckJs(connection.getHttp(), connection.getCallbackFactory(), request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 168, 134})]
        protected internal InaConnectionDispatcher()
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(31)]
        public virtual IHttpResponse getServerInfo(IHttp http)
        {
            // Needs only an IHttp, so no capabilities or client info are sent. It issues a GET
            // tagged SERVER_INFO and returns the raw response rather than JSON.
            return getServerInfo().fetch(http, null, null, "SERVER_INFO", HttpMethod.GET, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(46)]
        public virtual IJsonObject newFormulaFunctions(IInaConnection connection)
        {
            // Formula-function requests carry only capabilities and client info, with no INA
            // capability.
            return dispatch(connection, getFactory().newFormulaFunctionsRequest(connection.getCapabilities(), connection.getClientInfo()));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(50)]
        public virtual IJsonObject getResultSet(IInaConnection connection, IPolyResultSetRequest polyRequest)
        {
            return dispatch(connection, getFactory().newResultSetRequest(connection.getCapabilities(), polyRequest, connection.getInaCapability(), connection.getClientInfo()));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(54)]
        public virtual IJsonObject getLevels(IInaConnection connection, IPolyLevelRequest polyRequest, IPolyQueryId queryId)
        {
            // The query id is passed separately from the level request to the factory.
            return dispatch(connection, getFactory().newLevelsRequest(connection.getCapabilities(), polyRequest, queryId, connection.getClientInfo()));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(58)]
        public virtual IJsonObject getMembers(IInaConnection connection, IPolyMemberRequest polyRequest)
        {
            return dispatch(connection, getFactory().newMembersRequest(connection.getCapabilities(), polyRequest, connection.getInaCapability(), true, connection.getClientInfo()));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                12, 127, 1})]
        public virtual void close(IInaConnection connection, IPolyQueryId queryId)
        {
            // The response from the close request is discarded.
            dispatch(connection, getFactory().newCloseRequest(connection.getCapabilities(), queryId, connection.getClientInfo()));
        }
    }
}
