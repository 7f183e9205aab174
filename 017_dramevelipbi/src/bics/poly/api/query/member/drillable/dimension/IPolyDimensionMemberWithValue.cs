/*
 * Dimension member with a value; declares no members beyond IPolyDimensionMember.
 */
namespace dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension
{
	public interface IPolyDimensionMemberWithValue :
		dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMember
	{
	}
}
