/*
 * A result-set request for this connection type. It declares getPolyRequest again with
 * IPolyResultSetRequest as the return, beside the base's IPolyBaseRequest form.
 */
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.conn.api.request.resultSet;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset {
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset.IBocResultSetRequestBase" })]
	public interface IBocResultSetRequest : IBocResultSetRequestBase, IBocRequest, IConnRequest{

		IPolyResultSetRequest getPolyRequest();

	}
}
