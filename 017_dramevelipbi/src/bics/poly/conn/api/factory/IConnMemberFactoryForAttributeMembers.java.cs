/*
 * Creates a list of attribute members of type AttributeMemberT from one int argument. The
 * Signature binds the element type to IPolyAttributeMember.
 */
namespace dramevel.ip.bi.bics.poly.conn.api.factory
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Signature("<AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>Ljava/lang/Object;")]
	public interface IConnMemberFactoryForAttributeMembers
	{
		[Signature("(I)Ljava/util/List<TAttributeMemberT;>;")]
		java.util.List newAttributeMemberList(int i);
	}

}
