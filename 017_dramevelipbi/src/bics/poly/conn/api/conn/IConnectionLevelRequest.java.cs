/*
 * Requests levels for a query. newLevels takes an IPolyLevelRequest and an IPolyQueryId. It
 * returns the ResponseT fixed by the Signature, which is a subtype of IConnResultResponse.
 */
namespace dramevel.ip.bi.bics.poly.conn.api.conn
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Signature("<ResponseT::Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;>Ljava/lang/Object;")]
	public interface IConnectionLevelRequest
	{
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyLevelRequest;Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;)TResponseT;")]
		dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse newLevels(dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyLevelRequest iplr, dramevel.ip.bi.bics.poly.api.query.IPolyQueryId ipqi);
	}

}
