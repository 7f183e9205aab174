/*
 * Joins the result-set member contract with the poly drillable member contract; it adds no
 * members.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member
{
	public interface IMokuDrillableMember :
		dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMemberRs,
		dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember
	{
	}
}
