/*
 * Defines a Java-style enum of fourteen dimension types. Each constant carries three values
 * besides its ordinal: a numeric id, a flag saying whether it counts as a dimension, and an
 * optional semantic value type. The static constructor creates the constants and fills enumValues
 * in ordinal order, which differs from the order in which the fields are declared. of(int) maps a
 * numeric id back to its constant by scanning a copy made by values(), and returns null when no
 * constant has that id. getPolyType and isDimension expose the extra values. valueOf resolves a
 * constant by its name.
 */
using System;
using System.Runtime;

namespace dramevel.ip.bi.bics.poly.ina.res.api
{
	using dramevel.ip.bi.bics.poly.api.types;
	using IKVM.Attributes;
	using global::java.lang;
	using Enum = java.lang.Enum;
	using Exception = System.Exception;
	using Object = java.lang.Object;

	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/api/InaDimensionType;>;")]
	public sealed class InaDimensionType : Enum
	{
		/// <summary>
		/// The order of these fields does not set the ordinals. For example, MEASURE is declared
		/// first but has ordinal 3, as set in the static constructor.
		/// </summary>
		internal static InaDimensionType measureValue;
		internal static InaDimensionType accountValue;
		internal static InaDimensionType virtualValue;
		internal static InaDimensionType undefinedValue;
		internal static InaDimensionType timeValue;
		internal static InaDimensionType dimensionValue;
		internal static InaDimensionType currencyValue;
		internal static InaDimensionType unitValue;
		internal static InaDimensionType nonMeasureStructureValue;
		internal static InaDimensionType dateValue;
		internal static InaDimensionType hierarchyVersionValue;
		internal static InaDimensionType hierarchyNameValue;
		internal static InaDimensionType gisGeometricValue;
		internal static InaDimensionType epmVersionValue;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaDimensionType[] enumValues;
		/// <summary>
		/// Separate from the ordinal. Every constant's id is one less than its ordinal, e.g.
		/// VIRTUAL has ordinal 0 and id -1, and ACCOUNT has ordinal 13 and id 12.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int id;
		/// <summary>
		/// True only for VIRTUAL, TIME and DIMENSION. Every other constant passes false.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool dimension;
		/// <summary>
		/// Null for every constant except EPM_VERSION, which carries PolySemanticValueType.VERSION.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolySemanticValueType semanticType;

		public static InaDimensionType MEASURE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return measureValue; }
		}

		public static InaDimensionType ACCOUNT
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return accountValue; }
		}

		public static InaDimensionType VIRTUAL
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return virtualValue; }
		}

		public static InaDimensionType UNDEFINED
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return undefinedValue; }
		}

		public static InaDimensionType TIME
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return timeValue; }
		}

		public static InaDimensionType DIMENSION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return dimensionValue; }
		}

		public static InaDimensionType CURRENCY
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return currencyValue; }
		}

		public static InaDimensionType UNIT
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return unitValue; }
		}

		public static InaDimensionType NON_MEASURE_STRUCTURE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return nonMeasureStructureValue; }
		}

		public static InaDimensionType DATE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return dateValue; }
		}

		public static InaDimensionType HIERARCHY_VERSION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return hierarchyVersionValue; }
		}

		public static InaDimensionType HIERARCHY_NAME
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return hierarchyNameValue; }
		}

		public static InaDimensionType GIS_GEOMETRIC
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return gisGeometricValue; }
		}

		public static InaDimensionType EPM_VERSION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return epmVersionValue; }
		}

		/// <summary>
		/// The first two arguments are the name and ordinal used by java.lang.Enum. The other three
		/// fill the final fields, which no method assigns again.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 136, 163, 106, 103, 103, 104 })]
		private InaDimensionType(string arg0, int arg1, int id, bool dimension, PolySemanticValueType semanticType) : base(arg0, arg1)
		{
			this.id = id;
			this.dimension = dimension;
			this.semanticType = semanticType;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The order of these calls sets the ordinals, and the array below must list the constants
		/// in that same order so that values() and of(int) see them by ordinal. If a constant is
		/// added, its ordinal, id and array position must be kept in step.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 148, 115, 115, 115, 115, 115, 115, 115, 115, 115, 116, 117, 117, 121, 245, 50 })]
		static InaDimensionType()
		{
			virtualValue = new InaDimensionType("VIRTUAL", 0, -1, true, null);
			undefinedValue = new InaDimensionType("UNDEFINED", 1, 0, false, null);
			timeValue = new InaDimensionType("TIME", 2, 1, true, null);
			measureValue = new InaDimensionType("MEASURE", 3, 2, false, null);
			dimensionValue = new InaDimensionType("DIMENSION", 4, 3, true, null);
			currencyValue = new InaDimensionType("CURRENCY", 5, 4, false, null);
			unitValue = new InaDimensionType("UNIT", 6, 5, false, null);
			nonMeasureStructureValue = new InaDimensionType("NON_MEASURE_STRUCTURE", 7, 6, false, null);
			dateValue = new InaDimensionType("DATE", 8, 7, false, null);
			hierarchyVersionValue = new InaDimensionType("HIERARCHY_VERSION", 9, 8, false, null);
			hierarchyNameValue = new InaDimensionType("HIERARCHY_NAME", 10, 9, false, null);
			gisGeometricValue = new InaDimensionType("GIS_GEOMETRIC", 11, 10, false, null);
			epmVersionValue = new InaDimensionType("EPM_VERSION", 12, 11, false, PolySemanticValueType.VERSION);
			accountValue = new InaDimensionType("ACCOUNT", 13, 12, false, null);
			enumValues = new InaDimensionType[]
				{virtualValue, undefinedValue, timeValue, measureValue, dimensionValue, currencyValue, unitValue, nonMeasureStructureValue, dateValue, hierarchyVersionValue, hierarchyNameValue, gisGeometricValue, epmVersionValue, accountValue};
		}

		/// <summary>
		/// Callers must expect null, because only EPM_VERSION was given a semantic type.
		/// </summary>
		public PolySemanticValueType getPolyType()
		{
			return this.semanticType;
		}

		/// <summary>
		/// Compares the given value with each constant's id in ordinal order and returns the first
		/// match. For example, of(2) returns MEASURE, of(-1) returns VIRTUAL, and of(13) runs past
		/// ACCOUNT, whose id is 12, and returns null instead of throwing.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 188, 116, 108, 2, 232, 69 })]
		public static InaDimensionType of(int id)
		{
			// Works on a fresh copy from values(), so each lookup costs one array allocation plus
			// a scan of at most fourteen entries.
			InaDimensionType[] array = InaDimensionType.values();
			int count = array.Length;
			int i = 0;
			while (i < count)
			{
				InaDimensionType inaDimensionType = array[i];
				InaDimensionType result;
				if (inaDimensionType.getId() == id)
				{
					result = inaDimensionType;
					return result;
				}
				i++;
			}
			return null;
		}

		/// <summary>
		/// Returns a new array on each call, so callers cannot change enumValues.
		/// </summary>
		[LineNumberTable(1)]
		public static InaDimensionType[] values()
		{
			InaDimensionType[] copy = new InaDimensionType[enumValues.Length];
			System2.arraycopy(enumValues, 0, copy, 0, copy.Length);
			return copy;
		}

		/// <summary>
		/// Internal, so code outside the assembly can only go from an id to a constant through
		/// of(int), not the other way round.
		/// </summary>
		internal int getId()
		{
			return this.id;
		}

		public bool isDimension()
		{
			return this.dimension;
		}

		/// <summary>
		/// As with java.lang.Enum.valueOf, an unknown or null name throws instead of returning
		/// null, unlike of(int).
		/// </summary>
		[LineNumberTable(1)]
		public static InaDimensionType valueOf(string name)
		{
			return (InaDimensionType) Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof (InaDimensionType).TypeHandle), name);
		}

		/// <summary>
		/// Keeps the same order as the ordinals set in the static constructor.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			VIRTUAL,
			UNDEFINED,
			TIME,
			MEASURE,
			DIMENSION,
			CURRENCY,
			UNIT,
			NON_MEASURE_STRUCTURE,
			DATE,
			HIERARCHY_VERSION,
			HIERARCHY_NAME,
			GIS_GEOMETRIC,
			EPM_VERSION,
			ACCOUNT
		}
	}
}
