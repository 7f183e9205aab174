/*
 * Maps between this request layer's result-member alignment and PolyResultMemberAlignment in a
 * Java-style enum with two constants, TOP and BOTTOM, each holding its matching
 * PolyResultMemberAlignment. The static constructor creates both constants and the value array;
 * values hands out copies of that array, of finds the constant for a given
 * PolyResultMemberAlignment by scanning it, and valueOf looks one up by name.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.type
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/type/InaResultMemberAlignment;>;")]
	public sealed class InaResultMemberAlignment : java.lang.Enum
	{

		internal static InaResultMemberAlignment bottomAlignment;

		internal static InaResultMemberAlignment topAlignment;

		/// <summary>
		/// Holds the constants in ordinal order, TOP then BOTTOM; callers only ever see copies.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaResultMemberAlignment[] _VALUES;

		private PolyResultMemberAlignment resultAlignment;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static InaResultMemberAlignment[] values()
		{
			// A fresh copy is returned on each call, so changing the returned array leaves _VALUES
			// intact.
			InaResultMemberAlignment[] array = _VALUES;
			InaResultMemberAlignment[] array2 = array;
			int sourceIndex = 0;
			int length;
			InaResultMemberAlignment[] array3 = new InaResultMemberAlignment[length = array2.Length];
			InaResultMemberAlignment[] result = array3;
			System2.arraycopy((object)array, sourceIndex, (object)array3, 0, length);
			return result;
		}

		public static InaResultMemberAlignment BOTTOM
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return bottomAlignment;
			}
		}

		public static InaResultMemberAlignment TOP
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return topAlignment;
			}
		}

		[LineNumberTable(new byte[] { 159, 153, 106, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private InaResultMemberAlignment(string name, int ordinal, PolyResultMemberAlignment resultAlignment)
			: base(name, ordinal)
		{
			this.resultAlignment = resultAlignment;
			GC.KeepAlive((object)this);
		}

		private PolyResultMemberAlignment getPolyAlignment()
		{
			return resultAlignment;
		}

		[LineNumberTable(new byte[] { 159, 148, 117, 21 })]
		static InaResultMemberAlignment()
		{
			// Both constants must be assigned before _VALUES is built, because TOP and BOTTOM read
			// these fields; building the array first would fill it with nulls.
			topAlignment = new InaResultMemberAlignment("TOP", 0, PolyResultMemberAlignment.TOP);
			bottomAlignment = new InaResultMemberAlignment("BOTTOM", 1, PolyResultMemberAlignment.BOTTOM);
			_VALUES = new InaResultMemberAlignment[2] { TOP, BOTTOM };
		}

		[LineNumberTable(new byte[] { 159, 162, 116, 108, 2, 232, 69 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static InaResultMemberAlignment of(PolyResultMemberAlignment polyAlignment)
		{
			InaResultMemberAlignment[] array;
			int count = (array = values()).Length;
			// Compares by reference; e.g. of(PolyResultMemberAlignment.BOTTOM) checks TOP first,
			// then returns BOTTOM.
			for (int i = 0; i < count; i++)
			{
				InaResultMemberAlignment inaResultMemberAlignment = array[i];
				if (inaResultMemberAlignment.getPolyAlignment() == polyAlignment)
				{
					return inaResultMemberAlignment;
				}
			}
			// Any value that matches neither constant ends in an IllegalArgumentException with no
			// message.
			throw Throwable.__unmap(new IllegalArgumentException());
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static InaResultMemberAlignment valueOf(string @string)
		{
			// Matches the exact constant name, so "TOP" gives TOP, while an unknown name makes
			// Enum.valueOf throw.
			return (InaResultMemberAlignment)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaResultMemberAlignment).TypeHandle), @string);
		}
	}
}
