/*
 * Base for unit definitions that pairs a unit type and position with a display text and a currency
 * flag, all fixed at construction. Subclasses supply the default scaling factor and decimal
 * places. Equality and hash code use only position, text and type, so two definitions that differ
 * only in the currency flag or in their subclass are equal.
 */
using System.Runtime.CompilerServices;

using java;
using java.lang;

using dramevel.ip.bi.bics.poly.api.types;

using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.unit
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.measure.unit.IMokuUnitDefinition" })]
	public abstract class AbstractMokuUnitDefinition : java.lang.Object, IMokuUnitDefinition, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolyUnitType type;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolyUnitPosition position;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string text;

		// Returned by isCurrency but not part of equals or hashCode.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool currency;

		[HideFromReflection]
		public abstract int getDefaultScalingFactor();

		[HideFromReflection]
		public abstract int getDefaultDecimalPlaces();

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			10,
			103,
			130,
			102,
			130,
			107,
			130,
			103,
			113,
			130,
			107,
			107,
			130,
			118,
			130,
			113,
			130
		})]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// Accepts any subclass, so the concrete class alone never makes two definitions
			// unequal.
			if (!(obj is AbstractMokuUnitDefinition))
			{
				return false;
			}
			AbstractMokuUnitDefinition abstractMokuUnitDefinition = (AbstractMokuUnitDefinition)obj;
			// Position and type are compared by reference.
			if ((object)position != (object)abstractMokuUnitDefinition.position)
			{
				return false;
			}
			// Text may be null; two null texts count as equal.
			if (text == null)
			{
				if (abstractMokuUnitDefinition.text != null)
				{
					return false;
				}
			}
			else if (!java.lang.String.instancehelper_equals(text, (object)abstractMokuUnitDefinition.text))
			{
				return false;
			}
			if ((object)type != (object)abstractMokuUnitDefinition.type)
			{
				return false;
			}
			return true;
		}

		public virtual string getText()
		{
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			138,
			67,
			104,
			103,
			103,
			103,
			103
		})]
		public AbstractMokuUnitDefinition(PolyUnitType type, PolyUnitPosition position, string text, bool isCurrency)
		{
			this.type = type;
			this.position = position;
			this.text = text;
			currency = isCurrency;
		}

		public virtual PolyUnitType getType()
		{
			return type;
		}

		public virtual PolyUnitPosition getPosition()
		{
			return position;
		}

		public virtual bool isCurrency()
		{
			return currency;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(45)]
		public override string ToString()
		{
			// Percent units always print as "%", whatever their text.
			return (object)type != (object)PolyUnitType.PERCENT ? getText() : "%";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			1,
			98,
			127,
			3,
			127,
			3,
			127,
			3
		})]
		public override int hashCode()
		{
			int hash = 1;
			// Mixes the same three fields as equals with a factor of 31; a null field adds 0, so a
			// definition with all three null gives 29791.
			hash = 31 * hash + (((object)position != null) ? ((object)position).GetHashCode() : 0);
			hash = 31 * hash + ((text != null) ? ((object)text).GetHashCode() : 0);
			hash = 31 * hash + (((object)type != null) ? ((object)type).GetHashCode() : 0);
			return hash;
		}
	}
}
