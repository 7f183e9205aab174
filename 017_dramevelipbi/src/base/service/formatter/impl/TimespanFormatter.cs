/*
 * Converts between time spans in milliseconds and text laid out by a time mask. Formatting hands
 * the millisecond value to a date formatter that uses a GMT calendar with no daylight offset.
 * Parsing works differently: it pulls up to three digit runs out of the text and maps each run to
 * hours, minutes or seconds by the order in which 'h', 'm' and 's' first appear in the lowercased
 * mask. The constructor builds that order once, and parse depends on it.
 */
namespace dramevel.ip.bi.@base.service.formatter.impl
{
	using System;
	using ParseException = dramevel.ip.bi.@base.service.formatter.ParseException;
	using ITimeSpanFormatter = dramevel.ip.bi.@base.service.formatter.ITimeSpanFormatter;
	using Integer = java.lang.Integer;
	using Long = java.lang.Long;
	using SimpleDateFormat = java.text.SimpleDateFormat;
	using Date = java.util.Date;
	using Locale = java.util.Locale;
	using Calendar = java.util.Calendar;
	using TreeMap = java.util.TreeMap;

	internal sealed class TimespanFormatter : ITimeSpanFormatter
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void euz()
		{
		}

		internal string emptyDateTime;

		internal string timeMask;

		internal INumberFormatter integerFormatter;

		private static Integer HOURS = Integer.valueOf(0);
		private static Integer MINUTES = Integer.valueOf(1);
		private static Integer SECONDS = Integer.valueOf(2);
		private string timeMaskLowerCase;
		private Integer[] parseMask;
		private SimpleDateFormat formatter;
		private Date timeContainer;

		public string format(long time)
		{
			// One Date object is created on the first call and then mutated on every later call,
			// so the instance keeps state between format calls.
			if (timeContainer == null)
			{
				timeContainer = new Date(time);
			}
			else
			{
				timeContainer.setTime(time);
			}
			return formatter.format(timeContainer);
		}

		/// <exception cref="ParseException"> </exception>
		public long parse(string timespanString)
		{
			// Null or empty text parses to 0 milliseconds.
			if (timespanString != null && timespanString.Length > 0)
			{
				int[] parsedNumbers = new int[3];
				int parsedNumberCount = 0;
				int startIndex = 0;
				int length = timespanString.Length;
				// The bound lets a fourth number through. Storing it overruns the three-slot
				// array, and that is reported as a ParseException.
				while (startIndex < length && parsedNumberCount <= 3)
				{
					// find the beginning of the next number
					try
					{
						while (startIndex < length)
						{
							int currentChar = timespanString[startIndex];
							// Only the ASCII digits 0 to 9 count as part of a number. Every other
							// character is skipped as a separator.
							if (currentChar >= 0x30 && currentChar <= 0x39)
							{
								break;
							}
							else
							{
								startIndex++;
							}
						}
					}
					catch (IndexOutOfRangeException)
					{
						throw new ParseException("Invalid numbers, format expected: " + this.timeMaskLowerCase);
					}
					// walk to the end of the number and add it.
					try
					{
						int currentNumberStart = startIndex;
						for (; startIndex < length; startIndex++)
						{
							int currentChar = timespanString[startIndex];
							if (currentChar < 0x30 || currentChar > 0x39)
							{
								string substring = timespanString.Substring(currentNumberStart, startIndex - currentNumberStart);
								int parsedInt = int.Parse(substring);
								// A '-' directly before the digits negates that number, so
								// "-1:00:00" with mask "HH:mm:ss" yields -3600000.
								if (currentNumberStart > 0)
								{
									currentChar = timespanString[currentNumberStart - 1];
									if (currentChar == '-')
									{
										parsedInt *= -1;
									}
								}
								parsedNumbers[parsedNumberCount++] = parsedInt;
								break;
							}
							// if we get to the end of the string and
							// there is a number, add it.
							if (startIndex == length - 1)
							{
								// When the digit run reaches the end of the text, the rest of the
								// string is the number. Setting startIndex to length ends the
								// outer loop.
								string substring = timespanString.Substring(currentNumberStart);
								int parsedInt = int.Parse(substring);
								if (currentNumberStart > 0)
								{
									currentChar = timespanString[currentNumberStart - 1];
									if (currentChar == '-')
									{
										parsedInt *= -1;
									}
								}
								parsedNumbers[parsedNumberCount++] = parsedInt;
								startIndex = length;
								break;
							}
						}
					}
					catch (IndexOutOfRangeException)
					{
						throw new ParseException("Invalid numbers, format expected: " + this.timeMaskLowerCase);
					}
				}
				// The text must contain exactly as many numbers as the mask has h, m and s fields.
				// For example, "1:30" against "HH:mm:ss" is rejected.
				if (parseMask.Length != parsedNumberCount)
				{
					throw new ParseException("Invalid numbers, format expected: " + this.timeMaskLowerCase);
				}
				// now we have all the parsed number. Interpret them according
				// to the mask and calculate the correct timespan
				long computedTimer = 0;
				startIndex = 0;
				for (; startIndex < parsedNumberCount; startIndex++)
				{
					// Worked example with mask "HH:mm:ss" and input "01:30:15": 1*3600 + 30*60 +
					// 15 = 5415 seconds, which is returned as 5415000 ms.
					if (parseMask[startIndex] == SECONDS)
					{
						computedTimer += parsedNumbers[startIndex];
					}
					else if (parseMask[startIndex] == MINUTES)
					{
						computedTimer += parsedNumbers[startIndex] * 60;
					}
					else if (parseMask[startIndex] == HOURS)
					{
						computedTimer += parsedNumbers[startIndex] * 60 * 60;
					}
				}
				return computedTimer * 1000;
			}
			return 0;
		}

		public TimespanFormatter(string dateTimeMask, Locale locale, INumberFormatter integerFormatter)
		{
			this.timeMask = dateTimeMask;
			this.integerFormatter = integerFormatter;
			timeMaskLowerCase = dateTimeMask.ToLowerInvariant();
			// A parse mask is built to parse the time values according to their
			// correct position in the pattern defined by the timeMask.
			int hIndex = timeMaskLowerCase.IndexOf('h');
			// Only the first occurrence of each letter is used. Because the mask is lowercased, an
			// uppercase 'M' or 'S' also counts.
			int mIndex = timeMaskLowerCase.IndexOf('m');
			int sIndex = timeMaskLowerCase.IndexOf('s');

			// The TreeMap sorts the fields by their position in the mask. For "mm:ss" this gives
			// [MINUTES, SECONDS]. A mask with none of these letters gives an empty parse mask,
			// which accepts only text without digits.
			TreeMap parseMask = new TreeMap();
			if (hIndex != -1)
			{
				parseMask.put(Integer.valueOf(hIndex), HOURS);
			}
			if (mIndex != -1)
			{
				parseMask.put(Integer.valueOf(mIndex), MINUTES);
			}
			if (sIndex != -1)
			{
				parseMask.put(Integer.valueOf(sIndex), SECONDS);
			}
			this.parseMask = (Integer[]) parseMask.values().toArray(new Integer[0]);
			this.formatter = new TimespanDateFormat(this, dateTimeMask, locale);
			// Formatting in GMT with a zero daylight offset keeps the span from shifting by a zone
			// offset, so 5415000 ms formats as "01:30:15" with mask "HH:mm:ss".
			Calendar cal = Calendar.getInstance(FormatterFactory.gmtTimeZone);
			cal.set(Calendar.DST_OFFSET, 0);
			formatter.setCalendar(cal);
			formatter.setLenient(true);
		}

		private class SimpleDateFormatAnonymousInnerClassHelper : SimpleDateFormat
		{
			private readonly TimespanFormatter outerInstance;

			public SimpleDateFormatAnonymousInnerClassHelper(TimespanFormatter outerInstance, string pattern, Locale locale) : base(pattern, locale)
			{
				this.outerInstance = outerInstance;
			}
		}


		public string formatObject(object obj)
		{
			// The argument must be a Long. Any other type fails the cast.
			return format(((Long) obj).longValue());
		}


		/// <exception cref="ParseException"> </exception>
		public object parseObject(string timeString)
		{
			return new Long(parse(timeString));
		}
	}

}
