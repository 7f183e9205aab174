/*
 * Builds the member collection for a result set by passing the per-axis member and root-node maps,
 * gathered through the base class, to a PipeMemberCollection together with the result-set state.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.memberFiller
{
	using java.lang;
	using dramevel.ip.bi.bics.poly.api.response.member;
	using dramevel.ip.bi.bics.poly.api.response.resultSet;
	using dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.collection;
	using IKVM.Attributes;
	
	[Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/memberFiller/AbstractPipeMemberFiller<TDimensionT;TMemberT;TAttributeMemberT;>;")]
	public class PipeMemberFillerRs : AbstractPipeMemberFiller
	{
		[LineNumberTable((ushort)10)]
		public PipeMemberFillerRs()
		{
		}

		[Signature("(Lcom/sap/ip/bi/bics/poly/api/response/resultSet/PolyResultSetState;)Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<TMemberT;>;")]
		[LineNumberTable((ushort)14)]
		public override IPolyMemberCollection createMemberCollection(PolyResultSetState state)
		{
			// The maps hold whatever enterAxis, addMembers and addRootNodes have put into them up
			// to this call, so every axis should be filled before it is made.
			return new PipeMemberCollection(members, rootNodes, state);
		}
	}

}
