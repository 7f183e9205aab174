/*
 * Checks how java.util Date, GregorianCalendar and TimeZone and java.text SimpleDateFormat behave
 * from C#. The tests cover ordering instants, the arguments of Date.UTC (years counted from 1900,
 * months from zero), field arithmetic on calendars, leap years, and writing and reading a pattern.
 * Most calendars come from UtcCalendar, and every formatter that writes text is set to UTC, so
 * results don't depend on the machine's time zone.
 */
using java.text;
using java.util;
using Xunit;

namespace Program.Tests.Java
{
    /// <summary>
    /// The rules of dates and of calendar arithmetic.
    /// </summary>
    public class DateTests
    {
        /// <summary>
        /// clear() unsets every field, so hour, minute, second and millisecond stay zero instead of
        /// taking the current time. The instant is midnight UTC of the given day, with a zero-based
        /// month as in the Calendar constants.
        /// </summary>
        private static GregorianCalendar UtcCalendar(int year, int month, int day)
        {
            GregorianCalendar calendar = new GregorianCalendar(TimeZone.getTimeZone("UTC"));
            calendar.clear();
            calendar.set(year, month, day);
            return calendar;
        }

        [Fact]
        public void DatesCompareByTheirInstant()
        {
            // Dates compare by their milliseconds since the epoch. A separate Date of 1000 ms is
            // equal and hashes alike.
            Date early = new Date(1000L), late = new Date(2000L);
            Assert.True(early.before(late));
            Assert.True(late.after(early));
            Assert.True(early.compareTo(late) < 0);
            Assert.Equal(new Date(1000L), early);
            Assert.Equal(new Date(1000L).GetHashCode(), early.GetHashCode());
        }

        [Fact]
        public void UtcCountsYearsFrom1900AndMonthsFromZero()
        {
            // Date.UTC adds 1900 to the year and counts months from 0, so (70, 0, 1) is the epoch
            // itself, 0 ms. One day later is 24 × 60 × 60 × 1000 = 86,400,000 ms.
            Assert.Equal(0L, Date.UTC(70, 0, 1, 0, 0, 0));
            Assert.Equal(86400000L, Date.UTC(70, 0, 2, 0, 0, 0));
        }

        [Fact]
        public void TheCalendarTimeIsTheInstantOfItsFields()
        {
            // Because 1900 + 124 = 2024 and month index 1 is FEBRUARY, both sides name the same
            // leap day and must give the same milliseconds.
            Assert.Equal(Date.UTC(124, 1, 29, 0, 0, 0), UtcCalendar(2024, Calendar.FEBRUARY, 29).getTimeInMillis());
        }

        [Fact]
        public void AddingAMonthKeepsTheDayWithinTheNewMonth()
        {
            // The 31st does not exist in the new month, so the calendar clamps the day to that
            // month's last day, 29 in a leap year.
            GregorianCalendar calendar = UtcCalendar(2024, Calendar.JANUARY, 31);
            calendar.add(Calendar.MONTH, 1);
            Assert.Equal(Calendar.FEBRUARY, calendar.get(Calendar.MONTH));
            Assert.Equal(29, calendar.get(Calendar.DATE));
        }

        [Fact]
        public void AddingDaysCarriesIntoTheNextYear()
        {
            // One day past the last day of DECEMBER rolls the month to JANUARY and carries into
            // the year.
            GregorianCalendar calendar = UtcCalendar(2023, Calendar.DECEMBER, 31);
            calendar.add(Calendar.DATE, 1);
            Assert.Equal(2024, calendar.get(Calendar.YEAR));
            Assert.Equal(Calendar.JANUARY, calendar.get(Calendar.MONTH));
            Assert.Equal(1, calendar.get(Calendar.DATE));
        }

        [Fact]
        public void TheCalendarKnowsTheWeekdayAndLeapYears()
        {
            Assert.Equal(Calendar.SUNDAY, UtcCalendar(2026, Calendar.DECEMBER, 13).get(Calendar.DAY_OF_WEEK));
            // Gregorian rule: a century is a leap year only when divisible by 400, so 2000 is and
            // 1900 is not.
            Assert.True(new GregorianCalendar().isLeapYear(2000));
            Assert.False(new GregorianCalendar().isLeapYear(1900));
        }

        [Fact]
        public void SimpleDateFormatWritesAndReadsItsPattern()
        {
            SimpleDateFormat format = new SimpleDateFormat("yyyy-MM-dd HH:mm:ss");
            // With UTC set, the text shows the same fields passed to Date.UTC (month index 1
            // prints as "02"). Parsing in the same zone returns the same instant, so the Dates are
            // equal.
            format.setTimeZone(TimeZone.getTimeZone("UTC"));
            Date date = new Date(Date.UTC(124, 1, 29, 13, 5, 9));
            Assert.Equal("2024-02-29 13:05:09", format.format(date));
            Assert.Equal(date, format.parse("2024-02-29 13:05:09"));
        }

        [Fact]
        public void AnUnknownPatternLetterIsRefused()
        {
            // 'b' is no pattern letter, and the constructor itself throws.
            Assert.Throws<java.lang.IllegalArgumentException>(() => new SimpleDateFormat("yyyy-bb"));
        }

        [Fact]
        public void TheLastDayOfA400YearCycleStaysInItsYear()
        {
            GregorianCalendar calendar = new GregorianCalendar(TimeZone.getTimeZone("UTC"));
            // Year 100 is 1900 + 100. Month 11, day 31 is the 366th day of the leap year that
            // closes a 400-year cycle, and it must stay in year 2000 and not become the first day
            // of the next year.
            calendar.setTime(new Date(Date.UTC(100, 11, 31, 12, 0, 0)));
            Assert.Equal(2000, calendar.get(Calendar.YEAR));
            Assert.Equal(Calendar.DECEMBER, calendar.get(Calendar.MONTH));
            Assert.Equal(31, calendar.get(Calendar.DATE));
        }

        [Fact]
        public void AnAppliedPatternWritesMilliseconds()
        {
            SimpleDateFormat format = new SimpleDateFormat("yyyy");
            format.setTimeZone(TimeZone.getTimeZone("UTC"));
            // applyPattern replaces "yyyy" entirely. The 42 ms added to the instant show as
            // ".042", since SSS pads to three digits.
            format.applyPattern("HH:mm:ss.SSS");
            Assert.Equal("13:05:09.042", format.format(new Date(Date.UTC(124, 1, 29, 13, 5, 9) + 42)));
        }

        [Fact]
        public void AnOffsetIdGivesItsOffsetAndEqualZonesHashAlike()
        {
            TimeZone zone = TimeZone.getTimeZone("GMT+5:30");
            // 5 h 30 min is (5 × 60 + 30) × 60,000 = 19,800,000 ms. contains finds the zone looked
            // up as "GMT+05:30" only if both ids give equal zones with equal hash codes.
            Assert.Equal(19800000, zone.getRawOffset());
            HashSet zones = new HashSet();
            zones.add(zone);
            Assert.True(zones.contains(TimeZone.getTimeZone("GMT+05:30")));
        }
    }
}
