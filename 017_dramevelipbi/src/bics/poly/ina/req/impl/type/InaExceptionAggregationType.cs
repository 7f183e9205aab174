/*
 * Lists the ten exception-aggregation kinds of the INA request layer as a Java-style enum. Each
 * constant carries the matching PolyExceptionAggregationType and the key string used for it. The
 * two overloads of of translate from either of these back to the constant by scanning values() in
 * ordinal order. The key usually equals the constant name, but COUNT_ALL uses "COUNT" and
 * DEVIATION uses "STANDARD_DEVIATION", so valueOf, which goes by name, and of(string), which goes
 * by key, are not interchangeable.
 */
using System;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using ikvm.runtime;

#pragma warning disable 109

namespace dramevel.ip.bi.bics.poly.ina.req.impl.type
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/type/InaExceptionAggregationType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class InaExceptionAggregationType : java.lang.Enum
	{
		/// <summary>
		/// Lists the constants in the same order as their ordinals 0 to 9 in the static
		/// constructor; the two orders must stay aligned.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public new enum __Enum
		{
			COUNT_DISTINCT,
			COUNT_ALL,
			MIN,
			MAX,
			SUM,
			AVERAGE,
			DEVIATION,
			VARIANCE,
			FIRST,
			LAST
		}

		/// <summary>
		/// Backing field of COUNT_DISTINCT; every constant below follows the same pattern: an
		/// internal static field set once in the static constructor, with a read-only public
		/// property over it.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType countDistinct;

		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType COUNT_DISTINCT
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return countDistinct;
			}
		}

		internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType countAll;

		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType COUNT_ALL
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return countAll;
			}
		}

		internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType min;

		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType MIN
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return min;
			}
		}

		internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType max;

		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType MAX
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return max;
			}
		}

		internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType sum;

		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType SUM
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return sum;
			}
		}

		internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType average;

		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType AVERAGE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return average;
			}
		}

		internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType deviation;

		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType DEVIATION
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return deviation;
			}
		}

		internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType variance;

		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType VARIANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return variance;
			}
		}

		internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType first;

		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType FIRST
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return first;
			}
		}

		internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType last;

		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType LAST
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return last;
			}
		}

		/// <summary>
		/// Master array of all ten constants in ordinal order; values() hands out copies, so
		/// callers cannot reorder or replace the entries in it.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaExceptionAggregationType[] allValues;

		[LineNumberTable(new byte[] { 159, 149, 122, 122, 122, 122, 122, 122, 122, 122, 122, 251, 53 })]
		static InaExceptionAggregationType()
		{
			// Each constant gets its name, its ordinal, its poly type and its key; ordinals run
			// from 0 to 9 in declaration order.
			countDistinct = new InaExceptionAggregationType("COUNT_DISTINCT", 0, global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.COUNT_DISTINCT, "COUNT_DISTINCT");
			// The key differs from the name here: of("COUNT") returns COUNT_ALL, while
			// of("COUNT_ALL") finds no matching key and throws.
			countAll = new InaExceptionAggregationType("COUNT_ALL", 1, global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.COUNT_ALL, "COUNT");
			min = new InaExceptionAggregationType("MIN", 2, global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.MIN, "MIN");
			max = new InaExceptionAggregationType("MAX", 3, global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.MAX, "MAX");
			sum = new InaExceptionAggregationType("SUM", 4, global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.SUM, "SUM");
			average = new InaExceptionAggregationType("AVERAGE", 5, global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.AVERAGE, "AVERAGE");
			// Likewise the key is "STANDARD_DEVIATION", so of("STANDARD_DEVIATION") and
			// valueOf("DEVIATION") both return DEVIATION, but of("DEVIATION") throws.
			deviation = new InaExceptionAggregationType("DEVIATION", 6, global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.DEVIATION, "STANDARD_DEVIATION");
			variance = new InaExceptionAggregationType("VARIANCE", 7, global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.VARIANCE, "VARIANCE");
			first = new InaExceptionAggregationType("FIRST", 8, global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.FIRST, "FIRST");
			last = new InaExceptionAggregationType("LAST", 9, global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.LAST, "LAST");
			// Built last, through the properties, so every entry has already been assigned when
			// the array is filled.
			allValues = new InaExceptionAggregationType[] { COUNT_DISTINCT, COUNT_ALL, MIN, MAX, SUM, AVERAGE, DEVIATION, VARIANCE, FIRST, LAST };
		}

		[LineNumberTable((ushort)1)]
		public static InaExceptionAggregationType[] values()
		{
			// Returns a fresh copy on each call, so both of methods allocate a new array every
			// time they search.
			return (InaExceptionAggregationType[])allValues.Clone();
		}

		/// <summary>
		/// Compares each constant's polyType with the argument by reference, in ordinal order. A
		/// poly type that no constant carries, including null, ends in IllegalArgumentException
		/// instead of a null result.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 187, 116, 108, 2, 232, 69 })]
		public static InaExceptionAggregationType of(global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType polyType)
		{
			InaExceptionAggregationType[] array = values();
			int count = array.Length;
			for (int i = 0; i < count; i++)
			{
				InaExceptionAggregationType inaExceptionAggregationType = array[i];
				if ((object)inaExceptionAggregationType.polyType == (object)polyType)
				{
					return inaExceptionAggregationType;
				}
			}
			throw Throwable.__unmap(new IllegalArgumentException());
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType polyType;

		/// <summary>
		/// The key string sent for this aggregation; of(string) maps it back to the constant.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string key;

		public string getKey()
		{
			return this.key;
		}

		[LineNumberTable(new byte[] { 159, 164, 106, 103, 104 })]
		private InaExceptionAggregationType(string name, int ordinal, global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType polyType, string key)
			: base(name, ordinal)
		{
			this.polyType = polyType;
			this.key = key;
		}

		public global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType getPolyType()
		{
			return this.polyType;
		}

		/// <summary>
		/// Matches the key with string.Equals, which is ordinal and case-sensitive, so "sum" does
		/// not find SUM. No constant has a null key, so a null argument also throws
		/// IllegalArgumentException.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 178, 116, 108, 2, 232, 69 })]
		public static InaExceptionAggregationType of(string key)
		{
			InaExceptionAggregationType[] array = values();
			int count = array.Length;
			for (int i = 0; i < count; i++)
			{
				InaExceptionAggregationType inaExceptionAggregationType = array[i];
				if (string.Equals(inaExceptionAggregationType.key, key))
				{
					return inaExceptionAggregationType;
				}
			}
			throw Throwable.__unmap(new IllegalArgumentException());
		}

		/// <summary>
		/// Looks up by constant name through java.lang.Enum.valueOf, not by key:
		/// valueOf("COUNT_ALL") succeeds, while valueOf("COUNT") throws IllegalArgumentException.
		/// </summary>
		[LineNumberTable((ushort)1)]
		public static InaExceptionAggregationType valueOf(string s)
		{
			return (InaExceptionAggregationType)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(InaExceptionAggregationType).TypeHandle), s);
		}
	}
}
