/*
 * Turns member keys into dates and display strings according to their value type, as an enum with
 * a single instance. getDate parses calendar days, date-times and time spans through the JDBC date
 * handler, with a yyyyMMdd parser in GMT kept on the instance as a fallback for calendar days;
 * getDisplayKey calls getDate and then the matching formatter of the dimension's application. The
 * fallback parser is shared by all callers of INSTANCE, so it is only used under a lock on the
 * parser.
 */
namespace dramevel.ip.bi.bics.poly.provider.util
{
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/util/MokuValueConverter;>;")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class MokuValueConverter : global::java.lang.Enum
	{
		/// <summary>
		/// Set once by the static constructor before _ENUM_VALUES is built; the INSTANCE property
		/// returns it.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter instance;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter[] _ENUM_VALUES;
		
		/// <summary>
		/// Fallback parser for calendar days, created in the constructor with pattern yyyyMMdd and
		/// time zone GMT, so a parsed day starts at midnight GMT.
		/// </summary>
		internal global::java.text.DateFormat bwDateFormatValue;
		
		public static global::dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter INSTANCE
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter.instance;
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 187, 118, 107, 98, 
			108, 134, 127, 13, 102, 
			162, 98, 107, 108, 107, 
			172})]
		public global::java.util.Date getDate(global::dramevel.ip.bi.@base.application.@base.ValueType valueType, string key)
		{
			// Date-based and date-time types go on; every other type, and any date type other than
			// the three handled below, ends in UnsupportedOperationException.
			if (valueType.isDateBased() || valueType.isDateTime())
			{
				if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
				{
					// The JDBC date format is tried first; null means it did not match, and the
					// compact yyyyMMdd form is tried next.
					global::java.util.Date date = dramevel.ip.bi.bics.poly.util.dateHandler.JdbcDateHandler.INSTANCE.fromDateFormat(key);
					if (date == null)
					{
						try
						{
							global::java.text.DateFormat format = this.bwDateFormat;
							// The parser is one shared object and a Java DateFormat keeps parsing
							// state, so concurrent calls must not use it at the same time.
							lock (format)
							{
								date = format.parse(key);
							}
						}
						catch (global::java.text.ParseException)
						{
							// A key that neither format accepts gives null rather than an
							// exception.
							return null;
						}
					}
					return date;
				}
				else
				{
					if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME)
					{
						// There is no fallback here: whatever the handler returns, null included,
						// goes back to the caller.
						return dramevel.ip.bi.bics.poly.util.dateHandler.JdbcDateHandler.INSTANCE.fromDateTimeFormat(key);
					}
					else if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
					{
						return dramevel.ip.bi.bics.poly.util.dateHandler.JdbcDateHandler.INSTANCE.fromTimeFormat(key);
					}
				}
			}
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 169, 118, 162, 107, 
			113, 113, 107, 113, 113, 
			107, 113, 150})]
		public string getDisplayKey(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension, global::dramevel.ip.bi.@base.application.@base.ValueType valueType, string key)
		{
			// String and number keys are already readable, so they come back unchanged.
			if (valueType.isString() || valueType.isNumber())
			{
				return key;
			}
			if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
			{
				// The formatter comes from the application of the dimension's query view, so the
				// display follows that application's settings.
				global::dramevel.ip.bi.@base.service.formatter.ICalendarDayFormatter formatter = dimension.getQueryView().getApplication().getCalendarDayFormatter();
				return formatter.format(this.getDate(valueType, key));
			}
			else if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME)
			{
				global::dramevel.ip.bi.@base.service.formatter.IDateTimeFormatter formatter_0 = dimension.getQueryView().getApplication().getDateTimeFormatter();
				return formatter_0.format(this.getDate(valueType, key));
			}
			else if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
			{
				global::dramevel.ip.bi.@base.service.formatter.ITimeSpanFormatter formatter_1 = dimension.getQueryView().getApplication().getTimeSpanFormatter();
				// Time spans are formatted from the milliseconds of the parsed date, not from the
				// Date itself.
				return formatter_1.format(this.getDate(valueType, key).getTime());
			}
			// Any other value type also returns the raw key, so only the three date-like types are
			// ever changed.
			return key;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 164, 10, 176, 117})]
		private MokuValueConverter(string name, int ordinal) : base(name, ordinal)
		{
			this.bwDateFormatValue = new global::java.text.SimpleDateFormat("yyyyMMdd");
			this.bwDateFormat.setTimeZone(global::java.util.TimeZone.getTimeZone("GMT"));
			global::System.GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Exposes the fallback parser; getDate locks on whatever object this returns at that
		/// moment, so replacing the parser through the setter also changes the lock object.
		/// </summary>
		protected internal global::java.text.DateFormat bwDateFormat
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return this.bwDateFormatValue;
			}
			internal set
			{
				this.bwDateFormatValue = value;
			}
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 160, 16})]
		static MokuValueConverter()
		{
			// Order matters: INSTANCE must exist before the array is filled from the INSTANCE
			// property, or the array would hold null.
			global::dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter.instance = new global::dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter("INSTANCE", 0);
			global::dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter._ENUM_VALUES = new global::dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter[] {dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter.INSTANCE};
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter[] values()
		{
			// Returns a new copy each time, so callers cannot change the shared array; it has one
			// element.
			global::dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter[] enumVals = dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter._ENUM_VALUES;
			int arraysize = enumVals.Length;
			global::dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter[] copy = new global::dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter[arraysize];
			global::java.lang.System2.arraycopy(enumVals, 0, copy, 0, arraysize);
			return copy;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter valueOf(string s)
		{
			// Looks the constant up by name; "INSTANCE" is the only name that matches.
			return (global::dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter) global::java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter).TypeHandle), s);
		}
		
		[global::IKVM.Attributes.HideFromJava]
		[global::System.Serializable]
		public enum __Enum
		{
			INSTANCE = 0,
		}
	}
}
