/*
 * Formats a signed millisecond duration as text through a mask, and parses text back into
 * milliseconds. The constructor rejects a mask with an odd number of quote characters. format
 * makes the value positive, lets applyMask expand the h/H, m and s tokens, then puts back a single
 * "-". The object methods wrap format and parse for Long values.
 */
using System;
using System.Globalization;
using System.Text;
using StringBuilder = System.Text.StringBuilder;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.formatter;

namespace dramevel.ip.bi.@base.application.formatter.impl.csharp
{
public class TimespanFormatter : IFormatter, ITimeSpanFormatter
{
	private string mTimeMask;

	private CultureInfo mCultureInfo;

	

	public TimespanFormatter(string timemask, Locale locale) 
	{
		int count = 0;
		for (int i = 0; i < timemask.Length; i++)
		{
			if (timemask[i] == '\'')
			{
				count++;
			}
		}
		//Quote (') character was not terminated
		if ((count & 1) == 1)
		{
			// An odd quote count means a quoted section never closes, so the mask is rejected here
			// rather than at format time.
			throw new IllegalArgumentException();

		}

		mTimeMask = timemask;
		mCultureInfo = locale.ToCultureInfo(true);
	}

	public string format(long milliSeconds)
	{
		CustomTimeSpan timespan = new CustomTimeSpan(milliSeconds);
		// add negator for negative value
		bool isNegative = false;
		// The mask always sees the absolute value, so no field carries its own sign and only one
		// "-" is prefixed.
		if (milliSeconds < 0)
		{
			timespan = timespan.Negate();
			isNegative = true;
		}
		// apply custom format
		string value = applyMask(timespan);

		if (isNegative)
		{
			value = "-" + value;
		}

		return value; 
	}

	private string applyMask(CustomTimeSpan timespan)
	{
		bool inQuot = false;
		int quotStart = -1;

		StringBuilder buffer = new StringBuilder();
		char[] chars = mTimeMask.ToCharArray();

		for (int i = 0; i < chars.Length; i++)
		{
			// Start interpreting Quote character
			if ((chars[i] + "") == "\'" && !inQuot)
			{
				inQuot = true;
				quotStart = i;
			}
			// End of quotation
			else if((chars[i] + "") == "\'" && inQuot != false)
			{
				inQuot = false;
				// An opening quote followed directly by a closing one, as in the mask "''", emits
				// one literal quote.
				if (quotStart == i - 1)
				{
					buffer.Append("\'");
				}
				quotStart = -1;
			}
			else if (inQuot)
			{
				buffer.Append(chars[i]);
			} 
			else
			{
				switch (chars[i])
				{
					case 'H':
					case 'h':
						// A doubled letter consumes both characters and pads the hours with a zero
						// when the total is below ten.
						if (i + 1 < chars.Length)
						{
							if (chars[i + 1] == 'H' || chars[i + 1] == 'h')
							{
								i++;
								if (timespan.TotalHours < 10)
								{
									buffer.Append("0");
								}
							}
						}
						// Days fold into the hour count, so Days 1 and Hours 1 print as 25.
						buffer.Append(timespan.Days*24 + timespan.Hours);
						break;
					case 'm':
						if (i + 1 < chars.Length && chars[i + 1] == 'm')
						{
							i++;
							if (timespan.Minutes < 10)
							{
								buffer.Append("0");
							}
						}
						buffer.Append(timespan.Minutes);
						break;
					case 's':
						if (i + 1 < chars.Length && chars[i + 1] == 's')
						{
							i++;
							if (timespan.Seconds < 10)
							{
								buffer.Append("0");
							}
						}
						buffer.Append(timespan.Seconds);
						break;
					default:
						// Letters that are not tokens produce no output, while other characters
						// such as ':' are copied unchanged.
						if (chars[i] >= 'A' && chars[i] <= 'Z' || chars[i] >= 'a' && chars[i] <= 'z')
						{
							// do nothing currently
							Console.WriteLine("Do currently nothing");
						}
						else
						{
							buffer.Append(chars[i]);
						}
						break;
				}
			}
		}

		return buffer.ToString();
	}

	public long parse(string s)
	{
		long result = -1;
		try
		{
			// The cast drops fractional milliseconds, and any failure from TimeSpan.Parse is
			// rethrown as a ParseException.
			result = (long)TimeSpan.Parse(s).TotalMilliseconds;
		}
		catch (System.Exception)
		{
			throw new ParseException();
		}
		return result;
	}

	public string formatObject(object o)
	{
		// The argument must be a Long, or the cast throws.
		return format(((Number)(Long)o).longValue());
	}

	public object parseObject(string s)
	{
		try
		{
			return new Long(parse(s));
		}
		catch (System.Exception)
		{
			throw new ParseException();
		}
	}

}
}
