/*
 * A Java-style enum with five table-design address kinds, each held in a static field that the
 * static constructor fills. The properties return those fields. values() hands out a copy of the
 * ordered master array. getEnum matches names case-insensitively and returns null when nothing
 * matches, while valueOf delegates to java.lang.Enum.valueOf for exact matching. The nested __Enum
 * repeats the constants in ordinal order.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAddressType;>;")]
	public sealed class TdAddressType : java.lang.Enum
	{
		/// <summary>
		/// Assigned only in the static constructor. The declaration order here differs from ordinal
		/// order, since CHARACTERISTIC is 0 and TUPLE is 1.
		/// </summary>
		internal static TdAddressType tupleValue;
		internal static TdAddressType characteristicValue;
		internal static TdAddressType matrixRangeValue;
		internal static TdAddressType topLeftCornerValue;
		internal static TdAddressType dataCellValue;

		
		/// <summary>
		/// Master array in ordinal order. It is never returned directly, so callers cannot reorder
		/// or null out its entries.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static TdAddressType[] allValues;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureClassInitialized()
		{
		}

		public static TdAddressType TUPLE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return TdAddressType.tupleValue;
			}
		}

		public static TdAddressType CHARACTERISTIC
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return TdAddressType.characteristicValue;
			}
		}

		public static TdAddressType MATRIX_RANGE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return TdAddressType.matrixRangeValue;
			}
		}
		/// <summary>
		/// Private, so the static constructor is the only place instances are created, and exactly
		/// five exist. The name and ordinal are stored by java.lang.Enum.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(8)]
		private TdAddressType(string name, int ordinal) : 
			base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Although marked obsolete, this constant is still included in values() and is still
		/// matched by getEnum and valueOf.
		/// </summary>
		[Obsolete]
		public static TdAddressType TOP_LEFT_CORNER
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return TdAddressType.topLeftCornerValue;
			}
		}
		[Obsolete]
		public static TdAddressType DATA_CELL
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return TdAddressType.dataCellValue;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static TdAddressType[] values()
		{
			// Each call allocates a new array and copies all five entries into it, so changing the
			// returned array never affects allValues or later results.
			int count = TdAddressType.allValues.Length;
			TdAddressType[] copy = new TdAddressType[count];
			global::java.lang.System2.arraycopy(TdAddressType.allValues, 0, copy, 0, count);
			return copy;
		}

		[LineNumberTable(new byte[]
		{
			159,
			151,
			112,
			112,
			112,
			107,
			101,
			107,
			229,
			57
		})]
		static TdAddressType()
		{
			// Ordinals are fixed here: CHARACTERISTIC 0, TUPLE 1, MATRIX_RANGE 2, TOP_LEFT_CORNER
			// 3, DATA_CELL 4. The allValues array below is built through the properties, which
			// read these fields, so it must be assigned after them or it would hold nulls.
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType.characteristicValue = new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType("CHARACTERISTIC", 0);
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType.tupleValue = new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType("TUPLE", 1);
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType.matrixRangeValue = new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType("MATRIX_RANGE", 2);
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType.topLeftCornerValue = new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType("TOP_LEFT_CORNER", 3);
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType.dataCellValue = new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType("DATA_CELL", 4);
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType.allValues = new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType[]
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType.CHARACTERISTIC,
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType.TUPLE,
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType.MATRIX_RANGE,
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType.TOP_LEFT_CORNER,
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType.DATA_CELL
			};
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			165,
			116,
			102,
			113,
			226,
			61,
			232,
			71
		})]
		public static TdAddressType getEnum(string value)
		{
			// The loop compares the input with each constant's toString form, which is its name.
			// For example, "matrix_range" returns MATRIX_RANGE, "MatrixRange" returns null, and a
			// null input checks all five candidates and then returns null.
			foreach (TdAddressType candidate in TdAddressType.values())
			{
				if (value != null && global::java.lang.String.instancehelper_equalsIgnoreCase(value, candidate.ToString()))
				{
					return candidate;
				}
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static TdAddressType valueOf(string s)
		{
			// Unlike getEnum, this match is case-sensitive, and an unknown name causes
			// java.lang.Enum.valueOf to throw instead of returning null.
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdAddressType).TypeHandle), s);
		}

		/// <summary>
		/// The members are listed in the same order as the ordinals, so casting one of them to int
		/// gives the matching constant's ordinal.
		/// </summary>
		[HideFromJava]
		[Serializable]
		public enum __Enum
		{
			CHARACTERISTIC,
			TUPLE,
			MATRIX_RANGE,
			TOP_LEFT_CORNER,
			DATA_CELL
		}
	}
}
