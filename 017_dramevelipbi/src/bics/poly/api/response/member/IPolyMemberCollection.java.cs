/*
 * Holds the drillable members of a result, read per axis, together with a result-set state and an
 * emptiness check. The type parameter MemberT, bound to IPolyDrillableMember, fixes the element
 * type of both lists and the return type of getMember. The raw List and the IPolyDrillableMember
 * return type do not enforce MemberT at compile time.
 */
namespace dramevel.ip.bi.bics.poly.api.response.member
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Signature("<MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>Ljava/lang/Object;")]
	public interface IPolyMemberCollection
	{
		dramevel.ip.bi.bics.poly.api.response.resultSet.PolyResultSetState getState();

		[Signature("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;I)Ljava/util/List<TMemberT;>;")]
		java.util.List getMemberList(dramevel.ip.bi.bics.poly.api.util.PolyAxis pa, int i);

		[Signature("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;I)Ljava/util/List<TMemberT;>;")]
		java.util.List getRootNodes(dramevel.ip.bi.bics.poly.api.util.PolyAxis pa, int i);

		[Signature("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;II)TMemberT;")]
		dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember getMember(dramevel.ip.bi.bics.poly.api.util.PolyAxis pa, int i1, int i2);

		bool isEmpty();
	}

}
