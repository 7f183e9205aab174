/*
 * Defines a fixed set of field data types, each a named constant carrying three flags
 * (string-based, number-based, date/time-based), and a registry that finds them by name. The
 * static constructor builds all twelve constants. Each constructor call adds its instance to a
 * shared TreeMap under its name. get and getAllConstants read from that map, so they only work
 * once the static constructor has run. The public properties simply hand back the stored
 * constants.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.@base.application.service.rfcproxy
{
	public class RfcFieldDataType : Constant
	{
		/// <summary>
		/// Each of these fields is assigned exactly once, in the static constructor, and the
		/// matching public property returns it unchanged.
		/// </summary>
		internal static RfcFieldDataType doubleConstant;

		internal static RfcFieldDataType bytesConstant;

		internal static RfcFieldDataType stringConstant;

		internal static RfcFieldDataType dateConstant;

		internal static RfcFieldDataType integerConstant;

		internal static RfcFieldDataType tableConstant;

		internal static RfcFieldDataType structureConstant;

		internal static RfcFieldDataType timeConstant;

		internal static RfcFieldDataType charsConstant;

		internal static RfcFieldDataType lowerCaseStringConstant;

		internal static RfcFieldDataType upperCaseStringConstant;

		internal static RfcFieldDataType byteConstant;

		/// <summary>
		/// Among the twelve defined constants, at most one of the three flags is true. BYTE, BYTES,
		/// STRUCTURE and TABLE have all three false, so they are neither number, string nor
		/// date/time.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool stringBased;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool numberBased;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool dateTimeBased;

		/// <summary>
		/// Name-to-constant registry filled by the constructor. Because it is a TreeMap, its keys
		/// stay in string order, and that order, not the order of creation, decides what
		/// getAllConstants returns.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/service/rfcproxy/RfcFieldDataType;>;")]
		private static Map instances;

		public static RfcFieldDataType DOUBLE
		{
			[HideFromJava]
			get
			{
				return doubleConstant;
			}
		}

		public static RfcFieldDataType BYTES
		{
			[HideFromJava]
			get
			{
				return bytesConstant;
			}
		}

		public static RfcFieldDataType STRING
		{
			[HideFromJava]
			get
			{
				return stringConstant;
			}
		}

		public static RfcFieldDataType DATE
		{
			[HideFromJava]
			get
			{
				return dateConstant;
			}
		}

		public static RfcFieldDataType INTEGER
		{
			[HideFromJava]
			get
			{
				return integerConstant;
			}
		}

		public static RfcFieldDataType TABLE
		{
			[HideFromJava]
			get
			{
				return tableConstant;
			}
		}

		/// <summary>
		/// True only for INTEGER and DOUBLE.
		/// </summary>
		public virtual bool isNumber()
		{
			return this.numberBased;
		}

		/// <summary>
		/// True only for STRING, LOWER_CASE_STRING, UPPER_CASE_STRING and CHARS.
		/// </summary>
		public virtual bool isString()
		{
			return this.stringBased;
		}

		/// <summary>
		/// True only for DATE and TIME.
		/// </summary>
		public virtual bool isDateTime()
		{
			return this.dateTimeBased;
		}

		public static RfcFieldDataType STRUCTURE
		{
			[HideFromJava]
			get
			{
				return structureConstant;
			}
		}

		public static RfcFieldDataType TIME
		{
			[HideFromJava]
			get
			{
				return timeConstant;
			}
		}

		public static RfcFieldDataType CHARS
		{
			[HideFromJava]
			get
			{
				return charsConstant;
			}
		}

		public static RfcFieldDataType LOWER_CASE_STRING
		{
			[HideFromJava]
			get
			{
				return lowerCaseStringConstant;
			}
		}

		public static RfcFieldDataType UPPER_CASE_STRING
		{
			[HideFromJava]
			get
			{
				return upperCaseStringConstant;
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			114,
			73,
			105,
			106,
			159,
			6,
			109,
			103,
			103,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RfcFieldDataType(string name, bool stringBased, bool numberBased, bool dateTimeBased) : base(name)
		{
			int isDateTimeBased = dateTimeBased ? 1 : 0;
			int isNumberBased = numberBased ? 1 : 0;
			int isStringBased = stringBased ? 1 : 0;
			Map map;
			// The map is created lazily on the first constructor call. This guarantees it exists
			// before the static constructor registers its first constant; without this check, put
			// would be called on null.
			if ((map = RfcFieldDataType.instances) == null)
			{
				object newMap;
				Map map2 = (newMap = new TreeMap()) as Map;
				if (!(newMap is Map) && newMap != null)
				{
					throw new IncompatibleClassChangeError("java.util.Map");
				}
				RfcFieldDataType.instances = (map = map2);
			}
			// A constant is registered before its flags are assigned. A second constant with the
			// same name would replace the earlier map entry, while the earlier one stays reachable
			// through its own field.
			map.put(name, this);
			this.dateTimeBased = (isDateTimeBased != 0);
			this.numberBased = (isNumberBased != 0);
			this.stringBased = (isStringBased != 0);
		}

		public static RfcFieldDataType BYTE
		{
			[HideFromJava]
			get
			{
				return byteConstant;
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			156,
			178,
			178,
			178,
			178,
			178,
			178,
			178,
			178,
			178,
			178,
			178,
			242,
			112
		})]
		static RfcFieldDataType()
		{
			// The order of creation here does not affect getAllConstants, because the TreeMap
			// sorts by name.
			RfcFieldDataType.integerConstant = new RfcFieldDataType("INTEGER", false, true, false);
			RfcFieldDataType.doubleConstant = new RfcFieldDataType("DOUBLE", false, true, false);
			RfcFieldDataType.dateConstant = new RfcFieldDataType("DATE", false, false, true);
			RfcFieldDataType.timeConstant = new RfcFieldDataType("TIME", false, false, true);
			RfcFieldDataType.stringConstant = new RfcFieldDataType("STRING", true, false, false);
			RfcFieldDataType.lowerCaseStringConstant = new RfcFieldDataType("LOWER_CASE_STRING", true, false, false);
			RfcFieldDataType.upperCaseStringConstant = new RfcFieldDataType("UPPER_CASE_STRING", true, false, false);
			RfcFieldDataType.charsConstant = new RfcFieldDataType("CHARS", true, false, false);
			RfcFieldDataType.byteConstant = new RfcFieldDataType("BYTE", false, false, false);
			RfcFieldDataType.bytesConstant = new RfcFieldDataType("BYTES", false, false, false);
			RfcFieldDataType.structureConstant = new RfcFieldDataType("STRUCTURE", false, false, false);
			RfcFieldDataType.tableConstant = new RfcFieldDataType("TABLE", false, false, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(83)]
		public static RfcFieldDataType get(string name)
		{
			// Lookup is exact and case-sensitive. "INTEGER" finds the constant, while "integer" or
			// an unregistered name gives null, which the cast passes through. A null name throws,
			// because TreeMap with natural ordering rejects null keys.
			object found = RfcFieldDataType.instances.get(name);
			return (RfcFieldDataType)found;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(92)]
		public static RfcFieldDataType[] getAllConstants()
		{
			// Returns a new array in key order. For the twelve constants that order is BYTE,
			// BYTES, CHARS, DATE, DOUBLE, INTEGER, LOWER_CASE_STRING, STRING, STRUCTURE, TABLE,
			// TIME, UPPER_CASE_STRING.
			return (RfcFieldDataType[])RfcFieldDataType.instances.values().toArray(new RfcFieldDataType[0]);
		}
	}
}
