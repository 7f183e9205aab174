/*
 * Defines two range filter operators, BETWEEN and NOT_BETWEEN, as a Java-style enum class
 * implementing IPolyFilterOperator. Both instances are created once in the static constructor,
 * exposed through read-only properties, and gathered into an array that values() copies. valueOf
 * finds a constant by its exact name, and the nested __Enum gives the same constants as a .NET
 * enum with matching ordinals.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using ikvm.runtime;
using dramevel.ip.bi.bics.poly.api.types;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.api.types
{
	
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyFilterRangeOperator;>;Lcom/sap/ip/bi/bics/poly/api/types/IPolyFilterOperator;")]
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator"
	})]
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	public sealed class PolyFilterRangeOperator : java.lang.Enum, IPolyFilterOperator
	{
		internal static PolyFilterRangeOperator between;
		
		
		internal static PolyFilterRangeOperator notBetween;
		
		
		// Holds the constants in ordinal order and is never handed out directly.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static PolyFilterRangeOperator[] allValues;
		
		
		// Has no body; calling it makes the runtime run the static constructor if it has not run
		// yet.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureClassInitialized()
		{
		}
		
		public static PolyFilterRangeOperator BETWEEN
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return between;
			}
		}
		
		public static PolyFilterRangeOperator NOT_BETWEEN
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return notBetween;
			}
		}
		
		// Private, so the two static instances are the only ones; the name and ordinal go to the
		// base enum.
		[LineNumberTable(3)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		
		private PolyFilterRangeOperator(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}
		
		[LineNumberTable(new byte[]
		{
			159, 146, 112, 16
		})]
		static PolyFilterRangeOperator()
		{
			between = new PolyFilterRangeOperator("BETWEEN", 0);
			notBetween = new PolyFilterRangeOperator("NOT_BETWEEN", 1);
			// Filled after both fields are set, because BETWEEN and NOT_BETWEEN read those fields.
			allValues = new PolyFilterRangeOperator[]
			{
				BETWEEN,
				NOT_BETWEEN
			};
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static PolyFilterRangeOperator[] values()
		{
			PolyFilterRangeOperator[] array = allValues;
			PolyFilterRangeOperator[] array2 = array;
			int start = 0;
			int length = array2.Length;
			// A fresh array each call, so a caller changing it leaves allValues untouched.
			PolyFilterRangeOperator[] array3 = new PolyFilterRangeOperator[length];
			PolyFilterRangeOperator[] ret = array3;
			System2.arraycopy(array, start, array3, 0, length);
			return ret;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static PolyFilterRangeOperator valueOf(string @string)
		{
			// Matching is on the exact constant name, e.g. "NOT_BETWEEN"; an unknown name makes
			// the base Enum.valueOf throw.
			return (PolyFilterRangeOperator)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(PolyFilterRangeOperator).TypeHandle), @string);
		}
		
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			BETWEEN = 0,
			
			
			NOT_BETWEEN = 1
		}
	}
}
