/*
 * Concrete unit definition with fixed defaults: two decimal places, and a scaling factor of -2 for
 * percent units and 0 for all others.
 */
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.poly.api.types;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.unit
{
	public class MokuUnitDefinitionSimple : AbstractMokuUnitDefinition
	{
		public const int DEFAULT_SCALING_FACTOR = 0;

		public const int SCALING_FACTOR_TO_MULTIPLY_BY_100 = -2;

		public const int DEFAULT_DECIMAL_PLACES = 2;

		public MokuUnitDefinitionSimple(PolyUnitType type, PolyUnitPosition position, string text, bool isCurrency) : base(type, position, text, isCurrency)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			162,
			208,
			131
		})]
		public override int getDefaultScalingFactor()
		{
			// Only percent units get -2, the value named SCALING_FACTOR_TO_MULTIPLY_BY_100; every
			// other type falls through to 0.
			if ((object)getType() == (object)PolyUnitType.PERCENT)
			{
				return -2;
			}
			return 0;
		}

		public override int getDefaultDecimalPlaces()
		{
			return 2;
		}
	}
}
