/*
 * Special member values that answer the key presentation from getKey and give an empty text.
 * MokuMemberValueNullKey is the concrete null-key value, whose key and identifier are both "##".
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.provider.obj.member.value;
using dramevel.ip.bi.bics.poly.provider.obj.member.value.special;
using java.lang;
using java.util;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.value.special
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.provider.obj.member.value.special.IMokuMemberValueSpecial"
	})]
	public abstract class AbstractMokuMemberValueSpecial : AbstractMokuMemberValue, IMokuMemberValueSpecial, IMokuMemberValue, IPolyMemberValue
	{
		
		[HideFromReflection, Modifiers(Modifiers.Public | Modifiers.Abstract)]
		public abstract string getSpecialValueIdentifier();

		[LineNumberTable((ushort)6)]
		public AbstractMokuMemberValueSpecial()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			152,
			107,
			137,
			107,
			134
		}), Modifiers(Modifiers.Public)]
		public override string getValue(Presentation presentation)
		{
			// The base getKey calls getValue(KEY) and this branch calls getKey, so every concrete
			// subclass must override getKey, as the null-key value does.
			if (presentation == Presentation.KEY)
			{
				return this.getKey();
			}
			if (presentation == Presentation.TEXT)
			{
				return "";
			}
			// Presentations other than key and text fall back to the base, which returns null.
			return base.getValue(presentation);
		}
	}
	/// <summary>
	/// Stands for a null key, with key type NULL_KEY and the filter value taken from
	/// IMokuMemberSpecial.NULL_ARGUMENT_VALUE. Since equality goes by key, any two instances are
	/// equal.
	/// </summary>
	public class MokuMemberValueNullKey : AbstractMokuMemberValueSpecial
	{
		[LineNumberTable((ushort)5), Modifiers(Modifiers.Public)]
		public MokuMemberValueNullKey()
		{
		}

		public override string getKey()
		{
			return "##";
		}

		[LineNumberTable((ushort)14), Modifiers(Modifiers.Public)]
		public override MemberKeyType getKeyType()
		{
			return MemberKeyType.NULL_KEY;
		}

		[LineNumberTable((ushort)19), Modifiers(Modifiers.Public)]
		public override string getFilterValue()
		{
			return IMokuMemberSpecial.NULL_ARGUMENT_VALUE;
		}

		public override string getSpecialValueIdentifier()
		{
			return "##";
		}
	}
}
