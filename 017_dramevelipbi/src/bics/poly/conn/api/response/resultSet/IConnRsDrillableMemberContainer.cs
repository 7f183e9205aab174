/*
 * Holds the drillable members from an IConnRsDrillableMemberFactory. It gives both the full member
 * list and the root nodes, each as a list of T bounded by IPolyDrillableMember.
 */
using System;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;

namespace dramevel.ip.bi.bics.poly.conn.api.response.resultSet {
	
	[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>Ljava/lang/Object;")]
	public interface IConnRsDrillableMemberContainer {

		[Signature("()Ljava/util/List<TT;>;")]
		List getMembers();
		
		[Signature("()Ljava/util/List<TT;>;")]
		List getRootNodes();
	}
}
