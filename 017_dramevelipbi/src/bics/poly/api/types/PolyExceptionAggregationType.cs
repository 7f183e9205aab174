/*
 * A Java-style enumeration of eleven aggregation types, from SUM to UNKNOWN. The static
 * constructor creates each constant once with its name and ordinal, then stores them in ordinal
 * order in allValues. Static properties hand out those single instances, so constants can be
 * compared by reference. values returns a copy of the ordered array, and valueOf finds a constant
 * by its exact name through java.lang.Enum.valueOf. The nested __Enum repeats the same names in
 * the same order for .NET callers.
 */
namespace dramevel.ip.bi.bics.poly.api.types
{
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyExceptionAggregationType;>;")]
	public sealed class PolyExceptionAggregationType : global::java.lang.Enum
	{
		/// <summary>
		/// The backing fields are declared in a different order from the ordinals. The static
		/// constructor alone fixes the order, SUM 0 through UNKNOWN 10.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType countAll;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType countDistinct;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType sum;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType average;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType max;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType min;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType deviation;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType variance;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType first;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType last;
		
		/// <summary>
		/// Ordinal 10, the last constant and the last entry of allValues.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType unknown;
		
		/// <summary>
		/// Returns the single COUNT_ALL instance, ordinal 3; every call yields the same object.
		/// </summary>
		public static PolyExceptionAggregationType COUNT_ALL
		{
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return countAll;
			}
		}
		
		/// <summary>
		/// Private, so instances are only made inside this class; the static constructor creates
		/// exactly eleven.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(3)]
		private PolyExceptionAggregationType(string name, int ordinal)
			: base(name, ordinal)
			
		{
			global::System.GC.KeepAlive((object)this);
		}
		
		/// <summary>
		/// Returns the single DEVIATION instance, ordinal 7.
		/// </summary>
		public static PolyExceptionAggregationType DEVIATION
		{
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return deviation;
			}
		}
		
		/// <summary>
		/// Returns the single UNKNOWN instance, ordinal 10.
		/// </summary>
		public static PolyExceptionAggregationType UNKNOWN
		{
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return unknown;
			}
		}
		
		/// <summary>
		/// Returns the single COUNT_DISTINCT instance, ordinal 2.
		/// </summary>
		public static PolyExceptionAggregationType COUNT_DISTINCT
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return countDistinct;
			}
		}
		
		/// <summary>
		/// Returns the single VARIANCE instance, ordinal 6.
		/// </summary>
		public static PolyExceptionAggregationType VARIANCE
		{
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return variance;
			}
		}
		
		/// <summary>
		/// Returns the single FIRST instance, ordinal 8.
		/// </summary>
		public static PolyExceptionAggregationType FIRST
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return first;
			}
		}
		
		/// <summary>
		/// Returns the single MAX instance, ordinal 5.
		/// </summary>
		public static PolyExceptionAggregationType MAX
		{
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return max;
			}
		}
		
		/// <summary>
		/// Returns the single MIN instance, ordinal 4.
		/// </summary>
		public static PolyExceptionAggregationType MIN
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return min;
			}
		}
		
		/// <summary>
		/// Returns the single AVERAGE instance, ordinal 1.
		/// </summary>
		public static PolyExceptionAggregationType AVERAGE
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return average;
			}
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
				159, 146, 112, 112, 112, 112, 112, 112, 112, 112, 
				112, 113, 241, 53
			})]
		static PolyExceptionAggregationType()
			
		{
			// The name strings are what valueOf matches against, so they must equal the property
			// names exactly.
			sum = new global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType("SUM", 0);
			average = new global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType("AVERAGE", 1);
			countDistinct = new global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType("COUNT_DISTINCT", 2);
			countAll = new global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType("COUNT_ALL", 3);
			min = new global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType("MIN", 4);
			max = new global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType("MAX", 5);
			variance = new global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType("VARIANCE", 6);
			deviation = new global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType("DEVIATION", 7);
			first = new global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType("FIRST", 8);
			last = new global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType("LAST", 9);
			unknown = new global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType("UNKNOWN", 10);
			// Kept in ordinal order; values copies it as is.
			allValues = new global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType[]{
				sum, 
				average, 
				countDistinct, 
				countAll, 
				min, 
				max, 
				variance, 
				deviation, 
				first, 
				last, 
				unknown
			};
		}
		
		/// <summary>
		/// Returns a new array on every call, holding all eleven constants in ordinal order, so
		/// callers cannot reorder the shared array.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		public static global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType[] values()
		{
			global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType[] copy = new global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType[allValues.Length];
			global::java.lang.System2.arraycopy(allValues, 0, copy, 0, copy.Length);
			return copy;
		}
		
		/// <summary>
		/// The match is exact and case-sensitive on the constant names. valueOf("MAX") returns the
		/// instance with ordinal 5, while "max" or an unknown name makes Enum.valueOf throw
		/// IllegalArgumentException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		public static global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType valueOf(string name)
		{
			return (global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType).TypeHandle), name);
		}
		
		/// <summary>
		/// Returns the single SUM instance, ordinal 0.
		/// </summary>
		public static PolyExceptionAggregationType SUM
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return sum;
			}
		}
		
		/// <summary>
		/// Returns the single LAST instance, ordinal 9.
		/// </summary>
		public static PolyExceptionAggregationType LAST
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return last;
			}
		}
		
		/// <summary>
		/// Members follow the ordinal order, so (int)__Enum.MAX is 5, the same as the ordinal of
		/// MAX.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		[global::System.Serializable]
		public enum __Enum
		{
			SUM, 
			AVERAGE, 
			COUNT_DISTINCT, 
			COUNT_ALL, 
			MIN, 
			MAX, 
			VARIANCE, 
			DEVIATION, 
			FIRST, 
			LAST, 
			UNKNOWN
		}
		
		/// <summary>
		/// The master array, in ordinal order, that values copies from.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType[] allValues;
	}
}
