/*
 * Joins the public request interface with capability checks. It adds what building a request
 * needs: a layout, a query id, two request type values, a purpose string, client info, and the
 * request as an IJsonObject.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaBaseRequest", "dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest"})]
	public interface IInaRequestExtended : dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaBaseRequest, dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest {
		 
		dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLayout newLayout();

		 
		dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaQueryId newQueryId();

		 
		// There are two type getters: getRequestType returns the impl-side InaJsRequestType, while
		// getType returns the public InaRequestType.
		dramevel.ip.bi.bics.poly.ina.req.impl.type.InaJsRequestType getRequestType();

		 
		dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType getType();

		 
		dramevel.ip.bi.bics.json.api.IJsonObject newJson();

		 
		string getPurpose();

		 
		dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo getClientInfo();
	}
}
