/*
 * Attribute member type; adds no members to those of IPolyMember.
 */
namespace dramevel.ip.bi.bics.poly.api.query.member.attribute
{
	public interface IPolyAttributeMember :
		dramevel.ip.bi.bics.poly.api.query.member.IPolyMember
	{
	}
}
