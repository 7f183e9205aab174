/*
 * Defines a Java-style enum of five member types: UNDEFINED, MEMBER, TOTAL, TOTAL_INCLUDING and
 * TOTAL_REMAINING. Each constant stores a type string equal to its own name and an integer key
 * that is always one less than its ordinal. The static constructor creates the constants and fills
 * enumValues in ordinal order. of(int) finds a constant by its key, and valueOf finds one by its
 * name.
 */
using System;
using System.Runtime;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
	using IKVM.Attributes;
	using global::java.lang;
	using Enum = java.lang.Enum;
	using Exception = System.Exception;
	using IllegalArgumentException = java.lang.IllegalArgumentException;

	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaMemberType;>;")]
	public sealed class InaMemberType : Enum
	{
		internal static InaMemberType undefinedValue;
		internal static InaMemberType memberValue;
		internal static InaMemberType totalValue;
		internal static InaMemberType totalIncludingValue;
		internal static InaMemberType totalRemainingValue;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaMemberType[] enumValues;
		/// <summary>
		/// Each constant is given its own constant name here, so getType returns the same text as
		/// name().
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string type;
		/// <summary>
		/// Runs from -1 for UNDEFINED up to 3 for TOTAL_REMAINING. No two constants share a key, so
		/// of(int) can return at most one constant for a given value.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int key;

		public static InaMemberType UNDEFINED
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return undefinedValue; }
		}

		public static InaMemberType MEMBER
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return memberValue; }
		}

		public static InaMemberType TOTAL
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return totalValue; }
		}

		public static InaMemberType TOTAL_INCLUDING
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return totalIncludingValue; }
		}

		public static InaMemberType TOTAL_REMAINING
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return totalRemainingValue; }
		}

		[LineNumberTable(new byte[] { 159, 156, 106, 103, 104 })]
		private InaMemberType(string arg0, int arg1, string type, int key) : base(arg0, arg1)
		{
			this.type = type;
			this.key = key;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The ordinals set by these calls must match the positions in enumValues, and each key
		/// must stay unique, or of(int) would return the first constant with that key.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 146, 118, 118, 118, 118, 246, 59 })]
		static InaMemberType()
		{
			undefinedValue = new InaMemberType("UNDEFINED", 0, "UNDEFINED", -1);
			memberValue = new InaMemberType("MEMBER", 1, "MEMBER", 0);
			totalValue = new InaMemberType("TOTAL", 2, "TOTAL", 1);
			totalIncludingValue = new InaMemberType("TOTAL_INCLUDING", 3, "TOTAL_INCLUDING", 2);
			totalRemainingValue = new InaMemberType("TOTAL_REMAINING", 4, "TOTAL_REMAINING", 3);
			enumValues = new InaMemberType[]
				{undefinedValue, memberValue, totalValue, totalIncludingValue, totalRemainingValue};
		}

		public string getType()
		{
			return this.type;
		}

		public int getKey()
		{
			return this.key;
		}

		/// <summary>
		/// Scans a copy from values() in ordinal order and compares against the key field. For
		/// example, of(1) returns TOTAL and of(-1) returns UNDEFINED.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 170, 116, 108, 2, 232, 69 })]
		public static InaMemberType of(int type)
		{
			InaMemberType[] array = InaMemberType.values();
			int count = array.Length;
			int i = 0;
			while (i < count)
			{
				InaMemberType inaMemberType = array[i];
				InaMemberType result;
				if (inaMemberType.key == type)
				{
					result = inaMemberType;
					return result;
				}
				i++;
			}
			// Reached only when no key matches, e.g. of(4). Unlike InaDimensionType.of, this
			// method throws IllegalArgumentException rather than returning null.
			throw new IllegalArgumentException();
		}

		/// <summary>
		/// Copies the shared array so that callers of values() and of(int) cannot reorder it.
		/// </summary>
		[LineNumberTable(1)]
		public static InaMemberType[] values()
		{
			InaMemberType[] copy = new InaMemberType[enumValues.Length];
			System2.arraycopy(enumValues, 0, copy, 0, copy.Length);
			return copy;
		}

		[LineNumberTable(1)]
		public static InaMemberType valueOf(string name)
		{
			return (InaMemberType) Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof (InaMemberType).TypeHandle), name);
		}

		/// <summary>
		/// Keeps the same order as the ordinals set in the static constructor.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			UNDEFINED,
			MEMBER,
			TOTAL,
			TOTAL_INCLUDING,
			TOTAL_REMAINING
		}
	}
}
