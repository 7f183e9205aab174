/*
 * Two-value enumeration built on java.lang.Enum, with TOP at ordinal 0 and BOTTOM at ordinal 1.
 * The static constructor creates each instance once and stores both in valuesArray in ordinal
 * order; the TOP and BOTTOM properties return those same instances, so they can be compared by
 * reference. values hands out a copy of that array and valueOf looks a constant up by name.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.api.types
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyNodeAlignment;>;")]
	[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Super | Modifiers.Enum)]
	public sealed class PolyNodeAlignment : java.lang.Enum
	{
		internal static dramevel.ip.bi.bics.poly.api.types.PolyNodeAlignment bottom;
		internal static dramevel.ip.bi.bics.poly.api.types.PolyNodeAlignment top;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static dramevel.ip.bi.bics.poly.api.types.PolyNodeAlignment[] valuesArray;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void eug()
		{
		}

		public static PolyNodeAlignment BOTTOM
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return PolyNodeAlignment.bottom;
			}
		}

		public static PolyNodeAlignment TOP
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return PolyNodeAlignment.top;
			}
		}

		[LineNumberTable((ushort)3)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private PolyNodeAlignment(string a, int b) : base(a, b)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[] { 159, 146, 112, 16 })]
		static PolyNodeAlignment()
		{
			top = new dramevel.ip.bi.bics.poly.api.types.PolyNodeAlignment("TOP", 0);
			bottom = new dramevel.ip.bi.bics.poly.api.types.PolyNodeAlignment("BOTTOM", 1);
			// Built after both fields are assigned, since the TOP and BOTTOM properties read them;
			// building it first would store nulls.
			valuesArray = new dramevel.ip.bi.bics.poly.api.types.PolyNodeAlignment[2]
			{
				TOP,
				BOTTOM
			};
		}

		[LineNumberTable((ushort)1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static PolyNodeAlignment[] values()
		{
			PolyNodeAlignment[] array = valuesArray;
			PolyNodeAlignment[] obj = array;
			int srcPos = 0;
			int length;
			// A fresh array of the same length on each call, so a caller that writes into it
			// leaves valuesArray intact.
			PolyNodeAlignment[] dest = new PolyNodeAlignment[length = obj.Length];
			PolyNodeAlignment[] result = dest;
			java.lang.System2.arraycopy(array, srcPos, dest, 0, length);
			return result;
		}

		[LineNumberTable((ushort)1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static PolyNodeAlignment valueOf(string s)
		{
			// Matches the exact constant name, "TOP" or "BOTTOM"; any other name throws an
			// IllegalArgumentException.
			return (PolyNodeAlignment)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolyNodeAlignment).TypeHandle), s);
		}
	}
}
