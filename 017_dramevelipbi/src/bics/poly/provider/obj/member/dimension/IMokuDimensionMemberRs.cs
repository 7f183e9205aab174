/*
 * A drillable result-set member that is also a poly dimension member; it adds no members.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension
{
	public interface IMokuDimensionMemberRs :
		dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember,
		dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMember
	{
	}
}
