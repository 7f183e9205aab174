/*
 * Folded dimension member; a subtype of IPolyDimensionMember with no added members.
 */
namespace dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension
{
	public interface IPolyDimensionMemberFolded :
		dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMember
	{
	}
}
