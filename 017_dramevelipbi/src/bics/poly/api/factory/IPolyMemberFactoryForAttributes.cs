/*
 * Allocates one- and two-dimensional IPolyAttributeMember arrays of a given size. It also creates
 * attribute members from an attribute with either one string or seven.
 */
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member.attribute;

namespace dramevel.ip.bi.bics.poly.api.factory
{
	public interface IPolyMemberFactoryForAttributes
	{
		IPolyAttributeMember[][] allocateAttributeMemberArray2d(int i);
		IPolyAttributeMember[] allocateAttributeMemberArray(int i);
		IPolyAttributeMember newMember(IPolyAttribute ipa, string s);
		IPolyAttributeMember newMember(IPolyAttribute ipa, string s1, string s2, string s3, string s4, string s5, string s6, string s7);
	}
}
