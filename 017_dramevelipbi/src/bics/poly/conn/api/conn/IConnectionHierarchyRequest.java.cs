/*
 * Sends one hierarchy batch request and receives a list of responses. According to the Signature,
 * each response is an IConnResultResponseWithDimensionId.
 */
namespace dramevel.ip.bi.bics.poly.conn.api.conn
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	public interface IConnectionHierarchyRequest
	{
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyHierarchyBatchRequest;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponseWithDimensionId;>;")]
		java.util.List newHierarchies(dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyHierarchyBatchRequest iphbr);
	}

}
