/*
 * Describes a dimension member that is also a literal member and a query-view literal
 * characteristic member; it declares no members.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension
{
	public interface IMokuDimensionMemberLiteral :
		dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember,
		dramevel.ip.bi.bics.poly.provider.obj.member.literal.IMokuLiteralMember,
		dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicLiteralMember
	{
	}
}
