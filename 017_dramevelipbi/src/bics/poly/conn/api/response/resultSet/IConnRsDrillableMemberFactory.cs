/*
 * Returned by newMemberFactory on a dimension or on a measure structure. Its newMemberContainer
 * then yields the container that holds the members of type T.
 */
using System;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.conn.api.factory;

namespace dramevel.ip.bi.bics.poly.conn.api.response.resultSet {
	
	[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>Ljava/lang/Object;")]
	public interface IConnRsDrillableMemberFactory {

		[Signature("()Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsDrillableMemberContainer<TT;>;")]
		IConnRsDrillableMemberContainer newMemberContainer();

	}
}
