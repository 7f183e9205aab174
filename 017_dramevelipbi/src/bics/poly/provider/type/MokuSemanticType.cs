/*
 * Java-style enumeration of 22 semantic types, each pairing a SemanticValueType with a
 * PolySemanticValueType and carrying two flags, geographical and aggregation support. The static
 * constructor builds every constant with a fixed ordinal and stores them, in ordinal order, in
 * allValues. values() hands out a copy of that array, and of() scans such a copy to map a
 * PolySemanticValueType back to its constant. The public properties only expose the internal
 * static fields, and valueOf resolves a constant by its name through java.lang.Enum.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.provider.type
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/type/MokuSemanticType;>;")]
public sealed class MokuSemanticType : java.lang.Enum
	{
		
		/// <summary>
		/// Ordinals run from 0 to 21 in creation order and match the positions in allValues and
		/// __Enum; a new constant needs the next ordinal and the same position in both lists.
		/// </summary>
		[LineNumberTable(new byte[] {159, 149, 124, 124, 124, 124, 124, 124, 124, 124, 124, 125, 125, 125, 125, 125, 125, 125, 125, 125, 125, 125, 125, 253, 42})]
		static MokuSemanticType()
		{
			
			year = new MokuSemanticType("YEAR", 0, SemanticValueType.YEAR, PolySemanticValueType.YEAR, false, true);
			quarter = new MokuSemanticType("QUARTER", 1, SemanticValueType.QUARTER, PolySemanticValueType.QUARTER, false, true);
			month = new MokuSemanticType("MONTH", 2, SemanticValueType.MONTH, PolySemanticValueType.MONTH, false, true);
			day = new MokuSemanticType("DAY", 3, SemanticValueType.DAY, PolySemanticValueType.DAY, false, true);
			hour = new MokuSemanticType("HOUR", 4, SemanticValueType.HOUR, PolySemanticValueType.HOUR, false, true);
			minute = new MokuSemanticType("MINUTE", 5, SemanticValueType.MINUTE, PolySemanticValueType.MINUTE, false, true);
			second = new MokuSemanticType("SECOND", 6, SemanticValueType.SECOND, PolySemanticValueType.SECOND, false, true);
			// COUNTRY through STATUS, ordinals 7 to 15, are the only constants created as
			// geographical.
			country = new MokuSemanticType("COUNTRY", 7, SemanticValueType.COUNTRY, PolySemanticValueType.COUNTRY, true, true);
			region = new MokuSemanticType("REGION", 8, SemanticValueType.REGION, PolySemanticValueType.REGION, true, true);
			subregion = new MokuSemanticType("SUBREGION", 9, SemanticValueType.SUBREGION, PolySemanticValueType.SUBREGION, true, true);
			city = new MokuSemanticType("CITY", 10, SemanticValueType.CITY, PolySemanticValueType.CITY, true, true);
			other = new MokuSemanticType("OTHER", 11, SemanticValueType.OTHER, PolySemanticValueType.OTHER, true, true);
			navteq = new MokuSemanticType("NAVTEQ", 12, SemanticValueType.NAVTEQ, PolySemanticValueType.NAVTEQ, true, true);
			longitude = new MokuSemanticType("LONGITUDE", 13, SemanticValueType.LONGITUDE, PolySemanticValueType.LONGITUDE, true, true);
			latitude = new MokuSemanticType("LATITUDE", 14, SemanticValueType.LATITUDE, PolySemanticValueType.LATITUDE, true, true);
			// STATUS maps to GEO_RECONCILIATION_STATUS in both type sets rather than to a value
			// named STATUS.
			status = new MokuSemanticType("STATUS", 15, SemanticValueType.GEO_RECONCILIATION_STATUS, PolySemanticValueType.GEO_RECONCILIATION_STATUS, true, true);
			dateTime = new MokuSemanticType("DATE_TIME", 16, SemanticValueType.DATE_TIME, PolySemanticValueType.DATE_TIME, false, true);
			// VERSION is the only constant with aggregation support switched off; every other one
			// passes true.
			version = new MokuSemanticType("VERSION", 17, SemanticValueType.VERSION, PolySemanticValueType.VERSION, false, false);
			// VARIABLE maps to SemanticValueType.TIME, while its poly type is VARIABLE.
			variable = new MokuSemanticType("VARIABLE", 18, SemanticValueType.TIME, PolySemanticValueType.VARIABLE, false, true);
			currency = new MokuSemanticType("CURRENCY", 19, SemanticValueType.CURRENCY, PolySemanticValueType.CURRENCY, false, true);
			// DATE shares SemanticValueType.DATE_TIME with DATE_TIME, so getBicsType cannot tell
			// the two apart; only their poly types differ.
			date = new MokuSemanticType("DATE", 20, SemanticValueType.DATE_TIME, PolySemanticValueType.DATE, false, true);
			unknown = new MokuSemanticType("UNKNOWN", 21, SemanticValueType.UNKNOWN, PolySemanticValueType.UNKNOWN, false, true);
			// Lists all 22 constants in ordinal order; values() copies this array and never
			// returns it directly.
			allValues = new MokuSemanticType[] {MokuSemanticType.YEAR, MokuSemanticType.QUARTER, MokuSemanticType.MONTH, MokuSemanticType.DAY, MokuSemanticType.HOUR, MokuSemanticType.MINUTE, MokuSemanticType.SECOND, MokuSemanticType.COUNTRY, MokuSemanticType.REGION, MokuSemanticType.SUBREGION, MokuSemanticType.CITY, MokuSemanticType.OTHER, MokuSemanticType.NAVTEQ, MokuSemanticType.LONGITUDE, MokuSemanticType.LATITUDE, MokuSemanticType.STATUS, MokuSemanticType.DATE_TIME, MokuSemanticType.VERSION, MokuSemanticType.VARIABLE, MokuSemanticType.CURRENCY, MokuSemanticType.DATE, MokuSemanticType.UNKNOWN};
		}

		[LineNumberTable(new byte[] {159, 133, 134, 106, 103, 104, 103, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private MokuSemanticType(String name, int ordinal, SemanticValueType bicsType, PolySemanticValueType polyType, bool geographical, bool aggregationSupported)
			: base(name, ordinal)
		{
			// The four properties are set only here and nothing in the class assigns them again,
			// so each constant's pairing and flags stay fixed.
			int geographicalFlag = geographical ? 1 : 0;
			int aggregationFlag = aggregationSupported ? 1 : 0;
			MokuSemanticType Self = this;
			Self.bicsType = bicsType;
			Self.polyType = polyType;
			Self.geographical = geographicalFlag != 0;
			Self.aggregationSupported = aggregationFlag != 0;
			GC.KeepAlive(Self);
		}

		/// <summary>
		/// Has no body; calling it only makes sure the static constructor has run, so the constants
		/// exist before they are used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureClassInitialized()
		{
		}

		
		public PolySemanticValueType getPolyType()
		{
			return this.polyType;
		}

		public SemanticValueType getBicsType()
		{
			return this.bicsType;
		}

		
		/// <summary>
		/// True only for COUNTRY through STATUS.
		/// </summary>
		public bool isGeographical()
		{
			return this.geographical;
		}

		/// <summary>
		/// False only for VERSION.
		/// </summary>
		public bool supportsAggregation()
		{
			return this.aggregationSupported;
		}

		
		[LineNumberTable(new byte[] {12, 102, 130, 116, 108, 2, 232, 69})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuSemanticType of(PolySemanticValueType semanticType)
		{
			
			// A null argument gives null rather than an exception.
			if (semanticType == null)
			{
				return null;
			}
			// values() returns a fresh copy, so each call to of() allocates a 22-element array
			// before scanning.
			MokuSemanticType[] array = MokuSemanticType.values();
			int count = array.Length;

			for (int i = 0; i < count; i++)
			{
				MokuSemanticType item = array[i];
				// Compared by reference, and the first constant in ordinal order whose poly type
				// matches wins; for example PolySemanticValueType.DATE gives DATE at ordinal 20,
				// not DATE_TIME.
				if ((object)item.polyType == (object)semanticType)
				{
					return item;
				}
			}
			// Reached only when no constant carries the given poly type; the exception has no
			// message.
			throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException());
		}

		internal static MokuSemanticType year;

		/// <summary>
		/// Each public property returns the internal static field the static constructor filled in;
		/// field and property share a name apart from case.
		/// </summary>
		public static MokuSemanticType COUNTRY
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.country;
			}
		}

		internal static MokuSemanticType country;

		
		public static MokuSemanticType REGION
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.region;
			}
		}

		
		internal static MokuSemanticType region;

		
		public static MokuSemanticType SUBREGION
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.subregion;
			}
		}

		internal static MokuSemanticType subregion;

		public static MokuSemanticType CITY
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.city;
			}
		}

		
		internal static MokuSemanticType city;

		
		public static MokuSemanticType OTHER
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.other;
			}
		}

		
		internal static MokuSemanticType other;

		
		public static MokuSemanticType NAVTEQ
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.navteq;
			}
		}

		
		internal static MokuSemanticType navteq;

		
		public static MokuSemanticType LONGITUDE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.longitude;
			}
		}

		internal static MokuSemanticType longitude;

		
		public static MokuSemanticType LATITUDE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.latitude;
			}
		}

		
		internal static MokuSemanticType latitude;

		
		public static MokuSemanticType STATUS
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.status;
			}
		}

		internal static MokuSemanticType status;

		internal static MokuSemanticType dateTime;

		/// <summary>
		/// Mirrors the constant names in ordinal order; for example DATE_TIME is 16 both here and
		/// in the static constructor.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			YEAR,
			QUARTER,
			MONTH,
			DAY,
			HOUR,
			MINUTE,
			SECOND,
			COUNTRY,
			REGION,
			SUBREGION,
			CITY,
			OTHER,
			NAVTEQ,
			LONGITUDE,
			LATITUDE,
			STATUS,
			DATE_TIME,
			VERSION,
			VARIABLE,
			CURRENCY,
			DATE,
			UNKNOWN
		}
		
		public static MokuSemanticType MONTH
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.month;
			}
		}

		
		public static MokuSemanticType YEAR
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.year;
			}
		}

		
		public static MokuSemanticType QUARTER
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.quarter;
			}
		}

		internal static MokuSemanticType quarter;

		
		internal static MokuSemanticType month;

		public static MokuSemanticType DAY
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.day;
			}
		}

		internal static MokuSemanticType day;

		
		public static MokuSemanticType HOUR
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.hour;
			}
		}

		internal static MokuSemanticType hour;

		
		public static MokuSemanticType MINUTE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.minute;
			}
		}

		internal static MokuSemanticType minute;

		
		public static MokuSemanticType SECOND
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.second;
			}
		}

		
		internal static MokuSemanticType second;

		
		public static MokuSemanticType DATE_TIME
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.dateTime;
			}
		}

		
		/// <summary>
		/// Set once per constant in the constructor and returned by getBicsType.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private SemanticValueType bicsType;

		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolySemanticValueType polyType;

		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool geographical;

		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool aggregationSupported;

		
		/// <summary>
		/// Kept private so callers only ever receive copies from values().
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static MokuSemanticType[] allValues;
		
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuSemanticType[] values()
		{
			
			// Copies into a new array of the same length, so a caller that changes the result
			// cannot alter allValues or what later calls return.
			MokuSemanticType[] source = MokuSemanticType.allValues;
			MokuSemanticType[] sourceArray = source;
			int start = 0;
			int length;
			MokuSemanticType[] copy = new MokuSemanticType[length = sourceArray.Length];
			MokuSemanticType[] result = copy;
			java.lang.System2.arraycopy(source, start, copy, 0, length);
			return result;
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuSemanticType valueOf(string name)
		{
			// Looks up by the upper-case constant name, not by either value type; for example
			// "DATE_TIME" returns DATE_TIME. java.lang.Enum.valueOf throws
			// IllegalArgumentException for a name no constant has.
			return (MokuSemanticType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuSemanticType).TypeHandle), name);
		}

		public static MokuSemanticType DATE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.date;
			}
		}

		internal static MokuSemanticType date;

		
		public static MokuSemanticType CURRENCY
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.currency;
			}
		}

		internal static MokuSemanticType currency;

		
		public static MokuSemanticType VERSION
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.version;
			}
		}

		internal static MokuSemanticType version;

		
		public static MokuSemanticType VARIABLE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.variable;
			}
		}

		internal static MokuSemanticType variable;

		
		public static MokuSemanticType UNKNOWN
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuSemanticType.unknown;
			}
		}

		internal static MokuSemanticType unknown;
	}
}
