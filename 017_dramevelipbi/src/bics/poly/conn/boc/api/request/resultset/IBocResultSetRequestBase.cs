/*
 * Base for result-set requests of this connection type; it gives the underlying request as an
 * IPolyBaseRequest.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.conn.api.request.resultSet;

namespace dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset {
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.boc.api.request.IBocRequest" })]
	public interface IBocResultSetRequestBase : IBocRequest, IConnRequest{

		IPolyBaseRequest getPolyRequest();

	}
}
