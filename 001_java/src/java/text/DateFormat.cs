/*
 * Serves as the base of date formats: subclasses supply format(Date, ...) and parse(string,
 * ParsePosition), and the other overloads route into those two. The time zone and leniency live in
 * the calendar field, so their accessors forward to it, and clone gives the copy its own calendar.
 * The static factories build a SimpleDateFormat.
 */
using System;
using java.lang;
using java.util;
using TimeZone = java.util.TimeZone;

namespace java.text
{
    /// <summary>
    /// Formats and parses dates; the calendar holds the time zone and leniency.
    /// </summary>
    [Serializable]
    public abstract class DateFormat : Format
    {
        /// <summary>
        /// DEFAULT equals MEDIUM, so getDateTimeInstance() uses style 2 for both date and time.
        /// </summary>
        public const int FULL = 0, LONG = 1, MEDIUM = 2, SHORT = 3, DEFAULT = MEDIUM;

        // The patterns that parsing falls back to when the text does not match the own pattern.
        internal const string STANDARD_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        internal const string EXTENDED_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss.fff";

        protected Calendar calendar;
        protected NumberFormat numberFormat;

        public override StringBuffer format(object obj, StringBuffer toAppendTo, FieldPosition fieldPosition)
        {
            // A Number is read as milliseconds through longValue, so Long 0 formats the same as
            // new Date(0).
            if (obj is Date date) return format(date, toAppendTo, fieldPosition);
            if (obj is Number number) return format(new Date(number.longValue()), toAppendTo, fieldPosition);
            throw new IllegalArgumentException("Cannot format given Object as a Date");
        }

        public abstract StringBuffer format(Date date, StringBuffer toAppendTo, FieldPosition fieldPosition);

        /// <summary>
        /// Starts from an empty buffer and field position 0, and returns only the text.
        /// </summary>
        public virtual string format(Date date) => format(date, new StringBuffer(), new FieldPosition(0)).ToString();

        public abstract Date parse(string source, ParsePosition pos);

        public virtual Date parse(string source)
        {
            ParsePosition pos = new ParsePosition(0);
            Date result = parse(source, pos);
            // An index still at 0 means the subclass consumed nothing; the exception carries the
            // error index that the subclass recorded.
            if (pos.getIndex() == 0) throw new ParseException("Unparseable date: \"" + source + "\"", pos.getErrorIndex());
            return result;
        }

        public override object parseObject(string source, ParsePosition pos) => parse(source, pos);

        public static DateFormat getDateTimeInstance() => getDateTimeInstance(DEFAULT, DEFAULT, Locale.getDefault());

        public static DateFormat getDateTimeInstance(int dateStyle, int timeStyle) => getDateTimeInstance(dateStyle, timeStyle, Locale.getDefault());

        public static DateFormat getDateTimeInstance(int dateStyle, int timeStyle, Locale aLocale) => new SimpleDateFormat(timeStyle, dateStyle, aLocale);

        public virtual void setCalendar(Calendar newCalendar) => calendar = newCalendar;

        public virtual Calendar getCalendar() => calendar;

        /// <summary>
        /// These four accessors forward to calendar, so a calendar must be set before any of them
        /// is called.
        /// </summary>
        public virtual void setTimeZone(TimeZone zone) => calendar.setTimeZone(zone);

        public virtual TimeZone getTimeZone() => calendar.getTimeZone();

        public virtual void setLenient(bool lenient) => calendar.setLenient(lenient);

        public virtual bool isLenient() => calendar.isLenient();

        /// <summary>
        /// Only leniency and time zone decide equality, so two formats with different patterns but
        /// the same calendar settings compare equal.
        /// </summary>
        public override bool Equals(object obj) => obj is DateFormat other && (calendar == null ? other.calendar == null
            : other.calendar != null && calendar.isLenient() == other.calendar.isLenient() && calendar.getTimeZone().Equals(other.calendar.getTimeZone()));

        /// <summary>
        /// The hash depends only on the runtime type, so every instance of one subclass has the
        /// same hash.
        /// </summary>
        public override int GetHashCode() => GetType().GetHashCode();

        // A clone has its own calendar, so setting its time zone leaves this format's zone alone.
        public override object clone()
        {
            DateFormat other = (DateFormat)base.clone();
            // A null calendar stays null in the copy.
            other.calendar = (Calendar)calendar?.clone();
            return other;
        }
    }
}
