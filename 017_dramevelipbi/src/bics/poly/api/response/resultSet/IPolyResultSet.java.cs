/*
 * Exposes one result set: tuples per axis, a flat list of data cells, the member collection, its
 * state, and a list of query ids from getSourcesWithDuplicateMeasures. According to the Signature,
 * TupleT and DataCellT type the tuple and cell lists. The member collection is typed with a
 * wildcard over IPolyDrillableMember.
 */
namespace dramevel.ip.bi.bics.poly.api.response.resultSet
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Signature("<TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>Ljava/lang/Object;")]
	public interface IPolyResultSet
	{
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;)Ljava/util/List<TTupleT;>;")]
		java.util.List getTuples(dramevel.ip.bi.bics.poly.api.util.PolyAxis pa);

		[Signature("()Ljava/util/List<TDataCellT;>;")]
		java.util.List getDataCells();

		[Signature("()Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<+Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>;")]
		dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection getMemberCollection();

		PolyResultSetState getResultSetState();

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;>;")]
		java.util.List getSourcesWithDuplicateMeasures();
	}

}
