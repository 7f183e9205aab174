using System;
using System.Globalization;
using IKVM.Attributes;

namespace java.util {
    using java.lang;

    /// <summary>
	/// The system (or local) time zone. This class uses the underlying C# time zone library. 
	/// 
	/// This class is package private: applications use TimeZone.getDefault to create
	/// a TimeZone.
	/// 
	/// </summary>
	
	class LocalTimeZone : TimeZone {
		/// <summary>
		/// How many milliseconds a day has.
		/// </summary>
		private const int DAY_IN_MILLIS = 86400000; // 1000*60*60*24

		/// <summary>
		/// How many milliseconds an hour has.
		/// </summary>
		private const int HOUR_IN_MILLIS = 3600000; // 1000*60*60

		/// <summary>
		/// Constructs a new instance of the common default time zone.
		/// </summary>
		public LocalTimeZone() {
			setID("LOCAL");
			
			// Calculate current raw offset.
			Date date = new Date();

			System.DateTime csTime = date.ToDateTime();
			System.TimeSpan offset = System.TimeZone.CurrentTimeZone.GetUtcOffset(csTime);

			// The current UTC offset includes any daylight shift that is in effect.
			int rawOffsetMillis = (int)offset.TotalMilliseconds;

			// If the offset currently observed is due to daylight savings,
			// subtract the DST offset to obtain rawOffsetMillis.
			if (inDaylightTime(date))
			{
				// Subtracts the fixed one-hour saving. For example, +2h observed in summer gives a
				// raw offset of +1h.
				int dstOffsetMillis = getDSTSavings();
				rawOffsetMillis -= dstOffsetMillis;
			}

			this.rawOffsetMillis = rawOffsetMillis;
		}

		/// <summary>
		/// Gets the name of this time zone appropriate for the given locale, and whether daylight
		/// savings is currently in effect. Parameter style can be either LONG or SHORT.
		/// Anything else is treated as if it were SHORT.
		/// </summary>
		public override string getDisplayName(bool daylight, int style, Locale locale) {
			if (daylight)
			{
				// The display name is taken from the host zone, whatever the ID, style or locale.
				return System.TimeZone.CurrentTimeZone.DaylightName;
			}
			else
			{
				return System.TimeZone.CurrentTimeZone.StandardName;
			}
		}

		public override int getOffset(int era, int year, int month, int day, int dayOfWeek, int milliseconds) {
			// The arguments are validated first, so invalid input raises IllegalArgumentException
			// before the not-implemented exception.
			checkArgs(era, year, month, day, dayOfWeek, milliseconds);
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.LocalTimeZone", "getOffset(int era, int year, int month, int day, int dayOfWeek, int milliseconds)", "This method or operation is not implemented.");
		}

		private void checkArgs(int era, int year, int month, int day, int dayOfWeek, int milliseconds) {
			if (era < 0 || era > 1)
			{
				throw new IllegalArgumentException("Era " + era + " is out of range [" + 0 + ".." + 1 + "].");
			}

			// Calendar supports dates starting from JAN-01-1 AD, however it does not support cutover from
			// Julian to Gregorian calendar in SEP 1582 AD as well as supporting proleptic calendars.
			// For simplicity we do not support years before 1582 AD.
			if (era != 1)
			{
				throw new Java.runtime.MethodPartiallyImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.LocalTimeZone", "checkArgs()", "Era " + era + " is not supported by this implementation.");
			}
			if (year < 1582 || year > 9999)
			{
				throw new Java.runtime.MethodPartiallyImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.LocalTimeZone", "checkArgs()", "Year " + year + " is out of supported range [1582..9999] of this implementation.");
			}
			if (year == 1582)
			{
				// The month is 0-based, so 9 is October. This admits dates from 15 October 1582
				// onward.
				if (month < 9 || (month == 9 && day < 15))
				{
					throw new Java.runtime.MethodPartiallyImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.LocalTimeZone", "checkArgs()", "Year " + year + ", month " + month + ", day " + day + " is before introduction of Gregorian Calendar (15-OCT-1582 AD) and is not supported by this implementation.");
				}
			}

			if (month < 0 || month > 11)
			{
				throw new IllegalArgumentException("Month " + month + " is out of range [" + 0 + ".." + 11 + "].");
			}

			// Day of month
			
			int[] lengthOfMonth = new int[]{31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};
			int[] lengthOfLeapYearMonth = new int[]{31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};

			bool isLeap = new GregorianCalendar().isLeapYear(year);
			var daysInMonth = isLeap ? lengthOfLeapYearMonth : lengthOfMonth;
			// The month is checked against 0..11 first, so indexing here cannot go out of range.
			if (day < 1 || day > daysInMonth[month])
			{
				throw new IllegalArgumentException("Day " + day + " is out of range [" + 1 + ".." + daysInMonth[month] + "].");
			}

			// Day Of Week
			if (dayOfWeek < 1 || dayOfWeek > 7)
			{
				throw new IllegalArgumentException("Day of week " + dayOfWeek + " is out of range [" + 1 + ".." + 7 + "].");
			}
			
			// Time
			if (milliseconds < 0 || milliseconds >= DAY_IN_MILLIS)
			{
				// The valid range is [0, 86400000). The message shows an inclusive upper bound.
				throw new IllegalArgumentException("Milliseconds " + milliseconds + " is out of range [0.." + DAY_IN_MILLIS + "].");
			}
		}

		/// <summary>
		/// Sets the TimeZone's raw GMT offset (i.e., the number of milliseconds to add
		/// to GMT to get local time, before taking daylight savings time into account).
		/// </summary>
		public override void setRawOffset(int rawOffsetMillis) {
			this.rawOffsetMillis = rawOffsetMillis;
		}

		/// <summary>
		/// Returns this TimeZone's raw GMT offset (i.e., the number of milliseconds to add
		/// to GMT to get local time, before taking daylight savings time into account).
		/// </summary>
		public override int getRawOffset() {
			return rawOffsetMillis;
		}

		/// <summary>
		/// Always true, so getDSTSavings reports one hour for the local zone even where the host
		/// zone has no daylight time.
		/// </summary>
		public override bool useDaylightTime() {
			return true;
		}

        /// <summary>
        /// Returns {@code true} if this TimeZone is currently in daylight savings,
        /// {@@code false} if it isn't.
        /// </summary>
        public override bool inDaylightTime(Date date)
        {
            if (date == null)
            {
                throw new java.lang.NullPointerException();
            }

            System.DateTime csTime = date.ToDateTime();

            // Uses the host zone's rules, not this instance's raw offset.
            return System.TimeZone.CurrentTimeZone.IsDaylightSavingTime(csTime);
	    }
    [NameSig("equals", "(Ljava.lang.Object;)Z")]
    [Modifiers(Modifiers.Public)]
    public override bool Equals(object obj)
    {
            if (!(obj is LocalTimeZone))
            {
                return false;
            }
            if (obj == this)
            {
                return true;
            }
            LocalTimeZone l = (LocalTimeZone)obj;
            if (!getID().Equals(l.getID()))
            {
                return false;
            }
            if (getRawOffset() != l.getRawOffset())
            {
                return false;
            }
            return true;
        }

    [NameSig("hashCode", "()I")]
    [Modifiers(Modifiers.Public)]
    public override int GetHashCode()
    {
            // The hash uses the ID and the raw offset, the same fields that Equals compares.
            return getID().GetHashCode() ^ getRawOffset();
        }
	}
}
