/*
 * Defines a Java-style enum of table-design operation types. Each type carries a coarser category
 * from the nested TdOperationGeneralType enum (add-line, object or formula). The nine constants
 * get explicit ordinals 0 to 8, and they are gathered in declaration order into a private array
 * that values() hands out as a copy. getEnum gives a case-insensitive lookup that returns null on
 * no match, while valueOf keeps Enum's exact-name behaviour.
 */
using System;using ikvm.@internal;
using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdOperationType;>;")]
	public sealed class TdOperationType : java.lang.Enum
	{
		/// <summary>
		/// C# runs static initialisers in textual order, so the constants must stay above
		/// allValues. If they were below it, the array would capture nulls. Each explicit ordinal
		/// must match the constant's position in that array.
		/// </summary>
		internal static TdOperationType cellObject = new TdOperationType("CELL_OBJECT", 0, TdOperationGeneralType.OBJECT);
		internal static TdOperationType addLineCharacteristic = new TdOperationType("ADD_LINE_CHARACTERISTIC", 1, TdOperationGeneralType.ADD_LINE);
		internal static TdOperationType addLineGroup = new TdOperationType("ADD_LINE_GROUP", 2, TdOperationGeneralType.ADD_LINE);
		internal static TdOperationType addLineHeader = new TdOperationType("ADD_LINE_HEADER", 3, TdOperationGeneralType.ADD_LINE);
		internal static TdOperationType addLineTuple = new TdOperationType("ADD_LINE_TUPLE", 4, TdOperationGeneralType.ADD_LINE);
		internal static TdOperationType lineObject = new TdOperationType("LINE_OBJECT", 5, TdOperationGeneralType.OBJECT);
		internal static TdOperationType addLineTupleCombination = new TdOperationType("ADD_LINE_TUPLE_COMBINATION", 6, TdOperationGeneralType.ADD_LINE);
		internal static TdOperationType formula = new TdOperationType("FORMULA", 7, TdOperationGeneralType.FORMULA);
		internal static TdOperationType formulaV2 = new TdOperationType("FORMULA_V2", 8, TdOperationGeneralType.FORMULA);

		/// <summary>
		/// Five types fall in ADD_LINE (characteristic, group, header, tuple, tuple combination),
		/// two in OBJECT (CELL_OBJECT, LINE_OBJECT) and two in FORMULA (FORMULA, FORMULA_V2).
		/// </summary>
		private static TdOperationType[] allValues = new TdOperationType[]
		{
			cellObject, addLineCharacteristic, addLineGroup, addLineHeader, addLineTuple, lineObject, addLineTupleCombination, formula, formulaV2
		};

		/// <summary>
		/// Set only by the constructor in this code, and read through getGeneralType.
		/// </summary>
		internal TdOperationGeneralType generalType;

		public static TdOperationType CELL_OBJECT { get { return cellObject; } }
		public static TdOperationType ADD_LINE_CHARACTERISTIC { get { return addLineCharacteristic; } }
		public static TdOperationType ADD_LINE_GROUP { get { return addLineGroup; } }
		public static TdOperationType ADD_LINE_HEADER { get { return addLineHeader; } }
		public static TdOperationType ADD_LINE_TUPLE { get { return addLineTuple; } }
		public static TdOperationType LINE_OBJECT { get { return lineObject; } }
		public static TdOperationType ADD_LINE_TUPLE_COMBINATION { get { return addLineTupleCombination; } }
		public static TdOperationType FORMULA { get { return formula; } }
		public static TdOperationType FORMULA_V2 { get { return formulaV2; } }

		private TdOperationType(string name, int ordinal, TdOperationGeneralType generalType)
			: base(name, ordinal)
		{
			this.generalType = generalType;
		}

		public static TdOperationType getEnum(string value)
		{
			// Walks a fresh copy of the constants and compares against each constant's ToString,
			// which is its name here. getEnum("formula_v2") returns FORMULA_V2, but "FORMULA V2"
			// matches nothing. A null value fails every comparison, and the method returns null.
			foreach (TdOperationType operationType in values())
			{
				if (value != null && java.lang.String.instancehelper_equalsIgnoreCase(value, operationType.ToString()))
				{
					return operationType;
				}
			}
			return null;
		}

		public static TdOperationType[] values()
		{
			// Returns a copy so callers cannot overwrite or reorder the shared array that getEnum
			// iterates.
			return (TdOperationType[])allValues.Clone();
		}

		public static TdOperationType valueOf(string name)
		{
			// Unlike getEnum, this lookup is case-sensitive and throws IllegalArgumentException
			// for an unknown name.
			return (TdOperationType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdOperationType).TypeHandle), name);
		}

		public TdOperationGeneralType getGeneralType()
		{
			return generalType;
		}

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdOperationType$TdOperationGeneralType;>;")]
		public sealed class TdOperationGeneralType : java.lang.Enum
		{
			/// <summary>
			/// Three categories with ordinals 0 to 2, built before their array for the same
			/// ordering reason as the outer constants.
			/// </summary>
			internal static TdOperationGeneralType addLine = new TdOperationGeneralType("ADD_LINE", 0);
			internal static TdOperationGeneralType objectType = new TdOperationGeneralType("OBJECT", 1);
			internal static TdOperationGeneralType formulaType = new TdOperationGeneralType("FORMULA", 2);

			private static TdOperationGeneralType[] allValues = new TdOperationGeneralType[]
			{
				addLine, objectType, formulaType
			};

			public static TdOperationGeneralType ADD_LINE { get { return addLine; } }
			public static TdOperationGeneralType OBJECT { get { return objectType; } }
			public static TdOperationGeneralType FORMULA { get { return formulaType; } }

			private TdOperationGeneralType(string name, int ordinal)
				: base(name, ordinal)
			{
			}

			public static TdOperationGeneralType[] values()
			{
				return (TdOperationGeneralType[])allValues.Clone();
			}

			public static TdOperationGeneralType valueOf(string name)
			{
				return (TdOperationGeneralType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdOperationGeneralType).TypeHandle), name);
			}
		}
	}
}
