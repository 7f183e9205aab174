/*
 * Converts between Date values and compact GMT strings: a day as yyyyMMdd, a time of day as
 * hhmmss, and both joined by one space. Methods that take a calendar use it as scratch and change
 * it; when it is null or its zone ID is not GMT, they call themselves again with a new GMT
 * calendar. dateTimeToString builds on calendarDayToString and timeSpanToString, and
 * stringToDateTime on stringToCalendarDay and stringToTimeSpan, so the two directions mirror each
 * other.
 */
using System;

using java;

using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.util {
    public class DateTimeConverter : java.lang.Object {
        [IKVM.Attributes.LineNumberTable(12)]
        static DateTimeConverter() {
            gmtTimeZone = java.util.TimeZone.getTimeZone("GMT");
        }

        [IKVM.Attributes.LineNumberTable(10)]
        public DateTimeConverter() {
        }

        [IKVM.Attributes.LineNumberTable(new byte[] {159, 157, 102, 134, 159, 6, 147, 103, 104, 106, 104, 113, 104, 137, 104, 137, 107, 137, 
            104, 104, 137, 104, 104, 137, 104})]
        public static string calendarDayToString(java.util.Calendar gmtCalendar, java.util.Date calendarDay) {
            if (calendarDay == null)
                return "";
            // A calendar whose zone has another ID but the same offset, such as UTC, is still
            // replaced.
            if (gmtCalendar == null || !java.lang.String.instancehelper_equals(gmtTimeZone.getID(), gmtCalendar.getTimeZone().getID()))
                return DateTimeConverter.calendarDayToString(java.util.Calendar.getInstance(gmtTimeZone), calendarDay);
            gmtCalendar.setTime(calendarDay);
            int year = gmtCalendar.@get(1);
            // Calendar months are zero-based, hence the +1. Example: 5 March 987 gives 09870305. A
            // year above 9999 is written with all its digits.
            int month = gmtCalendar.@get(2) + 1;
            int day = gmtCalendar.@get(5);
            BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof (DateTimeConverter).TypeHandle), 6);
            if (year <= 9)
                nextAvailable.append('0');
            if (year <= 99)
                nextAvailable.append('0');
            if (year <= 999)
                nextAvailable.append('0');
            nextAvailable.append(year);
            if (month <= 9)
                nextAvailable.append('0');
            nextAvailable.append(month);
            if (day <= 9)
                nextAvailable.append('0');
            nextAvailable.append(day);
            return nextAvailable.resolveAndRelease();
        }

        [IKVM.Attributes.LineNumberTable(new byte[] {24, 102, 134, 159, 6, 147})]
        public static string dateTimeToString(java.util.Calendar gmtCalendar, java.util.Date dateTime) {
            if (dateTime == null)
                return "";
            if (gmtCalendar == null || !java.lang.String.instancehelper_equals(gmtTimeZone.getID(), gmtCalendar.getTimeZone().getID()))
                return DateTimeConverter.dateTimeToString(java.util.Calendar.getInstance(gmtTimeZone), dateTime);
            java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder(java.lang.String.valueOf(DateTimeConverter.calendarDayToString(gmtCalendar, dateTime))).append(" ");
            long time = dateTime.getTime();
            // The remainder after dividing epoch milliseconds by one day is the time since GMT
            // midnight. Example: 90123000 ms is 1970-01-02 01:02:03 GMT; the remainder 3723000
            // formats as 010203, giving 19700102 010203.
            ulong millisPerDay = 86400000UL;
            long timeOfDay;
            if ((long) millisPerDay == -1L)
                timeOfDay = 0L;
            else
                timeOfDay = time % (long) millisPerDay;
            return stringBuilder.append(DateTimeConverter.timeSpanToString(timeOfDay)).ToString();
        }

        [IKVM.Attributes.LineNumberTable(new byte[] {159, 191, 104, 134, 105, 108, 105, 108, 105, 113, 105, 137, 104, 105, 137, 104, 105, 137, 
            104})]
        public static string timeSpanToString(long timeSpan) {
            // A zero span yields an empty string, so a time at exactly GMT midnight ends with the
            // separating space. Otherwise each field has at least two digits and leftover
            // milliseconds are dropped. Hours are not capped at 24, so 90000000 ms gives 250000.
            if (timeSpan == 0L)
                return "";
            long hours = timeSpan / 3600000L;
            long afterHours = timeSpan - hours * 3600000L;
            long minutes = afterHours / 60000L;
            long afterMinutes = afterHours - minutes * 60000L;
            long seconds = afterMinutes / 1000L;
            BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof (DateTimeConverter).TypeHandle), 6);
            if (hours <= 9L)
                nextAvailable.append('0');
            nextAvailable.append(hours);
            if (minutes <= 9L)
                nextAvailable.append('0');
            nextAvailable.append(minutes);
            if (seconds <= 9L)
                nextAvailable.append('0');
            nextAvailable.append(seconds);
            return nextAvailable.resolveAndRelease();
        }

        [IKVM.Attributes.LineNumberTable(new byte[] {35, 102, 130, 159, 6, 147, 127, 3, 127, 16, 137})]
        public static java.util.Date stringToCalendarDay(java.util.Calendar gmtCalendar, string value) {
            if (value == null)
                return null;
            if (gmtCalendar == null || !java.lang.String.instancehelper_equals(gmtTimeZone.getID(), gmtCalendar.getTimeZone().getID()))
            {
                java.util.Calendar freshCalendar = java.util.Calendar.getInstance(gmtTimeZone);
                // Clearing zeroes the time fields, so the parsed day lands on GMT midnight. A
                // caller's calendar is not cleared, so any time fields it holds carry into the
                // result.
                freshCalendar.clear();
                return DateTimeConverter.stringToCalendarDay(freshCalendar, value);
            }
            // Only an eight-character value other than all zeros is parsed; any other value
            // returns null, and non-digits make parseInt throw. Example: 19700102 sets year 1970,
            // month index 0, day 2.
            if (value != null && java.lang.String.instancehelper_length(value) == 8 && !java.lang.String.instancehelper_equals("00000000", value)) {
                gmtCalendar.@set(java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(value, 0, 4)), java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(value, 4, 6)) - 1, java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(value, 6, 8)));
                return gmtCalendar.getTime();
            }
            return null;
        }

        [IKVM.Attributes.LineNumberTable(new byte[] {50, 114, 105, 110, 112, 114, 147})]
        public static long stringToTimeSpan(string value) {
            if (value != null && java.lang.String.instancehelper_length(value) >= 6) {
                // The last four characters are minutes and seconds and all before them is hours,
                // so hours may have more than two digits. Example: 010203 gives (62 * 60 + 3) *
                // 1000 = 3723000. Values shorter than six, such as the empty zero span, give 0.
                int minutesStart = java.lang.String.instancehelper_length(value) - 4;
                int hours = java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(value, 0, minutesStart));
                int minutes = java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(value, minutesStart, minutesStart + 2));
                int seconds = java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(value, minutesStart + 2, minutesStart + 4));
                return (long) (((hours * 60 + minutes) * 60 + seconds) * 1000);
            }
            return 0L;
        }

        [IKVM.Attributes.LineNumberTable(new byte[] {61, 113, 130, 105, 98, 103, 111, 111, 102, 103, 101, 142, 101, 136})]
        public static java.util.Date stringToDateTime(java.util.Calendar gmtCalendar, string value) {
            if (value == null || java.lang.String.instancehelper_length(value) == 0)
                return null;
            // Splits at the first space; without one, the whole value is read as a day and no time
            // is added.
            int spaceIndex = java.lang.String.instancehelper_indexOf(value, 32);
            java.util.Date date;
            if (spaceIndex >= 0) {
                date = DateTimeConverter.stringToCalendarDay(gmtCalendar, java.lang.String.instancehelper_substring(value, 0, spaceIndex));
                long timeSpan = DateTimeConverter.stringToTimeSpan(java.lang.String.instancehelper_substring(value, spaceIndex + 1));
                // If the day part does not parse, for example 00000000, the span alone is counted
                // from the epoch. Otherwise the span is added to the new Date that
                // Calendar.getTime returned.
                if (date == null)
                    date = new java.util.Date(timeSpan);
                else
                    date.setTime(date.getTime() + timeSpan);
            }
            else
                date = DateTimeConverter.stringToCalendarDay(gmtCalendar, value);
            return date;
        }

        internal static java.util.TimeZone gmtTimeZone;
    }
}
