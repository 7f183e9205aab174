/*
 * Defines a fixed set of 23 semantic value types as a Java-style enum: time units, geographic
 * levels, coordinates and a few general kinds, ending with UNKNOWN. The static constructor creates
 * each constant with its name and ordinal and stores it in a private field. It then fills
 * allValues in the same order from the public properties. values() hands out copies of that array,
 * valueOf finds a constant by its name, and the nested __Enum mirrors the same names in the same
 * order.
 */
using System;
using java;
using dramevel.ip.bi.bics.poly.api.types;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.api.types
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolySemanticValueType;>;")]
	public sealed class PolySemanticValueType : java.lang.Enum
	{
		/// <summary>
		/// Backing fields for the constants, assigned once in the static constructor; each public
		/// property below only returns its field.
		/// </summary>
		internal static PolySemanticValueType year;
		internal static PolySemanticValueType quarter;
		internal static PolySemanticValueType month;
		internal static PolySemanticValueType day;
		internal static PolySemanticValueType hour;
		internal static PolySemanticValueType minute;
		internal static PolySemanticValueType second;
		internal static PolySemanticValueType country;
		internal static PolySemanticValueType region;
		internal static PolySemanticValueType subregion;
		internal static PolySemanticValueType city;
		internal static PolySemanticValueType other;
		internal static PolySemanticValueType navteq;
		internal static PolySemanticValueType longitude;
		internal static PolySemanticValueType latitude;
		internal static PolySemanticValueType status;
		internal static PolySemanticValueType geoReconciliationStatus;
		internal static PolySemanticValueType dateTime;
		internal static PolySemanticValueType version;
		internal static PolySemanticValueType variable;
		internal static PolySemanticValueType currency;
		internal static PolySemanticValueType date;
		internal static PolySemanticValueType unknown;
		/// <summary>
		/// Holds every constant at the index equal to its ordinal; values() copies it so callers
		/// cannot alter it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static PolySemanticValueType[] allValues;

		/// <summary>
		/// Private, so the static constructor is the only place instances are made; this keeps each
		/// constant unique and comparable by reference.
		/// </summary>
		[LineNumberTable((ushort)3)]
		private PolySemanticValueType(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Reading any of these properties first runs the static constructor, so callers outside
		/// the class never see null.
		/// </summary>
		public static PolySemanticValueType YEAR
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return year;
			}
		}

		public static PolySemanticValueType QUARTER
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return quarter;
			}
		}

		public static PolySemanticValueType MONTH
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return month;
			}
		}

		public static PolySemanticValueType DAY
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return day;
			}
		}

		public static PolySemanticValueType HOUR
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return hour;
			}
		}

		public static PolySemanticValueType MINUTE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return minute;
			}
		}

		public static PolySemanticValueType SECOND
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return second;
			}
		}

		public static PolySemanticValueType COUNTRY
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return country;
			}
		}

		public static PolySemanticValueType REGION
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return region;
			}
		}

		public static PolySemanticValueType SUBREGION
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return subregion;
			}
		}

		public static PolySemanticValueType CITY
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return city;
			}
		}

		public static PolySemanticValueType OTHER
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return other;
			}
		}

		public static PolySemanticValueType NAVTEQ
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return navteq;
			}
		}

		public static PolySemanticValueType LONGITUDE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return longitude;
			}
		}

		public static PolySemanticValueType LATITUDE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return latitude;
			}
		}

		public static PolySemanticValueType STATUS
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return status;
			}
		}

		/// <summary>
		/// valueOf matches the string "GEO_RECONCILIATION_STATUS", which equals this property name;
		/// the field's spelling plays no part in lookups.
		/// </summary>
		public static PolySemanticValueType GEO_RECONCILIATION_STATUS
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return geoReconciliationStatus;
			}
		}

		public static PolySemanticValueType DATE_TIME
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return dateTime;
			}
		}

		public static PolySemanticValueType VERSION
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return version;
			}
		}

		public static PolySemanticValueType VARIABLE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return variable;
			}
		}

		public static PolySemanticValueType CURRENCY
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return currency;
			}
		}

		/// <summary>
		/// DATE (ordinal 21) and DATE_TIME (ordinal 17) are separate constants, and equality is by
		/// identity, not by meaning.
		/// </summary>
		public static PolySemanticValueType DATE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return date;
			}
		}

		public static PolySemanticValueType UNKNOWN
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return unknown;
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			147,
			112,
			112,
			112,
			112,
			112,
			112,
			112,
			112,
			112,
			113,
			113,
			113,
			113,
			113,
			113,
			113,
			113,
			113,
			113,
			113,
			113,
			113,
			241,
			40
		})]
		static PolySemanticValueType()
		{
			// Ordinals run from 0 to 22 in declaration order, and each name string equals its
			// property name. valueOf depends on those strings and ordinal comparisons on the
			// numbers, so inserting a constant shifts every later ordinal.
			year = new PolySemanticValueType("YEAR", 0);
			quarter = new PolySemanticValueType("QUARTER", 1);
			month = new PolySemanticValueType("MONTH", 2);
			day = new PolySemanticValueType("DAY", 3);
			hour = new PolySemanticValueType("HOUR", 4);
			minute = new PolySemanticValueType("MINUTE", 5);
			second = new PolySemanticValueType("SECOND", 6);
			country = new PolySemanticValueType("COUNTRY", 7);
			region = new PolySemanticValueType("REGION", 8);
			subregion = new PolySemanticValueType("SUBREGION", 9);
			city = new PolySemanticValueType("CITY", 10);
			other = new PolySemanticValueType("OTHER", 11);
			navteq = new PolySemanticValueType("NAVTEQ", 12);
			longitude = new PolySemanticValueType("LONGITUDE", 13);
			latitude = new PolySemanticValueType("LATITUDE", 14);
			status = new PolySemanticValueType("STATUS", 15);
			geoReconciliationStatus = new PolySemanticValueType("GEO_RECONCILIATION_STATUS", 16);
			dateTime = new PolySemanticValueType("DATE_TIME", 17);
			version = new PolySemanticValueType("VERSION", 18);
			variable = new PolySemanticValueType("VARIABLE", 19);
			currency = new PolySemanticValueType("CURRENCY", 20);
			date = new PolySemanticValueType("DATE", 21);
			unknown = new PolySemanticValueType("UNKNOWN", 22);
			// Built after every field is assigned, so no entry is null; the order must match the
			// ordinals.
			allValues = new PolySemanticValueType[]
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
				GEO_RECONCILIATION_STATUS,
				DATE_TIME,
				VERSION,
				VARIABLE,
				CURRENCY,
				DATE,
				UNKNOWN
			};
		}

		[LineNumberTable((ushort)1)]
		public static PolySemanticValueType[] values()
		{
			// Returns a fresh 23-element copy on each call; changing it affects neither allValues
			// nor later calls.
			PolySemanticValueType[] source = allValues;
			int sourcePosition = 0;
			int length = source.Length;
			PolySemanticValueType[] copy = new PolySemanticValueType[length];
			java.lang.System2.arraycopy(source, sourcePosition, copy, 0, length);
			return copy;
		}

		[LineNumberTable((ushort)1)]
		public static PolySemanticValueType valueOf(string name)
		{
			// Matches the exact constant name: "DATE_TIME" returns DATE_TIME, while "date_time" or
			// an unknown name throws IllegalArgumentException, and null throws
			// NullPointerException.
			return (PolySemanticValueType)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(PolySemanticValueType).TypeHandle), name);
		}

		/// <summary>
		/// Lists the same names in the same order, so each member's numeric value equals the
		/// matching constant's ordinal, from YEAR = 0 to UNKNOWN = 22; both lists must change
		/// together.
		/// </summary>
		[HideFromJava]
		[Serializable]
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
			GEO_RECONCILIATION_STATUS,
			DATE_TIME,
			VERSION,
			VARIABLE,
			CURRENCY,
			DATE,
			UNKNOWN
		}
	}
}
