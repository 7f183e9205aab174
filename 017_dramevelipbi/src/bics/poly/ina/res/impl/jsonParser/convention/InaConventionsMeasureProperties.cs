/*
 * Holds fixed names used for measure properties: a calculation prefix, a numeric rounding key, a
 * cell value types key and an amount semantic type. The semantic type is set once when the class
 * loads.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention
{
	public class InaConventionsMeasureProperties : java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void jda()
		{
		}

		/// <summary>
		/// The value is exposed typed as object, read only, and is set in the static constructor.
		/// </summary>
		public static object AMOUNT_SEMANTIC_TYPE
		{
			get
			{
				return amountSemanticType;
			}
		}

		public const string CALCULATION_PREFIX = "C4A#CALC";

		public const string NUMERIC_ROUNDING = "NumericRounding";

		public const string CELL_VALUE_TYPES = "CellValueTypes";

		static InaConventionsMeasureProperties()
		{
			// Runs once before the class is first used, so AMOUNT_SEMANTIC_TYPE is never read
			// before it is set.
			amountSemanticType = "AmountValue";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public InaConventionsMeasureProperties()
		{
		}

		internal static object amountSemanticType;
	}
}
