/*
 * Defines a Java-style enumeration of seven data-cell aggregation kinds, SUM through UNKNOWN,
 * whose ordinals 0 to 6 are fixed by the static constructor. Each constant lives in a static field
 * and is exposed through a read-only property. values and valueOf give the usual enumeration
 * lookups, and the nested __Enum repeats the same ordinals as a plain .NET enum.
 */
namespace dramevel.ip.bi.bics.poly.api.types
{
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyDataCellAggregationType;>;")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Super)]
	public sealed class PolyDataCellAggregationType : global::java.lang.Enum
	{
		/// <summary>
		/// Backing fields that the static constructor fills once; each constant is a single shared
		/// instance, so constants can be compared by reference.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType __SUM;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType __AVERAGE;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType __COUNT_DISTINCT;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType __COUNT_ALL;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType __MAX;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType __MIN;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType __UNKNOWN;
		/// <summary>
		/// Master array in ordinal order; it is never handed out directly, since values returns a
		/// copy.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType[] __values;

		/// <summary>
		/// Empty; all setup happens in the static constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void __clinit()
		{
		}

		/// <summary>
		/// Each of these properties returns the shared instance for its constant.
		/// </summary>
		public static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType SUM
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return __SUM;
			}
		}

		/// <summary>
		/// Private, so the seven instances made in the static constructor are the only ones. The
		/// name and ordinal go to the base Java Enum, which reports them through name() and
		/// ordinal().
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(3)]
		private PolyDataCellAggregationType(global::System.String name, int ordinal)
			: base(name, ordinal)
		{
			global::System.GC.KeepAlive(this);
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType AVERAGE
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return __AVERAGE;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType COUNT_DISTINCT
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return __COUNT_DISTINCT;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType COUNT_ALL
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return __COUNT_ALL;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType MAX
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return __MAX;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType MIN
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return __MIN;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType UNKNOWN
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return __UNKNOWN;
			}
		}

		/// <summary>
		/// Assigns ordinals 0 to 6 in declaration order. The array is built from the properties,
		/// which read the fields set just above, so it must come last; placed earlier it would hold
		/// nulls.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 146, 112, 112, 112, 112, 112, 112, 240, 57 })]
		static PolyDataCellAggregationType()
		{
			__SUM = new global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType("SUM", 0);
			__AVERAGE = new global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType("AVERAGE", 1);
			__COUNT_DISTINCT = new global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType("COUNT_DISTINCT", 2);
			__COUNT_ALL = new global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType("COUNT_ALL", 3);
			__MAX = new global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType("MAX", 4);
			__MIN = new global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType("MIN", 5);
			__UNKNOWN = new global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType("UNKNOWN", 6);
			__values = new global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType[]{SUM, AVERAGE, COUNT_DISTINCT, COUNT_ALL, MAX, MIN, UNKNOWN};
		}

		/// <summary>
		/// Returns a new copy of the master array on every call, so a caller that writes into the
		/// result cannot change the shared order. With seven constants the copy has length 7.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType[] values()
		{
			global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType[] source = __values;
			int length = source.Length;
			global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType[] copy = new global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType[length];
			global::java.lang.System2.arraycopy(source, 0, copy, 0, length);
			return copy;
		}

		/// <summary>
		/// Looks up a constant by its exact name through Java's Enum.valueOf. MAX gives the
		/// instance with ordinal 4, and a name that matches no constant throws
		/// IllegalArgumentException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType valueOf(global::System.String s)
		{
			return (global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType).TypeHandle), s);
		}

		/// <summary>
		/// Plain .NET mirror of the constants; its numbers must stay equal to the ordinals set in
		/// the static constructor.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			SUM = 0,
			AVERAGE = 1,
			COUNT_DISTINCT = 2,
			COUNT_ALL = 3,
			MAX = 4,
			MIN = 5,
			UNKNOWN = 6
		}
	}
}
