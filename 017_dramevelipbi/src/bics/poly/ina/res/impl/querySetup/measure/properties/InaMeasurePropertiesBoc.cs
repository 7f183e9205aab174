/*
 * Gives measure properties whose value type is always double. A measure counts as a currency when
 * its semantic type equals the amount semantic type constant, and as a percentage when its scaling
 * factor is -2.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;
using cli = System.Reflection.Emit;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.ina.res.api;
using dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention;
using dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties
{
	public class InaMeasurePropertiesBoc : AbstractInaMeasureProperties
	{
		[LineNumberTable(new byte[]{159, 152, 109})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InaMeasurePropertiesBoc(string semanticType, int scalingFactor, int decimalPlaces, InaDimensionType dimensionType, string internalId)
			: base(semanticType, scalingFactor, decimalPlaces, dimensionType, internalId)
		{
		}
		
		[LineNumberTable((ushort)15)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override PolyValueType getValueType()
		{
			return PolyValueType.DOUBLE;
		}
		
		[LineNumberTable((ushort)20)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isCurrency()
		{
			// An exact, case-sensitive comparison between the stored semantic type and the amount
			// semantic type constant.
			return java.lang.String.instancehelper_equals(getSemanticType(), InaConventionsQuerySetup.AMOUNT_SEMANTIC_TYPE);
		}
		
		[LineNumberTable((ushort)25)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isPercent()
		{
			// Only -2 counts as a percentage. A factor of -3, 0 or 2 gives false.
			if (getScalingFactor() == -2)
			{
				return true;
			}
			return false;
		}
	}
}
