/*
 * Static helpers that turn dates, times of day and durations into text and back. Parsing and
 * duration formatting use the shared GMT zone in gmtTimeZone. Most parsers read fixed character
 * positions through charToInt, which counts any non-digit as 0, so separator characters are
 * skipped rather than checked. stringToDateTime combines stringToCalendarDay and stringToTimeSpan.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.text;
using java.util;
using dramevel.ip.bi.util.builder.bi;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.util
{
	
	public class TimeUtils : Object
	{
		
		
		/// <summary>
		/// Assigned once in the static constructor. getDateForString, stringToCalendarDay and
		/// calculateDuration all read it.
		/// </summary>
		public static TimeZone gmtTimeZone;
		
		
		[LineNumberTable((ushort)13)]
		static TimeUtils()
		{
			TimeUtils.gmtTimeZone = TimeZone.getTimeZone("GMT");
		}
		
		
		[LineNumberTable((ushort)11)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeUtils()
		{
		}
		
		
		/// <summary>
		/// Builds "yyyy-MM-dd" from the parts as given. Month stays one-based here, unlike the
		/// zero-based month the parsers pass to Calendar. Years are padded to four digits, so 7
		/// becomes "0007" and 42 becomes "0042", and years of 10000 or more print in full. Month
		/// and day get a leading zero when they are 9 or less.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			116, 114, 104, 108, 104, 109, 108, 104, 112, 108, 
			104, 101, 136, 105, 104, 105, 104, 101, 136, 105, 
			104, 105, 104, 101, 136
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getDateForYMD(int year, int month, int day)
		{
			BiStringBuilder stringBuilder = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(TimeUtils).TypeHandle), 10);
			if (year < 10)
			{
				stringBuilder.append("000");
				stringBuilder.append(year);
			}
			else if (year < 100)
			{
				stringBuilder.append("00");
				stringBuilder.append(year);
			}
			else if (year < 1000)
			{
				stringBuilder.append("0");
				stringBuilder.append(year);
			}
			else
			{
				stringBuilder.append(year);
			}
			stringBuilder.append('-');
			if (month <= 9)
			{
				stringBuilder.append('0');
				stringBuilder.append(month);
			}
			else
			{
				stringBuilder.append(month);
			}
			stringBuilder.append('-');
			if (day <= 9)
			{
				stringBuilder.append('0');
				stringBuilder.append(day);
			}
			else
			{
				stringBuilder.append(day);
			}
			return stringBuilder.resolveAndRelease();
		}
		
		
		/// <summary>
		/// Reads a date from fixed positions: year at 0–3, month at 5–6 and day at 8–9. The
		/// characters between them are never checked. Inputs shorter than 10 characters give null.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			86, 98, 98, 98, 109, 130, 127, 33, 127, 1, 
			159, 0, 117, 130, 109, 127, 0, 127, 0, 159, 
			0, 108, 105, 106, 106, 106, 106, 106, 106
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Date getDateForString(string value)
		{
			int hour = 0;
			int minute = 0;
			int second = 0;
			if (String.instancehelper_length(value) < 10)
			{
				return null;
			}
			int year = 1000 * TimeUtils.charToInt(String.instancehelper_charAt(value, 0)) + 100 * TimeUtils.charToInt(String.instancehelper_charAt(value, 1)) + 10 * TimeUtils.charToInt(String.instancehelper_charAt(value, 2)) + TimeUtils.charToInt(String.instancehelper_charAt(value, 3));
			// Calendar months are zero-based, so month digits "12" become 11.
			int month = 10 * TimeUtils.charToInt(String.instancehelper_charAt(value, 5)) + TimeUtils.charToInt(String.instancehelper_charAt(value, 6)) - 1;
			int day = 10 * TimeUtils.charToInt(String.instancehelper_charAt(value, 8)) + TimeUtils.charToInt(String.instancehelper_charAt(value, 9));
			// An all-zero date part gives year 0, month -1 and day 0, and is treated as "no date".
			if (year == 0 && month == -1 && day == 0)
			{
				return null;
			}
			// Time is read only when at least 19 characters are present, at positions 11–12, 14–15
			// and 17–18. Otherwise the result is midnight.
			if (String.instancehelper_length(value) >= 19)
			{
				hour = 10 * TimeUtils.charToInt(String.instancehelper_charAt(value, 11)) + TimeUtils.charToInt(String.instancehelper_charAt(value, 12));
				minute = 10 * TimeUtils.charToInt(String.instancehelper_charAt(value, 14)) + TimeUtils.charToInt(String.instancehelper_charAt(value, 15));
				second = 10 * TimeUtils.charToInt(String.instancehelper_charAt(value, 17)) + TimeUtils.charToInt(String.instancehelper_charAt(value, 18));
			}
			// The calendar starts at the current instant, so every field down to MILLISECOND is
			// set explicitly. Calendar is lenient by default, so out-of-range values roll over,
			// and a day of 32 moves into the next month.
			Calendar instance = Calendar.getInstance(TimeUtils.gmtTimeZone);
			instance.set(Calendar.YEAR, year);
			instance.set(Calendar.MONTH, month);
			instance.set(Calendar.DAY_OF_MONTH, day);
			instance.set(Calendar.HOUR_OF_DAY, hour);
			instance.set(Calendar.MINUTE, minute);
			instance.set(Calendar.SECOND, second);
			instance.set(Calendar.MILLISECOND, 0);
			return instance.getTime();
		}
		
		
		/// <summary>
		/// Converts a time of day to milliseconds. A null value or an unmatched length returns 0.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 191, 102, 108, 105, 110, 112, 114, 179, 108, 
			183, 140, 176, 108, 125, 125, 125, 179
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long stringToTimeSpan(string value)
		{
			if (value != null)
			{
				// "HHmmss" form, with offset 2. For "081530": (8*60+15)*60+30 = 29730 s, which
				// gives 29,730,000 ms. parseInt throws NumberFormatException on non-digits in this
				// branch only.
				if (String.instancehelper_length(value) == 6)
				{
					int offset = String.instancehelper_length(value) - 4;
					int hours = Integer.parseInt(String.instancehelper_substring(value, 0, offset));
					int minutes = Integer.parseInt(String.instancehelper_substring(value, offset, offset + 2));
					int seconds = Integer.parseInt(String.instancehelper_substring(value, offset + 2, offset + 4));
					return (long)(((hours * 60 + minutes) * 60 + seconds) * 1000);
				}
				if (String.instancehelper_length(value) == 7)
				{
					// A single-digit hour such as "8:15:30" is padded to "08:15:30" so the fixed
					// positions below line up.
					value = new StringBuilder("0").append(value).ToString();
				}
				if (String.instancehelper_length(value) > 8)
				{
					// Keeps the last eight characters, so anything in front of an "HH:mm:ss" tail
					// is dropped.
					value = String.instancehelper_substring(value, String.instancehelper_length(value) - 8);
				}
				if (String.instancehelper_length(value) == 8)
				{
					// Even the largest two-digit fields, 99:99:99, give 362,439,000 ms, which fits
					// in int before the widening to long.
					int hours = 10 * TimeUtils.charToInt(String.instancehelper_charAt(value, 0)) + TimeUtils.charToInt(String.instancehelper_charAt(value, 1));
					int minutes = 10 * TimeUtils.charToInt(String.instancehelper_charAt(value, 3)) + TimeUtils.charToInt(String.instancehelper_charAt(value, 4));
					int seconds = 10 * TimeUtils.charToInt(String.instancehelper_charAt(value, 6)) + TimeUtils.charToInt(String.instancehelper_charAt(value, 7));
					return (long)(((hours * 60 + minutes) * 60 + seconds) * 1000);
				}
			}
			return 0L;
		}
		
		
		/// <summary>
		/// Formats milliseconds as "HH:mm:ss" within one day, dropping whole days and milliseconds.
		/// Negative spans wrap backwards: -60,000 ms becomes 86,340,000 ms, which prints
		/// "23:59:00".
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 164, 117, 104, 138, 105, 123, 123, 113, 105, 
			140, 104, 108, 105, 140, 104, 108, 105, 140, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string timeSpanToString24h(long timeSpan)
		{
			long dayRemainder = timeSpan % 86400000L;
			timeSpan = dayRemainder;
			if (timeSpan < 0L)
			{
				timeSpan += 86400000L;
			}
			long hours = timeSpan / 3600000L;
			long minutes = timeSpan % 3600000L / 60000L;
			long seconds = timeSpan % 60000L / 1000L;
			BiStringBuilder stringBuilder = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(TimeUtils).TypeHandle), 8);
			if (hours <= 9L)
			{
				stringBuilder.append("0");
			}
			stringBuilder.append(hours);
			stringBuilder.append(":");
			if (minutes <= 9L)
			{
				stringBuilder.append("0");
			}
			stringBuilder.append(minutes);
			stringBuilder.append(":");
			if (seconds <= 9L)
			{
				stringBuilder.append("0");
			}
			stringBuilder.append(seconds);
			return stringBuilder.resolveAndRelease();
		}
		
		
		[LineNumberTable(new byte[]
		{
			74, 127, 3, 107, 127, 16, 137
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Date stringToCalendarDay(string value)
		{
			// Accepts only eight-character "yyyyMMdd". The all-zero value, other lengths and null
			// give null. Non-digits make parseInt throw.
			if (value != null && String.instancehelper_length(value) == 8 && !String.instancehelper_equals("00000000", value))
			{
				Calendar instance = Calendar.getInstance(TimeUtils.gmtTimeZone);
				// The fields are cleared first, so the time of day is midnight GMT rather than the
				// current wall-clock time.
				instance.clear();
				// The month is decremented because Calendar months are zero-based.
				instance.set(Integer.parseInt(String.instancehelper_substring(value, 0, 4)), Integer.parseInt(String.instancehelper_substring(value, 4, 6)) - 1, Integer.parseInt(String.instancehelper_substring(value, 6, 8)));
				return instance.getTime();
			}
			return null;
		}
		
		
		[LineNumberTable(new byte[]
		{
			54, 113, 130, 105, 98, 103, 110, 111, 102, 103, 
			101, 142, 101, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Date stringToDateTime(string value)
		{
			if (value == null || String.instancehelper_length(value) == 0)
			{
				return null;
			}
			// Splits at the first space (char 32). The part before it is read as the day and the
			// rest as the time of day.
			int separatorIndex = String.instancehelper_indexOf(value, 32);
			Date date;
			if (separatorIndex >= 0)
			{
				date = TimeUtils.stringToCalendarDay(String.instancehelper_substring(value, 0, separatorIndex));
				long timeSpan = TimeUtils.stringToTimeSpan(String.instancehelper_substring(value, separatorIndex + 1));
				if (date == null)
				{
					// When the day part does not parse, the result is the time span counted from
					// the epoch rather than null.
					date = new Date(timeSpan);
				}
				else
				{
					date.setTime(date.getTime() + timeSpan);
				}
			}
			else
			{
				date = TimeUtils.stringToCalendarDay(value);
			}
			return date;
		}
		
		
		/// <summary>
		/// Any character other than '0'–'9' maps to 0 instead of failing.
		/// </summary>
		public static int charToInt(char character)
		{
			switch (character)
			{
			case '0':
				return 0;
			case '1':
				return 1;
			case '2':
				return 2;
			case '3':
				return 3;
			case '4':
				return 4;
			case '5':
				return 5;
			case '6':
				return 6;
			case '7':
				return 7;
			case '8':
				return 8;
			case '9':
				return 9;
			default:
				return 0;
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			160, 90, 134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string calculateDuration(long startTimeinMs)
		{
			// Measures up to the current system time in milliseconds.
			long endTimeInMs = System2.currentTimeMillis();
			return TimeUtils.calculateDuration(startTimeinMs, endTimeInMs);
		}
		
		
		[LineNumberTable(new byte[]
		{
			160, 96, 107, 153, 102, 114, 159, 4, 114, 159, 
			4, 114, 191, 4, 107, 166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string calculateDuration(long startTimeinMs, long endTimeInMs)
		{
			// Formats the difference in GMT as minute-of-hour, seconds and milliseconds. Each part
			// is shown only when it is not "00". For 65,250 ms the formatted text is "01:05:250",
			// which gives "01 m 05 s 250 ms". When all three parts are "00", the result is
			// "-N/A-".
			SimpleDateFormat simpleDateFormat = new SimpleDateFormat("mm:ss:SS");
			simpleDateFormat.setTimeZone(TimeUtils.gmtTimeZone);
			string[] parts = String.instancehelper_split(simpleDateFormat.format(new Date(endTimeInMs - startTimeinMs)), ":");
			string result = "";
			if (!String.instancehelper_equals(parts[0], "00"))
			{
				result = new StringBuilder(String.valueOf(result)).append(parts[0]).append(" m ").ToString();
			}
			if (!String.instancehelper_equals(parts[1], "00"))
			{
				result = new StringBuilder(String.valueOf(result)).append(parts[1]).append(" s ").ToString();
			}
			if (!String.instancehelper_equals(parts[2], "00"))
			{
				result = new StringBuilder(String.valueOf(result)).append(parts[2]).append(" ms").ToString();
			}
			if (String.instancehelper_length(result) == 0)
			{
				result = "-N/A-";
			}
			return result;
		}
		
		
		[LineNumberTable(new byte[]
		{
			160, 83, 135, 127, 24, 127, 5
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printOutDuration(long m_start)
		{
			string duration = TimeUtils.calculateDuration(m_start);
			// The end time is formatted in the default time zone, while the duration itself is
			// computed with the GMT formatter.
			BiConsole.@out.println(new StringBuilder("### End Time: ").append(new SimpleDateFormat("yyyy-MM-dd HH:mm:ss").format(new Date())).append(" ###").ToString());
			BiConsole.@out.println(new StringBuilder("### Duration: ").append(duration).append(" ###").ToString());
		}
	}
}
