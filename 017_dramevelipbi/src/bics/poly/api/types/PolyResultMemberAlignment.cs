/*
 * Defines a Java-style enum with exactly two constants, TOP at ordinal 0 and BOTTOM at ordinal 1,
 * for where result members are aligned. The static constructor builds both instances and the
 * values array once; the properties, values() and valueOf all read from those fields.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.poly.api.types;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.api.types
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyResultMemberAlignment;>;")]
	public sealed class PolyResultMemberAlignment : java.lang.Enum
	{
		internal static PolyResultMemberAlignment topInstance;

		internal static PolyResultMemberAlignment bottomInstance;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static PolyResultMemberAlignment[] allValues;

		[LineNumberTable(3)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private PolyResultMemberAlignment(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		public static PolyResultMemberAlignment TOP
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return PolyResultMemberAlignment.topInstance;
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			146,
			112,
			16
		})]
		static PolyResultMemberAlignment()
		{
			PolyResultMemberAlignment.topInstance = new PolyResultMemberAlignment("TOP", 0);
			PolyResultMemberAlignment.bottomInstance = new PolyResultMemberAlignment("BOTTOM", 1);
			// The array is filled through the TOP and BOTTOM properties, so it must be built after
			// both instances exist; moving it earlier would store nulls.
			PolyResultMemberAlignment.allValues = new PolyResultMemberAlignment[]
			{
			PolyResultMemberAlignment.TOP,
			PolyResultMemberAlignment.BOTTOM
			};
		}

		public static PolyResultMemberAlignment BOTTOM
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return PolyResultMemberAlignment.bottomInstance;
			}
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static PolyResultMemberAlignment[] values()
		{
			// A new array is copied out on each call, so callers changing it cannot alter
			// allValues or its order TOP, BOTTOM.
			PolyResultMemberAlignment[] array = PolyResultMemberAlignment.allValues;
			PolyResultMemberAlignment[] source = array;
			int start = 0;
			int length;
			PolyResultMemberAlignment[] copy = new PolyResultMemberAlignment[length = source.Length];
			PolyResultMemberAlignment[] result = copy;
			java.lang.System2.arraycopy(array, start, copy, 0, length);
			return result;
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static PolyResultMemberAlignment valueOf(string s)
		{
			// Lookup is by exact constant name: "TOP" or "BOTTOM" succeed, while any other string,
			// lower case included, makes Java's Enum.valueOf throw.
			return (PolyResultMemberAlignment)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(PolyResultMemberAlignment).TypeHandle), s);
		}

		/// <summary>
		/// Mirrors the two constants in the same order.
		/// </summary>
		[HideFromJava]
		[Serializable]
		public enum __Enum
		{
			TOP,
			BOTTOM
		}
	}
}
