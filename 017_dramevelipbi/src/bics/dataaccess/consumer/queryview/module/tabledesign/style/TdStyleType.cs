/*
 * Defines a Java-style enum of two table-design style kinds: CUSTOM with ordinal 0 and PREDEFINED
 * with ordinal 1. The static constructor creates both constants and then builds the
 * ordinal-ordered array that values copies. getEnum matches names ignoring case and returns null
 * when nothing matches, while valueOf needs the exact name.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style
{
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/style/TdStyleType;>;")]
	public sealed class TdStyleType : java.lang.Enum
	{
		[LineNumberTable(new byte[]
		{
			159,
			147,
			112,
			16
		})]
		static TdStyleType()
		{
			// Both fields must be set before the array below is built, because its elements are
			// read through the properties; in the other order it would hold nulls.
			TdStyleType.predefined = new TdStyleType("PREDEFINED", 1);
			TdStyleType.custom = new TdStyleType("CUSTOM", 0);
			// Elements are in ordinal order, so values() yields CUSTOM, then PREDEFINED.
			TdStyleType.enumValues = new TdStyleType[]
			{
				TdStyleType.CUSTOM,
				TdStyleType.PREDEFINED
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(4)]
		private TdStyleType(string P_1, int P_2) : base(P_1, P_2)
		{
			GC.KeepAlive(this);
		}

		public static TdStyleType PREDEFINED
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return TdStyleType.predefined;
			}
		}

		public static TdStyleType CUSTOM
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return TdStyleType.custom;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			152,
			116,
			102,
			113,
			226,
			61,
			232,
			71
		})]
		public static TdStyleType getEnum(string value)
		{
			TdStyleType[] array = TdStyleType.values();
			for (int i = 0; i < array.Length; i++)
			{
				TdStyleType p1 = array[i];
				// A null value never matches and so yields null. Enum.ToString gives the constant
				// name, so "custom" returns CUSTOM.
				if (value != null && java.lang.String.instancehelper_equalsIgnoreCase(value, p1.ToString()))
				{
					return p1;
				}
			}
			// An unknown name gives null here, where valueOf would throw.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static TdStyleType[] values()
		{
			TdStyleType[] array;
			// Returns a copy, so callers can't reorder or overwrite the shared enumValues array.
			TdStyleType[] array2 = new TdStyleType[(array = TdStyleType.enumValues).Length];
			java.lang.System2.arraycopy(array, 0, array2, 0, array.Length);
			return array2;
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TdStyleType valueOf(string value)
		{
			return (TdStyleType)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(TdStyleType).TypeHandle), value);
		}

		internal static TdStyleType predefined;

		internal static TdStyleType custom;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static TdStyleType[] enumValues;

		/// <summary>
		/// Members are listed in the same ordinal order as enumValues.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			CUSTOM,
			PREDEFINED
		}
	}
}
