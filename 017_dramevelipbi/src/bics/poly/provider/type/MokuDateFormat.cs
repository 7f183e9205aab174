/*
 * A Java-style enum with one constant that turns a string into a java.util.Date for one of three
 * poly value types. fromString looks up the value type's ordinal in a switch table built on first
 * use, and picks the time, date-and-time or date parser. Any other type throws
 * IllegalArgumentException. Each parser first tries a formatter from the query view's application;
 * on that formatter's ParseException it falls back to JdbcDateHandler. The date parser adds a last
 * try with a fixed pattern in UTC and returns null when that fails too.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.type
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/type/MokuDateFormat;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	public sealed class MokuDateFormat : java.lang.Enum
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ensureInitialized()
		{
		}
		
		public static global::dramevel.ip.bi.bics.poly.provider.type.MokuDateFormat INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuDateFormat.instance;
			}
			
		}

		[LineNumberTable(new byte[]
		{159, 164, 159, 5, 139, 139, 139})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.Date fromString(global::dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType, string sourceString, global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv)
		{
			global::dramevel.ip.bi.bics.poly.provider.type.MokuDateFormat mokuDateFormat = this;
			java.util.Date result;
			// The table maps TIME to 6, DATE_AND_TIME to 4 and DATE to 5. BOOLEAN, LONG, DOUBLE
			// and STRING get 1, 2, 3 and 7, so they reach the default case; for example, STRING
			// throws.
			switch (global::dramevel.ip.bi.bics.poly.provider.type.MokuDateFormat.switchMap()[valueType.ordinal()])
			{
			case 6: 
				result = mokuDateFormat.fromTimeFormat(sourceString, qv);
				break;
			case 4: 
				result = mokuDateFormat.fromDateTimeFormat(sourceString, qv);
				break;
			case 5: 
				result = mokuDateFormat.fromDateFormat(sourceString, qv);
				break;
			default: 
				// Thrown without a message for every value type that is not a date or time.
				throw new java.lang.IllegalArgumentException();
			}
			return result;
		}

		[LineNumberTable(13)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private MokuDateFormat(string text, int ordinal) : base(text, ordinal)
		{
			GC.KeepAlive(this);
		}
		
		[LineNumberTable(13)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int[] switchMap()
		{
			// The table is cached in __switchmap_0 and built only while that field is still null.
			int[] array = global::dramevel.ip.bi.bics.poly.provider.type.MokuDateFormat.__switchmap_0;
			int[] result;
			if (array != null)
			{
				result = array;
			}
			else
			{
				// The array is sized to the number of PolyValueType constants. Any slot not set
				// below stays 0 and so reaches the default case.
				int[] array2 = new int[global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.values().Length];
				// Each entry has its own try, so a constant missing at runtime (NoSuchFieldError)
				// leaves only its own slot at 0.
				try
				{
					array2[global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.BOOLEAN.ordinal()] = 1;
				}
				catch (java.lang.NoSuchFieldError ex)
				{
				}
				try
				{
					array2[global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.DATE.ordinal()] = 5;
				}
				catch (java.lang.NoSuchFieldError ex2)
				{
				}
				try
				{
					array2[global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.DATE_AND_TIME.ordinal()] = 4;
				}
				catch (java.lang.NoSuchFieldError ex3)
				{
				}
				try
				{
					array2[global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.DOUBLE.ordinal()] = 3;
				}
				catch (java.lang.NoSuchFieldError ex4)
				{
				}
				try
				{
					array2[global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.LONG.ordinal()] = 2;
				}
				catch (java.lang.NoSuchFieldError ex5)
				{
				}
				try
				{
					array2[global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.STRING.ordinal()] = 7;
				}
				catch (java.lang.NoSuchFieldError ex6)
				{
				}
				try
				{
					array2[global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.TIME.ordinal()] = 6;
				}
				catch (java.lang.NoSuchFieldError ex7)
				{
				}
				global::dramevel.ip.bi.bics.poly.provider.type.MokuDateFormat.__switchmap_0 = array2;
				result = array2;
			}
			return result;
		}
		
		[LineNumberTable(new byte[]
		{12, 114, 127, 15, 97})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.Date fromTimeFormat(string sourceString, global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv)
		{
			try
			{
				// The time-span formatter's result goes to the Date constructor, which reads it as
				// milliseconds since the epoch.
				return new java.util.Date(qv.getApplication().getTimeSpanFormatter().parse(sourceString));
			}
			catch (global::dramevel.ip.bi.@base.service.formatter.ParseException ex)
			{
			}
			// Reached only after a ParseException from the formatter; any other exception
			// propagates.
			return global::dramevel.ip.bi.bics.poly.util.dateHandler.JdbcDateHandler.INSTANCE.fromTimeFormat(sourceString);
		}
		
		[LineNumberTable(new byte[]
		{159, 177, 127, 26, 97})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.Date fromDateTimeFormat(string sourceString, global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv)
		{
			try
			{
				// The formatter's Date is returned as is; only a ParseException leads to the
				// fallback.
				return qv.getApplication().getDateTimeFormatter().parse(sourceString);
			}
			catch (global::dramevel.ip.bi.@base.service.formatter.ParseException ex)
			{
			}
			return global::dramevel.ip.bi.bics.poly.util.dateHandler.JdbcDateHandler.INSTANCE.fromDateTimeFormat(sourceString);
		}
		
		[LineNumberTable(new byte[]
		{159, 184, 130, 127, 18, 102, 108, 102, 
			107, 144, 127, 8, 102, 194})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.Date fromDateFormat(string sourceString, global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv)
		{
			java.util.Date date = null;
			// The flag separates a failed parse from a successful one that gave null. A null from
			// the formatter is returned without trying any fallback.
			bool parsed = false;
			try
			{
				date = qv.getApplication().getCalendarDayFormatter().parse(sourceString);
				parsed = true;
			}
			catch (global::dramevel.ip.bi.@base.service.formatter.ParseException ex)
			{
			}
			java.util.Date result;
			if (!parsed)
			{
				date = global::dramevel.ip.bi.bics.poly.util.dateHandler.JdbcDateHandler.INSTANCE.fromDateFormat(sourceString);
				// The fixed pattern is tried only when JdbcDateHandler also gives null.
				if (date == null)
				{
					// The pattern is eight digits for year, month and day with no separators, read
					// as midnight UTC. DateFormat.parse reads from the start of the string, so
					// text after the date does not make it fail.
					java.text.SimpleDateFormat simpleDateFormat = new java.text.SimpleDateFormat("yyyyMMdd");
					((java.text.DateFormat)simpleDateFormat).setTimeZone(java.util.TimeZone.getTimeZone("UTC"));
					try
					{
						date = ((java.text.DateFormat)simpleDateFormat).parse(sourceString);
					}
					catch (java.text.ParseException)
					{
						// Returns null once all three attempts have failed, rather than throwing.
						result = null;
						return result;
					}
				}
			}
			result = date;
			return result;
		}
		
		[LineNumberTable(new byte[]
		{159, 157, 223, 4})]
		static MokuDateFormat()
		{
			// The only constant, with ordinal 0; values() copies from the array built next.
			MokuDateFormat.instance = new MokuDateFormat("INSTANCE", 0);
			MokuDateFormat.__values = new MokuDateFormat[]
			{
				MokuDateFormat.INSTANCE
			};
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuDateFormat[] values()
		{
			MokuDateFormat[] array = global::dramevel.ip.bi.bics.poly.provider.type.MokuDateFormat.__values;
			// Returns a copy, so callers cannot change the shared array.
			MokuDateFormat[] array3 = (MokuDateFormat[])array.Clone();
			return array3;
		}
		
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuDateFormat valueOf(string s)
		{
			// Looks the constant up by name through Java's Enum.valueOf, which throws
			// IllegalArgumentException for an unknown name.
			return (MokuDateFormat)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuDateFormat).TypeHandle), s);
		}
		
		internal static MokuDateFormat instance;
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static MokuDateFormat[] __values;
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int[] __switchmap_0;
		
		private const string BW_DATE_FORMAT_STRING = "yyyyMMdd";
		
		private const string TIMEZONE_STRING = "UTC";
		
		/// <summary>
		/// Gives .NET callers the same constant, with the same ordinal 0 as INSTANCE.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum : int
		{
			INSTANCE = 0,
		}
	}
}

#pragma warning restore 1591
