/*
 * Marker interface for member values; it declares no members.
 */
namespace dramevel.ip.bi.bics.poly.api.query.member
{
	public interface IPolyMemberValue
	{
	}
}
