/*
 * Defines a fixed set of five operation group kinds as a Java-style enum. The static constructor
 * creates each constant with its name and ordinal, then stores them in an array in ordinal order.
 * Read-only properties return the constants from internal static fields. values() returns a copy
 * of the stored array, and valueOf looks a constant up by name through java.lang.Enum.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdOperationGroupType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class TdOperationGroupType : global::java.lang.Enum
	{
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 146, 112, 112, 112, 112, 240, 59 })]
		static TdOperationGroupType()
		{
			// Ordinals 0 to 4 follow the order of creation here. The ordinal sets each constant's
			// position in values() and its compareTo order.
			addLine = new TdOperationGroupType("ADD_LINE", 0);
			cellText = new TdOperationGroupType("CELL_TEXT", 1);
			cellStyle = new TdOperationGroupType("CELL_STYLE", 2);
			lineExtent = new TdOperationGroupType("LINE_EXTENT", 3);
			formula = new TdOperationGroupType("FORMULA", 4);
			// This array is built only after all five fields are assigned, so it holds no nulls.
			// Its order must match the ordinals, for example FORMULA at index 4.
			enumValues = new TdOperationGroupType[]
			{
				ADD_LINE,
				
				CELL_TEXT,
				
				CELL_STYLE,
				
				LINE_EXTENT,
				
				FORMULA
			};
		}

		[LineNumberTable(3)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private TdOperationGroupType(string @string, int num) : base(@string, num)
		{
			GC.KeepAlive(this);
		}

		public static TdOperationGroupType ADD_LINE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return addLine;
			}
		}

		public static TdOperationGroupType CELL_TEXT
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return cellText;
			}
		}

		public static TdOperationGroupType CELL_STYLE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return cellStyle;
			}
		}

		public static TdOperationGroupType LINE_EXTENT
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return lineExtent;
			}
		}

		public static TdOperationGroupType FORMULA
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return formula;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static TdOperationGroupType[] values()
		{
			TdOperationGroupType[] array = enumValues;
			// The shallow copy means a caller that overwrites entries in the returned array cannot
			// change the shared enumValues.
			return (TdOperationGroupType[])array.Clone();
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TdOperationGroupType valueOf(string @string)
		{
			// The name must match a constant exactly, for example "CELL_STYLE".
			// java.lang.Enum.valueOf throws IllegalArgumentException for an unknown name.
			return (TdOperationGroupType)global::java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(TdOperationGroupType).TypeHandle), @string);
		}

		/// <summary>
		/// These fields are assigned once, in the static constructor, and the public properties
		/// read them.
		/// </summary>
		internal static TdOperationGroupType addLine;
		
		internal static TdOperationGroupType cellText;
		
		internal static TdOperationGroupType cellStyle;
		
		internal static TdOperationGroupType lineExtent;
		
		internal static TdOperationGroupType formula;
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static TdOperationGroupType[] enumValues;
	}
}
