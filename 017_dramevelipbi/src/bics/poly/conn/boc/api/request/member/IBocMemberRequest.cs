/*
 * A member request for this connection type; getPolyRequest hands back the IPolyMemberRequest it
 * carries.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.request.member;
using dramevel.ip.bi.bics.poly.conn.api.request.resultSet;

namespace dramevel.ip.bi.bics.poly.conn.boc.api.request.member {
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.boc.api.request.IBocRequest" })]
	public interface IBocMemberRequest : IBocRequest, IConnRequest{

		IPolyMemberRequest getPolyRequest();

	}
}
