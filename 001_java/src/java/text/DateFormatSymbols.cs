/*
 * Reads month, weekday and AM/PM names from the .NET DateTimeFormatInfo of a locale's culture, and
 * lays the weekdays out the Java way. Equality and hashing work on the comma-joined name lists.
 */
using System;
using System.Globalization;
using java.util;

namespace java.text
{
    /// <summary>
    /// The names of months, weekdays and eras of a locale.
    /// </summary>
    [Serializable]
    public class DateFormatSymbols : java.lang.Object, java.io.Serializable, java.lang.Cloneable.__Interface
    {
        private readonly DateTimeFormatInfo info;

        public DateFormatSymbols() : this(Locale.getDefault()) { }

        public DateFormatSymbols(Locale locale) { info = locale.ToCultureInfo(true).DateTimeFormat; }

        /// <summary>
        /// DateTimeFormatInfo.MonthNames has 13 entries, and the last one is empty for 12-month
        /// calendars.
        /// </summary>
        public string[] getMonths() => info.MonthNames;

        // Like Java, the weekday arrays start with an empty entry, so SUNDAY (1) indexes Sunday.
        public string[] getWeekdays() => Prepend(info.DayNames);

        /// <summary>
        /// Index 0 holds the AM text and index 1 the PM text.
        /// </summary>
        public string[] getAmPmStrings() => new[] { info.AMDesignator, info.PMDesignator };

        private static string[] Prepend(string[] names)
        {
            // Seven day names give eight entries: "" at index 0, then the names at indexes 1
            // through 7.
            string[] result = new string[names.Length + 1];
            result[0] = "";
            Array.Copy(names, 0, result, 1, names.Length);
            return result;
        }

        public override bool Equals(object obj) => obj is DateFormatSymbols s && string.Join(",", s.getMonths()) == string.Join(",", getMonths())
            && string.Join(",", s.getWeekdays()) == string.Join(",", getWeekdays()) && string.Join(",", s.getAmPmStrings()) == string.Join(",", getAmPmStrings());

        /// <summary>
        /// Only the months are hashed; equal objects have equal months, so they hash alike.
        /// </summary>
        public override int GetHashCode() => string.Join(",", getMonths()).GetHashCode();
    }
}
