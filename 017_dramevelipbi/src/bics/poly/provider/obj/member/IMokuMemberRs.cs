/*
 * Gathers the query-view characteristic member, info object member and poly member contracts into
 * one type with no members of its own.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member
{
	public interface IMokuMemberRs :
		dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase,
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase,
		dramevel.ip.bi.bics.poly.api.query.member.IPolyMember
	{
	}
}
