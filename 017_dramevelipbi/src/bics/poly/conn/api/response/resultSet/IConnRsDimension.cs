/*
 * Describes a dimension on a result-set axis: it is drillable and identifiable, and it lists its
 * IConnRsAttribute values. newMemberFactory combines a dimension member factory with an attribute
 * member factory. Its container then yields the dimension's members and its root nodes.
 */
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.conn.api.factory;


namespace dramevel.ip.bi.bics.poly.conn.api.response.resultSet {
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnRsDrillable" })]
	public interface IConnRsDimension : IConnRsDrillable, IPolyIdentifiable {

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsAttribute;>;")]
		List getAttributes();

		// In the Java form the returned factory shares T with the dimension factory, while the
		// attribute factory may use any IPolyAttributeMember subtype.
		[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>(Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForDimension<TT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForAttributeMembers<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsDrillableMemberFactory<TT;>;")]
		IConnRsDrillableMemberFactory newMemberFactory(IConnMemberFactoryForDimension icmffd, IConnMemberFactoryForAttributeMembers icmffam);
		
	}
}
