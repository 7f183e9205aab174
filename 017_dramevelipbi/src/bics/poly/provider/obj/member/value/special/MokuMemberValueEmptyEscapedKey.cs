/*
 * Special member value for an empty key. The key and the filter value are both "#", the key type
 * is EMPTY_KEY, and the special identifier is the escaped form of "#".
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.value.special
{
	public class MokuMemberValueEmptyEscapedKey : AbstractMokuMemberValueSpecial
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(5)]
		public MokuMemberValueEmptyEscapedKey()
		{
		}
		public override string getKey()
		{
			return "#";
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(14)]
		public override MemberKeyType getKeyType()
		{
			return MemberKeyType.EMPTY_KEY;
		}
		public override string getSpecialValueIdentifier()
		{
			// The C# literal is two characters: a backslash followed by '#'.
			return "\\#";
		}
		public override string getFilterValue()
		{
			return "#";
		}
	}
}
