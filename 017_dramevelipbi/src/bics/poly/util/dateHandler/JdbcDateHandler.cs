/*
 * Formats and parses JDBC-style date and time text in UTC through one shared singleton, modelled
 * as a single-constant Java enum. Each pattern has its own SimpleDateFormat, and each format or
 * parse call locks that instance, since SimpleDateFormat keeps mutable state between calls. The
 * parse methods return null instead of throwing a ParseException when the text does not match.
 */
using java.text;
using java.util;

namespace dramevel.ip.bi.bics.poly.util.dateHandler
{
	public sealed class JdbcDateHandler : java.lang.Enum
	{
		static JdbcDateHandler()
		{
			JdbcDateHandler.instance = new JdbcDateHandler("INSTANCE", 0);
			JdbcDateHandler.allValues = new JdbcDateHandler[]
			{
				JdbcDateHandler.INSTANCE
			};
		}
		
		
		private JdbcDateHandler(string name, int ordinal) : base(name, ordinal)
		{
			this.jdbcDateFormat = new SimpleDateFormat("yyyy-MM-dd");
			this.jdbcTimeFormat = new SimpleDateFormat("HH:mm:ss");
			this.jdbcDateTimeFormat = new SimpleDateFormat("yyyy-MM-dd HH:mm:ss.SSS");
			this.jdbcDateTimeFormatShort = new SimpleDateFormat("yyyy-MM-dd HH:mm:ss");
			this.jdbcDateTimeFormatLong = new SimpleDateFormat("yyyy-MM-dd HH:mm:ss.SSSz");
			// All five formats use UTC, so their output does not depend on the default time zone.
			this.UTC = TimeZone.getTimeZone("UTC");
			this.jdbcDateTimeFormat.setTimeZone(this.UTC);
			this.jdbcDateFormat.setTimeZone(this.UTC);
			this.jdbcTimeFormat.setTimeZone(this.UTC);
			this.jdbcDateTimeFormatShort.setTimeZone(this.UTC);
			this.jdbcDateTimeFormatLong.setTimeZone(this.UTC);
			System.GC.KeepAlive(this);
		}
		
		
		public static JdbcDateHandler INSTANCE { get { return JdbcDateHandler.instance; } }
		
		
		/// <summary>
		/// Returns a copy so callers cannot change the shared array of constants.
		/// </summary>
		public static JdbcDateHandler[] values()
		{
			JdbcDateHandler[] source = JdbcDateHandler.allValues;
			int length = source.Length;
			JdbcDateHandler[] result = new JdbcDateHandler[length];
			java.lang.System2.arraycopy(source, 0, result, 0, length);
			return result;
		}
		
		
		public static JdbcDateHandler valueOf(string s)
		{
			return (JdbcDateHandler)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(JdbcDateHandler).TypeHandle), s);
		}
		
		
		public string toJdbcTimeFormat(Date date)
		{
			lock (this.jdbcTimeFormat) return this.jdbcTimeFormat.format(date);
		}
		
		
		public string toJdbcDateTimeFormat(Date date)
		{
			lock (this.jdbcDateTimeFormat) return this.jdbcDateTimeFormat.format(date);
		}
		
		
		public string toJdbcDateFormat(Date date)
		{
			lock (this.jdbcDateFormat) return this.jdbcDateFormat.format(date);
		}
		
		
		/// <summary>
		/// Returns null for text that does not match the date pattern, so callers must check for
		/// null.
		/// </summary>
		public Date fromDateFormat(string sourceString)
		{
			try
			{
				lock (this.jdbcDateFormat) return this.jdbcDateFormat.parse(sourceString);
			}
			catch (ParseException)
			{
				return null;
			}
		}
		
		
		public Date fromTimeFormat(string sourceString)
		{
			try
			{
				lock (this.jdbcTimeFormat) return this.jdbcTimeFormat.parse(sourceString);
			}
			catch (ParseException)
			{
				return null;
			}
		}
		
		
		/// <summary>
		/// Tries the pattern with milliseconds first, then the one without. Text that has seconds
		/// but no fractional part fails the first parse and succeeds on the second. The method
		/// returns null when both parses fail.
		/// </summary>
		public Date fromDateTimeFormat(string sourceString)
		{
			try
			{
				lock (this.jdbcDateTimeFormat) return this.jdbcDateTimeFormat.parse(sourceString);
			}
			catch (ParseException)
			{
			}
			try
			{
				lock (this.jdbcDateTimeFormatShort) return this.jdbcDateTimeFormatShort.parse(sourceString);
			}
			catch (ParseException)
			{
				return null;
			}
		}
		
		
		/// <summary>
		/// Uses the millisecond pattern with the time zone name appended.
		/// </summary>
		public string toJdbcLongDateTimeFormat(Date date)
		{
			lock (this.jdbcDateTimeFormatLong) return this.jdbcDateTimeFormatLong.format(date);
		}
		
		
		internal static JdbcDateHandler instance;
		
		private static JdbcDateHandler[] allValues;
		
		private readonly DateFormat jdbcDateFormat;
		
		private readonly DateFormat jdbcTimeFormat;
		
		private readonly DateFormat jdbcDateTimeFormat;
		
		private readonly DateFormat jdbcDateTimeFormatShort;
		
		private readonly DateFormat jdbcDateTimeFormatLong;
		
		private readonly TimeZone UTC;
	}
}
