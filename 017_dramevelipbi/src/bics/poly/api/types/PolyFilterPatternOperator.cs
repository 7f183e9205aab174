/*
 * Defines the two pattern filter operators, PATTERN and EXCLUDE_PATTERN, as a fixed set of single
 * instances that implement IPolyFilterOperator, so either can be passed wherever a filter operator
 * is expected. The static constructor builds both instances and the ordered array that values()
 * copies from.
 */
using System;
namespace dramevel.ip.bi.bics.poly.api.types
{
	using IKVM.Attributes;
	
	[Modifiers(Modifiers.Final | Modifiers.Super | Modifiers.Public | Modifiers.Enum), global::IKVM.Attributes.Implements(new System.String[]{"dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator"}), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyFilterPatternOperator;>;Lcom/sap/ip/bi/bics/poly/api/types/IPolyFilterOperator;")]
	public sealed class PolyFilterPatternOperator:java.lang.Enum, IPolyFilterOperator
	{
		public static PolyFilterPatternOperator PATTERN
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), global::IKVM.Attributes.HideFromJava]
			get
			{
				return pattern;
			}
			
		}
		public static PolyFilterPatternOperator EXCLUDE_PATTERN
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), global::IKVM.Attributes.HideFromJava]
			get
			{
				return excludePattern;
			}
			
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[]{159, 146, 112, 16})]
		static PolyFilterPatternOperator()
		{
			// Ordinals follow creation order, PATTERN 0 and EXCLUDE_PATTERN 1, matching their
			// positions in allValues and in __Enum.
			pattern = new PolyFilterPatternOperator("PATTERN", 0);
			excludePattern = new PolyFilterPatternOperator("EXCLUDE_PATTERN", 1);
			// Built from the properties, which return the fields assigned just above; placing this
			// line before those assignments would fill the array with nulls.
			allValues = new PolyFilterPatternOperator[]{PATTERN, EXCLUDE_PATTERN};
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void  ensureInitialized()
		{
		}
		
		[global::IKVM.Attributes.LineNumberTable(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private PolyFilterPatternOperator(System.String name, int ordinal):base(name, ordinal)
		{
		}
		
		[global::IKVM.Attributes.LineNumberTable(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static PolyFilterPatternOperator[] values()
		{
			PolyFilterPatternOperator[] source = allValues;
			int length = source.Length;
			PolyFilterPatternOperator[] copy = new PolyFilterPatternOperator[length];
			java.lang.System2.arraycopy((System.Object) source, 0, (System.Object) copy, 0, length);
			return copy;
		}

		[global::IKVM.Attributes.LineNumberTable(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static PolyFilterPatternOperator valueOf(System.String s)
		{
			return (PolyFilterPatternOperator)(System.Object) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolyFilterPatternOperator).TypeHandle), s);
		}
		
		internal static PolyFilterPatternOperator pattern;
		internal static PolyFilterPatternOperator excludePattern;
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static PolyFilterPatternOperator[] allValues;
		// Lists the constants in ordinal order, so casting an __Enum value to int gives the
		// ordinal of the constant with the same name.
		[Serializable, global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			PATTERN,
			EXCLUDE_PATTERN
		}
	}
}
