/*
 * Formats and parses dates by passing the stored pattern to .NET DateTime formatting with the
 * locale's culture, after rewriting the Java millisecond token SSS as the .NET token fff. The
 * pattern-and-locale constructor first checks every unquoted letter run against the Java pattern
 * letters, then stores the pattern, creates symbols for the locale and sets up a calendar in the
 * default time zone. The style constructor takes the culture's full date-time pattern instead.
 * Parsing tries the stored pattern and then two standard formats from DateFormat, and moves
 * time-only results onto 1970.
 */
namespace java.text
{
	using java.lang;
	using java.text.impl;
	using java.util;
	using IKVM.Attributes;

	public class SimpleDateFormat : DateFormat, java.lang.Cloneable.__Interface
	{
		private static Hashtable cachedLocaleData = new Hashtable(3);

		/// <summary>
		/// The letters validateFormat accepts; any other unquoted ASCII letter in a pattern is
		/// rejected.
		/// </summary>
		private static string patternChars = "GyMdkHmsSEDFwWahKzYeugAZvcLQqV";
		private string pattern;
		private int timeStyle;
		private int dateStyle;
		private DateFormatSymbols formatData;
		private Locale locale;

		private char[] compiledPattern;

		public SimpleDateFormat()
		{
		}

		public SimpleDateFormat(string pattern) : this(pattern, Locale.getDefault())
		{
		}

		public SimpleDateFormat(string pattern, DateFormatSymbols formatSymbols)
		{
			if (pattern == null)
			{
				throw new NullPointerException("The specified pattern is null.");
			}

			pattern = pattern.Replace("SSS", "fff");
			throw new Java.runtime.MethodNotImplementedException(global::IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".text.SimpleDateFormat", "Constructor(string,dateformatSymbols");
		}

		public SimpleDateFormat(string pattern, Locale locale)
		{
			if (pattern == null)
			{
				throw new NullPointerException("The specified pattern is null.");
			}

			// Validation runs on the pattern before SSS becomes fff, because f is not among the
			// accepted letters and would be rejected.
			validatePattern(pattern);
			// Each non-overlapping SSS is replaced from left to right, so SSSS becomes fffS.
			pattern = pattern.Replace("SSS", "fff");
			this.pattern = pattern;
			this.formatData = new DateFormatSymbols(locale);
			// Sets the locale, which format and parse need in order to get a culture.
			initialize(locale);
		}

		internal SimpleDateFormat(int timeStyle, int dateStyle, Locale loc)
		{
			this.timeStyle = timeStyle;
			this.dateStyle = dateStyle;

			try
			{
				// Any exception while reading the culture pattern, including one from a null loc,
				// is rethrown as IllegalArgumentException.
				pattern = loc.mCultureInfo.DateTimeFormat.FullDateTimePattern;
			}
			catch (System.Exception)
			{
				throw new IllegalArgumentException("No date or time style specified");
			}

			initialize(loc);
		}

		private void initialize(Locale loc)
		{
			// The calendar takes the default time zone, not one derived from the locale.
			calendar = Calendar.getInstance(TimeZone.getDefault(), loc);
			locale = loc;
		}

		public virtual void applyLocalizedPattern(string pattern)
		{
			if (pattern == null)
			{
				throw new IllegalArgumentException();
			}
			throw new Java.runtime.MethodNotImplementedException("");
		}

		public virtual void applyPattern(string pattern)
		{
			if (pattern == null)
			{
				throw new NullPointerException("The specified pattern is null.");
			}
			// Unlike the pattern-and-locale constructor, this does not check the pattern letters
			// before storing the rewritten pattern.
			pattern = pattern.Replace("SSS", "fff");
			this.pattern = pattern;
		}

		[NameSig("clone", "()Ljava.lang.Object;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		public new object Clone()
		{
			throw new Java.runtime.MethodNotImplementedException("");
		}

		[NameSig("equals", "(Ljava.lang.Object;)Z")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		public override bool Equals(object obj)
		{
			if (this == obj)
				return true;

			if (!(obj is SimpleDateFormat))
				return false;

			SimpleDateFormat that = (SimpleDateFormat)obj;
			return base.Equals(obj) && pattern.Equals(that.pattern) && formatData.Equals(that.formatData);
		}

		public override StringBuffer format(Date date, StringBuffer toAppendTo, FieldPosition fieldPosition)
		{
			if (date == null)
			{
				throw new NullPointerException("The specified date is null.");
			}

			// Formats the date's UTC DateTime with the stored .NET-style pattern and the culture's
			// DateTimeFormat, appends the text to toAppendTo and returns it; fieldPosition is not
			// touched.
			return toAppendTo.append(date.ToUtcDateTime().ToString(pattern, locale.ToCultureInfo(true).DateTimeFormat));
		}

		// Goes through the three-argument format, so a subclass that overrides it formats here too.
		public override string format(Date date)
		{
			return format(date, new StringBuffer(), new FieldPosition(0)).ToString();
		}

		public virtual AttributedCharacterIterator formatToCharacterIterator(object obj)
		{
			throw new Java.runtime.MethodNotImplementedException("");
		}

		public virtual Date get2DigitYearStart()
		{
			throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
		}

		public virtual DateFormatSymbols getDateFormatSymbols()
		{
			throw new Java.runtime.MethodNotImplementedException("");
		}

		[NameSig("hashCode", "()I")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		public override int GetHashCode()
		{
			throw new Java.runtime.MethodNotImplementedException("");
		}

		public override Date parse(string text, ParsePosition pos)
		{
			throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
		}

		public override Date parse(string source)
		{
			try
			{
				// When the pattern starts with yyyy-MM-dd HH:mm:ss, longer input is cut to the
				// pattern's length, so a 19-character pattern keeps only the first 19 characters
				// of input with a fractional-second suffix.
				if (pattern.StartsWith("yyyy-MM-dd HH:mm:ss") && source.Length > pattern.Length)
				{
					source = source.Substring(0, pattern.Length);
				}

				System.DateTime formattedDate;
				// NoCurrentDateDefault makes a time-only input produce year 1, month 1, day 1
				// instead of today's date, which the check below depends on.
				if (!System.DateTime.TryParseExact(source, this.pattern, locale.ToCultureInfo(true), System.Globalization.DateTimeStyles.NoCurrentDateDefault, out formattedDate))
				{
					// On failure, the two fixed formats from DateFormat are tried in order, and
					// only when all three fail is a ParseException thrown with offset 0.
					if (!System.DateTime.TryParseExact(source, DateFormat.STANDARD_DATETIME_FORMAT, locale.ToCultureInfo(true), System.Globalization.DateTimeStyles.NoCurrentDateDefault, out formattedDate))
					{
						if (!System.DateTime.TryParseExact(source, DateFormat.EXTENDED_DATETIME_FORMAT, locale.ToCultureInfo(true), System.Globalization.DateTimeStyles.NoCurrentDateDefault, out formattedDate))
						{
							throw new ParseException("Unparseable date: \"" + source + "\"", 0);
						}
					}
				}

				Date date = new Date();

				// handle the situation where the date consists of only the time
				if (formattedDate.Year == 1 && formattedDate.Month == 1 && formattedDate.Day == 1)
				{
					// Adding 1969 years moves year 1 to 1970, so a time-only value lands on the
					// first of January 1970 and keeps its time of day.
					System.DateTime dateTime = formattedDate.AddYears(1969);
					date.FromUtcDateTime(dateTime);
				}
				else
                {
					date.FromUtcDateTime(formattedDate);
				}

				return date;
			}
			catch (ParseException)
			{
				throw;
			}
			catch (System.Exception)
			{
				return null;
			}
		}

		public virtual void set2DigitYearStart(Date startDate)
		{
			throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
		}

		public virtual void setDateFormatSymbols(DateFormatSymbols newFormatSymbols)
		{
			throw new Java.runtime.MethodNotImplementedException("");
		}

		public virtual string toLocalizedPattern()
		{
			throw new Java.runtime.MethodNotImplementedException("");
		}

		public virtual string toPattern()
		{
			// Returns the stored pattern, which already has fff in place of SSS.
			return pattern;
		}

		/**
		 * Validate the format pattern.
		 *
		 * @exception IllegalArgumentException
		 *                     If the template cannot be recognized.
		 */
		private void validatePattern(string template)
		{
			// Scans runs of the same letter outside quotes and checks each run's letter once, when
			// the run ends. For yyyy-MM, y is checked at the hyphen and M at the end of the
			// string.
			bool inQuote = false;
			int next;
			int last = -1;
			int count = 0;
			int max = template.Length;

			for (int i = 0; i < max; i++)
			{
				next = template[i];
				if (next == '\'')
				{
					if (count > 0)
					{
						validateFormat((char)last);
						count = 0;
					}
					// A doubled quote resets last, so the second quote does not start or extend a
					// run.
					if (last == next)
					{
						last = -1;
					}
					else
					{
						last = next;
					}
					inQuote = !inQuote;
					continue;
				}
				// Nothing inside quotes is checked. Outside quotes, only ASCII letters (codes 97
				// to 122 and 65 to 90) start or extend runs, and any other character ends the
				// current run.
				if (!inQuote && (last == next ||
				   (next >= 97 && next <= 122) || (next >= 65 && next <= 90)))
				{

					if (last == next)
					{
						count++;
					}
					else
					{
						if (count > 0)
						{
							validateFormat((char)last);
						}
						last = next;
						count = 1;
					}
				}
				else
				{
					if (count > 0)
					{
						validateFormat((char)last);
						count = 0;
					}
					last = -1;
				}
			}

			// Checks a run that is still open when the pattern ends.
			if (count > 0)
			{
				validateFormat((char)last);
			}

			// An odd number of quotes leaves the scan inside a quote, and the pattern is rejected.
			if (inQuote)
			{
				throw new IllegalArgumentException("Unterminated quote");
			}
		}

		private void validateFormat(char format)
		{
			if (patternChars.IndexOf(format) == -1)
			{
				throw new IllegalArgumentException("Unknown pattern character: " + format);
			}
		}
	}
}
