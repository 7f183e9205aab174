/*
 * Backend connection that hands every request (result sets, members, query setup, variable
 * handling, hierarchies, query close) to the BwJsDispatcher singleton, passing itself so the
 * dispatcher can reach its HTTP access and capabilities. JSON returned by the dispatcher is
 * wrapped into responses by the response factory from InaResponseFactoryService, or into
 * BwJsQuerySetup objects for setup and variable calls. HTTP access and the capability set are
 * fixed at construction. The callback factory and client info are set afterwards through setters
 * and stay null until then.
 */
using System.ComponentModel;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.capabilities.connection;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.api.connection.resource;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.request.member;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.conn.api.conn;
using dramevel.ip.bi.bics.poly.conn.api.querySetup;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using dramevel.ip.bi.bics.poly.ina.@base.impl.connection;
using dramevel.ip.bi.bics.poly.ina.req.api;
using dramevel.ip.bi.bics.poly.ina.req.api.type;
using dramevel.ip.bi.bics.poly.ina.res.api;
using dramevel.ip.bi.bics.poly.ina.res.impl.service;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.conn.IConnection", "dramevel.ip.bi.bics.poly.api.connection.resource.IPolyCloseable", "dramevel.ip.bi.bics.poly.ina.base.impl.connection.IInaConnection", "dramevel.ip.bi.bics.poly.conn.api.conn.IConnectionVariableSubmit", "dramevel.ip.bi.bics.poly.conn.api.conn.IConnectionHierarchyRequest" })]
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/conn/api/conn/IConnection<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyResultSetRequest;Lcom/sap/ip/bi/bics/poly/api/request/member/IPolyMemberRequest;Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;>;Lcom/sap/ip/bi/bics/poly/api/connection/resource/IPolyCloseable;Lcom/sap/ip/bi/bics/poly/ina/base/impl/connection/IInaConnection;Lcom/sap/ip/bi/bics/poly/conn/api/conn/IConnectionVariableSubmit;Lcom/sap/ip/bi/bics/poly/conn/api/conn/IConnectionHierarchyRequest;")]
	public class BwJsConnection : Object, IConnection, IPolyCloseable, IInaConnection, IConnectionVariableSubmit, IConnectionHierarchyRequest
	{
		// Stays null until setCallbackFactory is called; the constructor sets it to null
		// explicitly.
		private IPolyConnectionCallback factory;

		private readonly IHttp http;

		[Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
		private readonly Set capabilities;

		private IPolyClientInfo clientInfo;

		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
		public virtual Set getCapabilities()
		{
			return capabilities;
		}

		public virtual IInaCapability getInaCapability()
		{
			// Builds a new capability wrapper around this connection on every call.
			return new BwJsInaCapability(this);
		}

		public virtual IPolyClientInfo getClientInfo()
		{
			return clientInfo;
		}

		private IInaResponseFactory getFactory()
		{
			// Looked up from the service singleton on each call rather than cached in a field.
			return InaResponseFactoryService.INSTANCE.getFactory();
		}

		private string getMeasureStructureId(IPolyResultSetRequest request)
		{
			// Null when the request's layout has no measure structure. In that case the result
			// response gets a null measure structure id, the same as member requests get.
			IPolyMeasureStructure measureStructure = InaUtils.getMeasureStructure(request.getLayout());
			return measureStructure == null ? null : measureStructure.getId();
		}

		public virtual IConnResultResponse newResultSet(IPolyResultSetRequest resultSetRequest)
		{
			// The dispatcher fetches the result set through this connection, and the factory then
			// wraps the JSON together with the measure structure id.
			return getFactory().newResultResponse(BwJsDispatcher.getInstance().getResultSet(this, resultSetRequest), getMeasureStructureId(resultSetRequest));
		}

		public virtual IConnResultResponse newMembers(IPolyMemberRequest memberRequest)
		{
			return getFactory().newResultResponse(BwJsDispatcher.getInstance().getMembers(this, memberRequest), null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IConnResultResponse newResultSet(object o)
		{
			return newResultSet((IPolyResultSetRequest)o);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IConnResultResponse newMembers(object o)
		{
			return newMembers((IPolyMemberRequest)o);
		}

		[Signature("(Lcom/sap/ip/bi/bics/http/api/IHttp;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;)V")]
		public BwJsConnection(IHttp http, Set capabilities)
		{
			factory = null;
			this.http = http;
			this.capabilities = capabilities;
		}

		public virtual void setCallbackFactory(IPolyConnectionCallback factory)
		{
			this.factory = factory;
		}

		public virtual IPolyConnectionCallback getCallbackFactory()
		{
			return factory;
		}

		public virtual IConnQuerySetup newQuerySetup(string publicQueryId)
		{
			// The query setup is requested by public id alone, with null as the dispatcher's third
			// argument.
			return new BwJsQuerySetup(this, BwJsDispatcher.getInstance().getQuerySetup(this, publicQueryId, null));
		}

		[Signature("(Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyHierarchyBatchRequest;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponseWithDimensionId;>;")]
		public virtual List newHierarchies(IPolyHierarchyBatchRequest hierarchyBatchRequest)
		{
			// Sized from the number of hierarchy requests, but one response is added per JSON
			// object the dispatcher returns, in the dispatcher's order. The list length therefore
			// follows the dispatcher's output, not the request count.
			List list = new ArrayList(hierarchyBatchRequest.getHierarchyRequests().size());
			Iterator iterator = BwJsDispatcher.getInstance().getHierarchies(this, hierarchyBatchRequest).iterator();
			while (iterator.hasNext())
			{
				IJsonObject jsonObject = (IJsonObject)iterator.next();
				list.add((object)getFactory().newResultResponseWithDimensionId(jsonObject, null));
			}
			return list;
		}

		public virtual IConnQuerySetup submitVariables(IPolyResultSetRequest request)
		{
			// Submits the request's variables and wraps the resulting setup JSON into a fresh
			// query setup.
			return new BwJsQuerySetup(this, BwJsDispatcher.getInstance().getVariableSubmit(this, request));
		}

		public virtual IConnQuerySetup setVariables(IPolyResultSetRequest request)
		{
			// Same shape as submitVariables but uses the dispatcher's variable-set operation.
			return new BwJsQuerySetup(this, BwJsDispatcher.getInstance().getVariableSet(this, request));
		}

		public virtual void cancelVariables(IPolyResultSetRequest request)
		{
			// Any result of the dispatcher call is discarded; the caller gets nothing back.
			BwJsDispatcher.getInstance().getVariableCancel(this, request);
		}

		[Signature("<MetaDataT::Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyQueryMetaData;>(Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyMetaDataFactory<TMetaDataT;>;)Ljava/util/List<TMetaDataT;>;")]
		public virtual List getAvailableMetaDataObjects(IPolyMetaDataFactory metaDataFactory)
		{
			// Collections.emptyList gives an immutable empty list, so callers cannot add to it.
			return Collections.emptyList();
		}

		public virtual void closeConnection(IPolyQueryId queryId)
		{
			// Ends the query identified by queryId through the dispatcher.
			BwJsDispatcher.getInstance().close(this, queryId);
		}

		public virtual IPolyCapabilitiesConnection getConnectionCapabilities()
		{
			// Builds a new capabilities object around this connection on every call.
			return new BwJsConnectionCapabilities(this);
		}

		public virtual IHttp getHttp()
		{
			return http;
		}

		public virtual void close()
		{
		}

		public virtual void setClientInfo(IPolyClientInfo clientInfo)
		{
			this.clientInfo = clientInfo;
		}
	}
}
