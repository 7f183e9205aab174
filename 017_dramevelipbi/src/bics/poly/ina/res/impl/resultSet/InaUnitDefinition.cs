/*
 * Describes a measure unit from a name, a unit type and a default decimal count, with the name %
 * handled specially. For %, the type is PERCENT whatever the unit type, the text is null and
 * ToString gives %; for any other name, the type comes from the unit type and the text is the
 * name. Position is always suffix and the default scaling factor is zero.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.ina.res.impl.type;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
	[Modifiers(Modifiers.Super)]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition" })]
	internal sealed class InaUnitDefinition : java.lang.Object, IPolyUnitDefinition
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string unitName;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private InaUnitType unitType;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int decimalPlaces;

		private const string PERCENT = "%";

		[LineNumberTable(new byte[] { 159, 160, 104, 103, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal InaUnitDefinition(string unitName, InaUnitType unitType, int decimalPlaces)
		{
			this.unitName = unitName;
			this.unitType = unitType;
			this.decimalPlaces = decimalPlaces;
		}

		[LineNumberTable(new byte[] { 159, 168, 117, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolyUnitType getType()
		{
			if (java.lang.String.instancehelper_equals("%", unitName))
			{
				return PolyUnitType.PERCENT;
			}
			return unitType.getPolyType();
		}

		[LineNumberTable(new byte[] { 159, 181, 117, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getText()
		{
			if (java.lang.String.instancehelper_equals("%", unitName))
			{
				// Returning null keeps the percent sign out of the text, since getType carries it
				// instead.
				return null;
			}
			return unitName;
		}

		[LineNumberTable((ushort)34)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolyUnitPosition getPosition()
		{
			return PolyUnitPosition.SUFFIX;
		}

		[LineNumberTable((ushort)47)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isCurrency()
		{
			// Both CURRENCY and CURRENCY_AND_UNIT count as currency, compared by reference against
			// the shared constants.
			if ((object)unitType != InaUnitType.CURRENCY && (object)unitType != InaUnitType.CURRENCY_AND_UNIT)
			{
				return false;
			}
			return true;
		}

		public int getDefaultScalingFactor()
		{
			return 0;
		}

		public int getDefaultDecimalPlaces()
		{
			return decimalPlaces;
		}

		[LineNumberTable(new byte[] { 12, 112, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Tests the resolved type rather than the name, so if the unit type itself maps to
			// PERCENT, ToString also gives % in place of the unit name.
			if (getType() == PolyUnitType.PERCENT)
			{
				return "%";
			}
			return getText();
		}
	}
}
