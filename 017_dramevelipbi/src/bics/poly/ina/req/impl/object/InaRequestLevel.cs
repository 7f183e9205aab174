/*
 * Builds a hierarchy-level request: the constructor passes the HIERARCHY_LEVEL request type and
 * shared settings to the base class and keeps the level request. That level request later feeds
 * the layout, and the JSON is built by a shared factory that reads this object.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object;

using System.Collections.Generic;
using java.util;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.variable;
using dramevel.ip.bi.bics.poly.api.request;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.hierarchy;
using dramevel.ip.bi.bics.poly.ina.req.impl.type;
using dramevel.ip.bi.bics.json.api;

sealed partial class InaRequestLevel : AbstractInaBaseRequest
{
	private readonly IPolyLevelRequest levelRequest;

	public InaRequestLevel(
					Set/*<InaCapabilityType>*/ capabilities,
					IPolyLevelRequest levelRequest,
					IPolyQueryId queryId,
					IPolyClientInfo clientInfo
	) : base( InaJsRequestType.HIERARCHY_LEVEL, capabilities, queryId, clientInfo)
	{
		this.levelRequest = levelRequest;
	} 

	public override IInaLayout newLayout()
	{
		// Each layout gets a query id from newQueryId() rather than the id passed to the
		// constructor.
		return new InaLevelLayout( capabilities, levelRequest, newQueryId() );
	}
	
	public override IJsonObject newJson()
	{
		// The singleton factory receives this whole request, so it can read the level request and
		// base settings.
		return InaReqLevelFactory.INSTANCE.newJson( this );
	}
	
	protected internal override List/*<? extends IPolyVariable>*/ getPolyVariables()
	{
		// A level request carries no variables, so an empty list is returned.
		return Collections.emptyList();
	}
}
