/*
 * Defines a fixed set of twelve table-design operation subtypes as a Java-style enumeration. The
 * private constructor sets three attributes on each constant once: the operation type it belongs
 * to, its operation group and the event type it raises. The static constructor builds the
 * constants with ordinals 0 to 11 and then fills valuesArray in that same order. values() copies
 * that array out, and the nested __Enum mirrors it position for position. valueOf resolves a
 * constant by its exact name through the base enumeration support.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdOperationSubType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class TdOperationSubType : java.lang.Enum
	{
		internal static TdOperationSubType addLineGroup;

		internal static TdOperationSubType cellFormula;

		internal static TdOperationSubType addLineHeader;

		internal static TdOperationSubType lineExtent;

		internal static TdOperationSubType cellText;

		internal static TdOperationSubType cellComment;

		internal static TdOperationSubType cellStyle;

		internal static TdOperationSubType cellTextRange;

		internal static TdOperationSubType cellStyleRange;

		internal static TdOperationSubType addLineTupleCombination;

		internal static TdOperationSubType addLineCharacteristic;

		internal static TdOperationSubType addLineTuple;

		/// <summary>
		/// Holds all twelve constants in ordinal order; it is never handed out directly, only
		/// copied by values().
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static TdOperationSubType[] valuesArray;

		/// <summary>
		/// Coarse operation kind, which several subtypes share; for example, the five cell subtypes
		/// all use CELL_OBJECT.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TdOperationType operationType;

		/// <summary>
		/// Within one group every subtype has the same event type here, yet the CELL_TEXT and
		/// ADD_LINE groups both map to GRID_CHANGED, so the event alone does not identify the
		/// group.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private EventType eventType;

		/// <summary>
		/// ADD_LINE gathers five subtypes, CELL_TEXT three and CELL_STYLE two, while LINE_EXTENT
		/// and FORMULA hold one each.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TdOperationGroupType operationGroup;

		/// <summary>
		/// Empty; calling it only ensures the static constructor has built all twelve constants.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void staticInit()
		{
		}

		public TdOperationType getOperationType()
		{
			return operationType;
		}

		public static TdOperationSubType ADD_LINE_GROUP
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return addLineGroup;
			}
		}

		public static TdOperationSubType CELL_FORMULA
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return cellFormula;
			}
		}

		public static TdOperationSubType ADD_LINE_HEADER
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return addLineHeader;
			}
		}

		public EventType getEventType()
		{
			return eventType;
		}

		public static TdOperationSubType LINE_EXTENT
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return lineExtent;
			}
		}

		public static TdOperationSubType CELL_TEXT
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return cellText;
			}
		}

		public static TdOperationSubType CELL_COMMENT
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return cellComment;
			}
		}

		public static TdOperationSubType CELL_STYLE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return cellStyle;
			}
		}

		public static TdOperationSubType CELL_TEXT_RANGE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return cellTextRange;
			}
		}

		public static TdOperationSubType CELL_STYLE_RANGE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return cellStyleRange;
			}
		}

		public static TdOperationSubType ADD_LINE_TUPLE_COMBINATION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return addLineTupleCombination;
			}
		}

		public static TdOperationSubType ADD_LINE_CHARACTERISTIC
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return addLineCharacteristic;
			}
		}

		/// <summary>
		/// The parameters come in the order operation type, group, then event, while the body
		/// assigns them in a different order. The name and ordinal go to the base enumeration,
		/// which uses them for name lookup and ordering.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 169, 106, 103, 104, 104 })]
		private TdOperationSubType(string s, int i, TdOperationType type, TdOperationGroupType typeGroup, EventType eventOut)
		    : base(s, i)
		{
			TdOperationSubType tdOperationSubType = this;
			operationType = type;
			eventType = eventOut;
			operationGroup = typeGroup;
			GC.KeepAlive(this);
		}

		public static TdOperationSubType ADD_LINE_TUPLE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return addLineTuple;
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 149, 127, 0, 127, 0, 127, 0, 159, 0, 127, 0, 127, 0, 127, 0, 127, 0, 127, 0,
			127, 1, 127, 1, byte.MaxValue, 1, 50
		})]
		static TdOperationSubType()
		{
			// Each constant is created with the next ordinal from 0, and the ordinals, the
			// valuesArray order and the __Enum order must stay aligned. For example, CELL_FORMULA
			// gets ordinal 6, operation type FORMULA_V2, group FORMULA and event FORMULA_CHANGE,
			// and it is the only subtype with those values.
			cellTextRange = new TdOperationSubType("CELL_TEXT_RANGE", 0, TdOperationType.CELL_OBJECT, TdOperationGroupType.CELL_TEXT, TableDesignEventTypes.GRID_CHANGED);
			cellStyleRange = new TdOperationSubType("CELL_STYLE_RANGE", 1, TdOperationType.CELL_OBJECT, TdOperationGroupType.CELL_STYLE, TableDesignEventTypes.CELL_STYLE_CHANGE);
			cellText = new TdOperationSubType("CELL_TEXT", 2, TdOperationType.CELL_OBJECT, TdOperationGroupType.CELL_TEXT, TableDesignEventTypes.GRID_CHANGED);
			cellComment = new TdOperationSubType("CELL_COMMENT", 3, TdOperationType.CELL_OBJECT, TdOperationGroupType.CELL_TEXT, TableDesignEventTypes.GRID_CHANGED);
			cellStyle = new TdOperationSubType("CELL_STYLE", 4, TdOperationType.CELL_OBJECT, TdOperationGroupType.CELL_STYLE, TableDesignEventTypes.CELL_STYLE_CHANGE);
			lineExtent = new TdOperationSubType("LINE_EXTENT", 5, TdOperationType.LINE_OBJECT, TdOperationGroupType.LINE_EXTENT, TableDesignEventTypes.LINE_EXTENT_CHANGE);
			cellFormula = new TdOperationSubType("CELL_FORMULA", 6, TdOperationType.FORMULA_V2, TdOperationGroupType.FORMULA, TableDesignEventTypes.FORMULA_CHANGE);
			addLineCharacteristic = new TdOperationSubType("ADD_LINE_CHARACTERISTIC", 7, TdOperationType.ADD_LINE_CHARACTERISTIC, TdOperationGroupType.ADD_LINE, TableDesignEventTypes.GRID_CHANGED);
			addLineGroup = new TdOperationSubType("ADD_LINE_GROUP", 8, TdOperationType.ADD_LINE_GROUP, TdOperationGroupType.ADD_LINE, TableDesignEventTypes.GRID_CHANGED);
			addLineHeader = new TdOperationSubType("ADD_LINE_HEADER", 9, TdOperationType.ADD_LINE_HEADER, TdOperationGroupType.ADD_LINE, TableDesignEventTypes.GRID_CHANGED);
			addLineTuple = new TdOperationSubType("ADD_LINE_TUPLE", 10, TdOperationType.ADD_LINE_TUPLE, TdOperationGroupType.ADD_LINE, TableDesignEventTypes.GRID_CHANGED);
			addLineTupleCombination = new TdOperationSubType("ADD_LINE_TUPLE_COMBINATION", 11, TdOperationType.ADD_LINE_TUPLE_COMBINATION, TdOperationGroupType.ADD_LINE, TableDesignEventTypes.GRID_CHANGED);
			// Listed in ordinal order so that values()[i] has ordinal i; adding a constant means
			// extending this array as well.
			valuesArray = new TdOperationSubType[]
			{
				CELL_TEXT_RANGE, CELL_STYLE_RANGE, CELL_TEXT, CELL_COMMENT, CELL_STYLE, LINE_EXTENT, CELL_FORMULA, ADD_LINE_CHARACTERISTIC, ADD_LINE_GROUP, ADD_LINE_HEADER, ADD_LINE_TUPLE, ADD_LINE_TUPLE_COMBINATION
			};
		}

		public TdOperationGroupType getGroup()
		{
			return operationGroup;
		}

		/// <summary>
		/// Returns a new 12-element copy on each call, so a caller changing its array cannot alter
		/// valuesArray or what later callers see.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static TdOperationSubType[] values()
		{
			TdOperationSubType[] array = valuesArray;
			TdOperationSubType[] array2 = array;
			int start = 0;
			TdOperationSubType[] array3 = new TdOperationSubType[array2.Length];
			TdOperationSubType[] result = array3;
			java.lang.System2.arraycopy(array, start, array3, 0, array2.Length);
			return result;
		}

		/// <summary>
		/// Looks up by the exact constant name; for example, "CELL_TEXT" yields CELL_TEXT. The base
		/// enumeration lookup throws for a name with no matching constant.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static TdOperationSubType valueOf(string s)
		{
			return (TdOperationSubType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdOperationSubType).TypeHandle), s);
		}

		/// <summary>
		/// Plain numeric mirror of the constants whose positions equal the ordinals; for example,
		/// CELL_FORMULA is 6 here as well. Reorder it only together with the static constructor.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			CELL_TEXT_RANGE,
			CELL_STYLE_RANGE,
			CELL_TEXT,
			CELL_COMMENT,
			CELL_STYLE,
			LINE_EXTENT,
			CELL_FORMULA,
			ADD_LINE_CHARACTERISTIC,
			ADD_LINE_GROUP,
			ADD_LINE_HEADER,
			ADD_LINE_TUPLE,
			ADD_LINE_TUPLE_COMBINATION
		}
	}
}
