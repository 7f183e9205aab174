/*
 * Base for member values whose identity is their KEY presentation: getKey, ToString, equals and
 * hashCode all go through getValue(Presentation.KEY). This base answers null for every
 * presentation, so subclasses must supply the actual values.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.provider.obj.member.value;
using java.lang;
using java.util;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.value
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue"
	})]
	public abstract class AbstractMokuMemberValue : java.lang.Object, IMokuMemberValue, IPolyMemberValue
	{
		
		[LineNumberTable((ushort)14)]
		public virtual string getKey()
		{
			return this.getValue(Presentation.KEY);
		}

		[LineNumberTable((ushort)5)]
		public AbstractMokuMemberValue()
		{
		}

		[NameSig("toString", "()Ljava.lang.String;"), LineNumberTable((ushort)19)]
		[HideFromReflection]
		public override string ToString()
		{
			return this.getKey();
		}

		[LineNumberTable(new byte[]
		{
			159,
			167,
			98,
			127,
			13
		}), HideFromReflection]
		public override int hashCode()
		{
			int hash = 1;
			// A null key gives a hash of 31; equal keys give equal hashes, which keeps this
			// consistent with equals.
			hash = 31 * hash + ((this.getValue(Presentation.KEY) != null) ? this.getValue(Presentation.KEY).GetHashCode() : 0);
			return hash;
		}

		[HideFromReflection, LineNumberTable(new byte[]
		{
			159,
			174,
			103,
			130,
			102,
			130,
			107,
			130,
			103,
			112,
			112,
			130,
			127,
			1,
			130
		})]
		public override bool equals(object obj)
		{
			// Any IMokuMemberValue can compare equal, not only subclasses. Two values are equal
			// when their keys are equal or both null, and other presentations are ignored.
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			if (!(obj is IMokuMemberValue))
			{
				return false;
			}
			IMokuMemberValue mokuMemberValue = (IMokuMemberValue)obj;
			if (this.getValue(Presentation.KEY) == null)
			{
				if (mokuMemberValue.getValue(Presentation.KEY) != null)
				{
					return false;
				}
			}
			else if (!this.getValue(Presentation.KEY).Equals(mokuMemberValue.getValue(Presentation.KEY)))
			{
				return false;
			}
			return true;
		}

		[Modifiers(Modifiers.Public | Modifiers.Abstract), HideFromReflection]
		public abstract string getFilterValue();

		[HideFromReflection, Modifiers(Modifiers.Public | Modifiers.Abstract)]
		public abstract MemberKeyType getKeyType();

		// Default for all presentations: a subclass that keeps it has a null key, and ToString
		// returns null.
		public virtual string getValue(Presentation presentation)
		{
			return null;
		}
	}
}
