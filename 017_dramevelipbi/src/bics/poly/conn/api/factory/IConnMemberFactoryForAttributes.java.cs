/*
 * Creates one attribute member of type MemberT from an untyped object, either alone or with six
 * more strings. Both overloads return the same MemberT, which is bound to IPolyAttributeMember.
 */
namespace dramevel.ip.bi.bics.poly.conn.api.factory
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Signature("<MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>Ljava/lang/Object;")]
	public interface IConnMemberFactoryForAttributes
	{
		[Signature("(Ljava/lang/Object;)TMemberT;")]
		dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember newMember(object o);

		[Signature("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)TMemberT;")]
		dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember newMember(object o, string s1, string s2, string s3, string s4, string s5, string s6);
	}

}
