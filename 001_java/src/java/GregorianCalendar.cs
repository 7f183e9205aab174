using Java.runtime;
using java.lang;
using IKVM.Attributes;
using static IKVM.Internal.StringConstants;

namespace java
{
    namespace util
    {
        /**
         * Notes on Java Calendar:
         * ----------------------
         *  
         * o 1. The minimum date supported by this implementation is 1582/OCT/15
         * 
         *   Converting from the julian calendar to the gregorian calendar is 
         *   nontrivial.  Part of the problem is that from year 1 to 1582 in
         *   europe, the gregorian (standard) calendar was not in use.  Various
         *   mechanisms to account for this political period of time can be 
         *   implemented.  For the sake of simplicity, the following guidelines
         *   have been observed in this implementation.
         *   
         *    - Attempts to create calendar objects from dates earlier than 
         *      1582/OCT/15 will throw exceptions.  The exception will be raised
         *      by the constructors.  For example,
         *      
         *      MethodPartiallyImplementedException
         *      
         *    - The gregorian calendar formulas will be used for all dates between
         *      1582/OCT/15 and 9999/DEC/31.  This means that the gregorian formulas
         *      for leap years and all that jazz will be used to compute fields such
         *      as day of week and day of year.
         *   
         *  
         * o 2. The maximum date supported by this implementation is 9999/DEC/31
         * 
         *   In some newer systems and languages the limit_date time is extended to 
         *   some time around the year +28000 or something else.  In favor of
         *   code efficiency, the limit_date has been set to 9999/DEC/31 23:59:59.999
         *   This date is almost 7000 years from now.  Unless java or the calendar
         *   is still around by then, it should not be a problem.
         */
        public class GregorianCalendar : Calendar
        {
            /**
             * Value of the <code>ERA</code> field indicating
             * the period before AD.
             */
            public const int BC = 0;

            /**
             * Value of the <code>ERA</code> field indicating
             * the period of AD.
             */
            public const int AD = 1;

            /**
             * Number of milliseconds at gregorian cut over date, October 15, 1582.
             */
            private static long GREGORIAN_CUTOVER_MILLIS = -12219292800000L;

            private const long SECOND_IN_MILLIS = 1000;
            private const long MINUTE_IN_MILLIS = SECOND_IN_MILLIS * 60;
            private const long HOUR_IN_MILLIS = MINUTE_IN_MILLIS * 60;
            private const long DAY_IN_MILLIS = HOUR_IN_MILLIS * 24;
            private const long WEEK_IN_MILLIS = DAY_IN_MILLIS * 7;

            /// <summary>
            /// There are 719162 days between eros start and 1970/JAN/01. 
            /// i.e. (1970 - 1 AD) * 365 + 325 leap year days - 31 days(not passed) - 1 day(since days start with 0)
            /// </summary>
            private const int ERA_TO_EPOCH_DAYS = 719162;

            /// <summary>
            /// A group of 400 years contains 146097 days.
            /// (400 * 365) + 97 leap year days
            /// </summary>
            private const int FOURHUNDRED_YEARS_IN_DAYS = 146097;

            /// <summary>
            /// A group of 100 years contains 36524 days.
            /// (100 * 365) + 24 leap year days
            /// </summary>
            private const int HUNDRED_YEARS_IN_DAYS = 36524;

            /// <summary>
            /// A group of 4 years contains at least 1460 + 1 days.
            /// (4 * 365) + 1 leap year day
            /// </summary>
            private const int FOUR_YEARS_IN_DAYS = 1461;

            /// <summary>
            /// A group of 1 year contains 365 days at least.
            /// (1 * 365)
            /// </summary>
            private const int ONE_YEAR_IN_DAYS = 365;

            /**
             * Constructs a default <code>GregorianCalendar</code> 
             * using the current time in the default time zone with the
             * default locale.
             */
            public GregorianCalendar() : this(TimeZone.getDefault(), Locale.getDefault())
            {
            }

            /**
             * Constructs a <code>GregorianCalendar</code> based on
             * the current time in the default locale with the given time zone.
             *
             * @param    zone    The given time zone.
             */
            public GregorianCalendar(TimeZone zone) : this(zone, Locale.getDefault())
            {
            }

            /**
             * Constructs a <code>GregorianCalendar</code> based on
             * the current time in the default time zone with the
             * given locale.
             *
             * @param    aLocale    The given locale.
             */
            public GregorianCalendar(Locale aLocale) : this(TimeZone.getDefault(), aLocale)
            {
            }

            /**
             * Defines the base, min, greatest min, and max values of calendar fields.
             * @see Calendar#getMinimum(int) Calendar#getMinimum(int)
             * @see Calendar#getGreatestMinimum(int) Calendar#getGreatestMinimum(int)
             * @see Calendar#getMaximum(int) Calendar#getMaximum(int)
             */
            private readonly int[] MINIMUM = new int[]
            {
                AD,             /* ERA              */
                1582,           /* YEAR             */
                0,              /* MONTH            */
                1,              /* WEEK_OF_YEAR     */
                0,              /* WEEK_OF_MONTH    */
                1,              /* DAY_OF_MONTH     */
                1,              /* DAY_OF_YEAR      */
                SUNDAY,         /* DAY_OF_WEEK      */
                1,              /* DAY_OF_WEEK_IN_MONTH */
                AM,             /* AM_PM            */
                0,              /* HOUR             */
                0,              /* HOUR_OF_DAY      */
                0,              /* MINUTE           */
                0,              /* SECOND           */
                0,              /* MILLISECOND      */
                -43200000,      /* ZONE_OFFSET      */
                0               /* DST_OFFSET       */
            };

            private readonly int[] GREATEST_MINIMUM = new int[]
            {
                AD,             /* ERA              */
                1582,           /* YEAR             */
                0,              /* MONTH            */
                1,              /* WEEK_OF_YEAR     */
                0,              /* WEEK_OF_MONTH    */
                1,              /* DAY_OF_MONTH     */
                1,              /* DAY_OF_YEAR      */
                SUNDAY,         /* DAY_OF_WEEK      */
                1,              /* DAY_OF_WEEK_IN_MONTH */
                AM,             /* AM_PM            */
                0,              /* HOUR             */
                0,              /* HOUR_OF_DAY      */
                0,              /* MINUTE           */
                0,              /* SECOND           */
                0,              /* MILLISECOND      */
                -43200000,      /* ZONE_OFFSET      */
                0               /* DST_OFFSET       */
            };

            private readonly int[] LEAST_MAXIMUM = new int[]
            {
                AD,             /* ERA              */
                9999,           /* YEAR             */
                DECEMBER,       /* MONTH            */
                52,             /* WEEK_OF_YEAR     */
                4,              /* WEEK_OF_MONTH    */
                28,             /* DAY_OF_MONTH     */
                365,            /* DAY_OF_YEAR      */
                SATURDAY,       /* DAY_OF_WEEK      */
                4,              /* DAY_OF_WEEK_IN_MONTH */
                PM,             /* AM_PM            */
                11,             /* HOUR             */
                23,             /* HOUR_OF_DAY      */
                59,             /* MINUTE           */
                59,             /* SECOND           */
                999,            /* MILLISECOND      */
                43200000,       /* ZONE_OFFSET      */
                3600000         /* DST_OFFSET       */
            };

            private readonly int[] MAXIMUM = new int[]
            {
                AD,             /* ERA              */
                9999,           /* YEAR             */
                DECEMBER,       /* MONTH            */
                53,             /* WEEK_OF_YEAR     */
                6,              /* WEEK_OF_MONTH    */
                31,             /* DAY_OF_MONTH     */
                366,            /* DAY_OF_YEAR      */
                SATURDAY,       /* DAY_OF_WEEK      */
                5,              /* DAY_OF_WEEK_IN_MONTH */
                PM,             /* AM_PM            */
                11,             /* HOUR             */
                23,             /* HOUR_OF_DAY      */
                59,             /* MINUTE           */
                59,             /* SECOND           */
                999,            /* MILLISECOND      */
                43200000,       /* ZONE_OFFSET      */
                3600000         /* DST_OFFSET       */
            };

            /**
             * Min value of date in UTC millis
             * October 15,    1582    AD, Friday    00:00:00 (UTC)
             */
            private readonly long MIN_UTC_MILLIS = Date.UTC(-318, 9, 15, 0, 0, 0); // -12219292800000L;

            /**
             * Max value of date in UTC millis
             * December 31,    9999    AD, Friday    23:59:59 (UTC)
             */
            private readonly long MAX_UTC_MILLIS = Date.UTC(8099, 11, 31, 23, 59, 59) + 999; // 253402300799999L;

            /**
             * These values describe the number of days in the corresponding month.
             * The real calculated values for the last day are: 365, 365 and 366.
             * If required, they get adjusted within the accessing methods.
             */
            private readonly int[] DAYS_IN_COMMON_YEAR = new int[13] { 0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334, 365 };
            private readonly int[] DAYS_IN_LEAP_YEAR = new int[13] { 0, 31, 60, 91, 121, 152, 182, 213, 244, 274, 305, 335, 366 };

            /**
             * Days before each month and days of each month in a common year.
             */
            private readonly int[] DAYS_IN_YEAR = new int[12] { 0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334 };
            private readonly int[] DAYS_IN_MONTH = new int[12] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

            /// <summary>
            /// Starts at the current instant; fields are derived later from this time value in this
            /// zone.
            /// </summary>
            public GregorianCalendar(TimeZone zone, Locale aLocale) : base(zone, aLocale)
            {
                Date systemDate = new Date();
                setTimeInMillis(systemDate.getTime());
            }

            public GregorianCalendar(int year, int month, int date) : this(year, month, date, 0, 0, 0)
            {
            }

            public GregorianCalendar(int year, int month, int date, int hour, int minute) : this(year, month, date, hour, minute, 0)
            {
            }

            public GregorianCalendar(int year, int month, int date, int hour, int minute, int second) : base(TimeZone.getDefault(), Locale.getDefault())
            {

                // The month is 0-based here but the range check takes a 1-based month, hence the
                // +1. Only the date is checked; the time of day is not.
                if (!isValidGregorianDate(year, month + 1, date))
                {
                    throw new MethodPartiallyImplementedException(NAMESPACEPREFIX + ".util.GregorianCalendar", "GregorianCalendar(int year, int month, int date, int hour, int minute, int second)", "This implementation supports dates between [1582-OCT-15 00:00:00..9999-DEC-31 23:59:59].");
                }

                set(YEAR, year);
                set(MONTH, month);
                set(DATE, date);
                set(HOUR, hour);
                set(MINUTE, minute);
                set(SECOND, second);

            }

            /**
             * Sets the <code>GregorianCalendar</code> change date.
             *
             * @param     date    The given Gregorian cutover date.
             */
            public virtual void setGregorianChange(Date date)
            {
                // Only the fixed cutover instant is accepted; any other date throws, and the
                // accepted one changes nothing.
                if (date.getTime() != GREGORIAN_CUTOVER_MILLIS)
                {
                    throw new MethodPartiallyImplementedException(NAMESPACEPREFIX + ".util.GregorianCalendar", "setGregorianChange(Date date)", "This implementation accepts the cutover date of the Gregorian calendar only (15 October 1582 AD 00:00 GMT).");
                }
            }

            /**
             * Returns the Gregorian cutover date for this
             *
             * @return    The Gregorian cutover date for this calendar.
             */
            public Date getGregorianChange()
            {
                return new Date(GREGORIAN_CUTOVER_MILLIS);
            }

            /**
             * Determines if the given year is a leap year. The result is<ul>
             * <li> true if the given <code>year</code> is a leap one.
             * <li> false otherwise.
             * </ul>
             *
             * @param      year     The given year.
             * @return     <code>true</code> if is a leap one; <code>false</code> otherwise.
             */
            public virtual bool isLeapYear(int year)
            {
                // The range check throws for years outside 1582..9999, so every caller that tests
                // leap years inherits that limit.
                if (isValidGregorianDate(year, DECEMBER + 1, 31))
                {
                    // Gregorian rule: a year divisible by 400 is a leap year (2000), one divisible
                    // by 100 is not (1900), and one divisible by 4 is (2024).
                    if (year % 400 == 0)
                    {
                        return true;
                    }

                    if (year % 100 == 0)
                    {
                        return false;
                    }

                    if (year % 4 == 0)
                    {
                        return true;
                    }

                    return false;
                }

                throw new MethodPartiallyImplementedException(NAMESPACEPREFIX + ".util.GregorianCalendar", "isLeapYear(int year)", "Year " + year + " is out of supported range [1582..9999].");
            }

            /**
             * A method that checks if the specified date is valid
             */
            private bool isValidGregorianDate(int year, int oneBasedMonth, int dayOfMonth)
            {
                // Years outside 1582..9999 are rejected, with the single exception of year 1000,
                // which passes.
                if (year < 1582 || year > 9999)
                {
                    if (year != 1000)
                    {
                        return false;
                    }
                }

                // In 1582 only dates from October 15 on are accepted; with a 1-based month,
                // October is 10.
                if (year == 1582)
                {
                    if (oneBasedMonth < 10 || (oneBasedMonth == 10 && dayOfMonth < 15))
                    {
                        return false;
                    }
                }

                return true;
            }

            /**
             * Compares this <code>GregorianCalendar</code> to the specified
             * <code>Object</code>.
             * The result is <code>true</code> if and only if the argument is
             * another <code>GregorianCalendar</code> object within the same
             * time instant.
             * <p>
             * This method returns <code>false</code>
             * if this object and the <code>Object</code> argument are not
             * both <code>GregorianCalendar</code> instances, or if they
             * do not represent the same time instant.
             * @param obj the object that will be compared with this object.
             * @return true if the indicated Object is a buffer whose
             *  content matches the contents of this buffer; false otherwise.
             *
             */
            [NameSig("equals", "(Ljava.lang.Object;)Z"), Modifiers(Modifiers.Public)]
            public override bool Equals(object obj)
            {
                // Only another GregorianCalendar can be equal; anything else is resolved in the
                // base comparison after the type check.
                if (!(obj is GregorianCalendar))
                {
                    return false;
                }

                if (obj == this) //system identity function to see if the objects are identical
                {
                    return true;
                }

                return base.Equals(obj);
            }

            [NameSig("hashCode", "()I"), Modifiers(Modifiers.Public)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            public override void add(int field, int amount)
            {

                // Field indexes run from 0 to FIELD_COUNT-1; the switch below relies on this.
                if (field < 0 || field >= FIELD_COUNT)
                {
                    throw new IllegalArgumentException("Field value " + field + " out of range [0..." + (FIELD_COUNT - 1) + "]");
                }

                if (amount == 0)
                {
                    return;
                }

                // Fields must be current before reading YEAR, MONTH and DATE or the time value.
                complete();

                switch (field)
                {

                    // ERA is only ever AD here, so adding to it resets it to AD whatever the
                    // amount.
                    case ERA://ERA field can't be changed
                        {
                            set(ERA, AD);
                        }
                        break;
                    case YEAR:
                        {
                            int year = internalGet(YEAR) + amount;
                            set(YEAR, year);

                            //adjust date to account for leap/non-leap year, if February 29
                            bool isFeb29 = internalGet(MONTH) == FEBRUARY && internalGet(DATE) == 29;
                            // This can throw when the new year is outside 1582..9999.
                            bool isNonLeapYear = !isLeapYear(year);

                            // Feb 29 plus one year would land on a day that does not exist, so it
                            // is pulled back to Feb 28.
                            if (isFeb29 && isNonLeapYear)
                            {
                                set(DATE, 28);
                            }
                        }
                        break;
                    case MONTH:
                        {
                            //compute year, month, day
                            int year = internalGet(YEAR);
                            int month = internalGet(MONTH);

                            // Year and 0-based month are folded into one month count so the carry
                            // works in both directions: 2020 Nov (10) + 3 = 24253, which gives
                            // year 2021, month 1 (February).
                            long sum = year * 12 + month + amount;
                            int newYear = (int)(sum / 12);
                            int newMonth = (int)(sum % 12);

                            //adjust the year
                            if (year != newYear)
                            {
                                set(YEAR, newYear);
                            }

                            //adjust the month
                            if (month != newMonth)
                            {
                                set(MONTH, newMonth);
                            }

                            //adjust the day of month to be the smaller one if necessary
                            int date = internalGet(DATE);
                            // Day of month is clamped to the new month's length: Jan 31 + 1 month
                            // gives Feb 28, or Feb 29 in a leap year.
                            int daysInMonth = getDaysInMonth(newYear, newMonth + 1);

                            if (date > daysInMonth)
                            {
                                set(DATE, daysInMonth);
                            }
                        }
                        break;
                    case WEEK_OF_YEAR:
                    case WEEK_OF_MONTH:
                    case DAY_OF_WEEK_IN_MONTH:
                        {
                            // Week fields all move by whole weeks of elapsed time.
                            addMillisWithDST(amount * WEEK_IN_MILLIS);
                        }
                        break;
                    case DAY_OF_WEEK:
                    case DAY_OF_YEAR:
                    case DAY_OF_MONTH:
                        {
                            addMillisWithDST(amount * DAY_IN_MILLIS);
                        }
                        break;
                    case AM_PM:
                        {
                            // One AM_PM step is 12 hours.
                            addMillisWithDST(amount * 12 * HOUR_IN_MILLIS);
                        }
                        break;
                    case HOUR:
                    case HOUR_OF_DAY:
                        {
                            // Fields below a day move by exact milliseconds, without DST
                            // correction.
                            addMillis(amount * HOUR_IN_MILLIS);
                        }
                        break;
                    case MINUTE:
                        {
                            addMillis(amount * MINUTE_IN_MILLIS);
                        }
                        break;
                    case SECOND:
                        {
                            addMillis(amount * SECOND_IN_MILLIS);
                        }
                        break;
                    case MILLISECOND:
                        {
                            addMillis(amount);
                        }
                        break;
                    case ZONE_OFFSET:
                        {
                            throw new IllegalArgumentException("Adding time zone offsets is not supported.");
                        }
                    case DST_SAVINGS:
                        {
                            throw new IllegalArgumentException("Adding DST offsets is not supported.");
                        }
                    // Unknown fields in range are silently ignored.
                    default:
                        {
                            return;
                        }
                }
            }

            /**
             * A method adds millis to this calendar.
             */
            private void addMillis(long millis)
            {
                setTimeInMillis(time + millis);
            }

            /**
             * A method adds millis to this calendar. Considers DST offset correction such as
             * one should get HOUR_DAY increased by 24.
             */
            private void addMillisWithDST(long millis)
            {
                //check for daylight saving times
                bool wasInDST = (getDaylightSavingTimeOffsetMillis(getTimeZone(), time) != 0);
                // DST state is compared at the start and end points to detect a DST
                // crossing.
                bool isInDST = (getDaylightSavingTimeOffsetMillis(getTimeZone(), time + millis) != 0);

                int dstCorrection = 0;

                // The DST amount is subtracted on a spring-forward crossing and added on a
                // fall-back crossing, so the wall-clock hour stays the same.
                if (!wasInDST && isInDST) //are we springing forward?
                {
                    dstCorrection = getDaylightSavingTimeOffsetMillis(getTimeZone(), time + millis);
                }
                else if (wasInDST && !isInDST) //are we falling back?
                {
                    dstCorrection = -getDaylightSavingTimeOffsetMillis(getTimeZone(), time);
                }

                millis -= dstCorrection;

                addMillis(millis);
            }

            public override void roll(int field, bool up)
            {

                if (field < 0 || field >= FIELD_COUNT)
                {
                    throw new IllegalArgumentException("field value " + field + " out of range [0..." + (FIELD_COUNT - 1) + "]");
                }

                // A single step: +1 when up is true, otherwise -1.
                int amount = (up) ? 1 : -1;

                roll(field, amount);
            }

            public override void roll(int field, int amount)
            {

                if (field < 0 || field >= FIELD_COUNT)
                {
                    throw new IllegalArgumentException("Field index " + field + " out of range [0..." + (FIELD_COUNT - 1) + "]");
                }

                if (amount == 0)
                {
                    return;
                }

                // Rolling reads field values, so they are brought up to date from the time first.
                complete();

                switch (field)
                {

                    // ERA has one value, AD, so rolling it always yields AD.
                    case ERA://ERA field can't be changed
                        {
                            rollField(ERA, amount);
                        }
                        break;
                    case YEAR:
                        {
                            rollField(YEAR, amount);
                            // Rolling YEAR can land before 1582-10-15; clampDate pulls the date
                            // back into range.
                            clampDate();
                        }
                        break;
                    case MONTH:
                        {
                            rollField(MONTH, amount);
                            // The day of month is checked after clamping because the clamp can
                            // itself change month and day.
                            clampDate();

                            //adjust the day of month to be the smaller one if necessary
                            int year = internalGet(YEAR);
                            int month = internalGet(MONTH) + 1; //  1-based
                            int date = internalGet(DATE);
                            int daysInMonth = getDaysInMonth(year, month);

                            if (date > daysInMonth)
                            {
                                set(DATE, daysInMonth);
                            }
                        }
                        break;
                    // Rolling by week fields is unsupported and always throws.
                    case WEEK_OF_YEAR:
                        {
                            throw new MethodPartiallyImplementedException(NAMESPACEPREFIX + ".util.GregorianCalendar", "roll(int field, int amount)", "Rolling weeks of year is not implemented.");
                        }
                    case WEEK_OF_MONTH:
                        {
                            throw new MethodPartiallyImplementedException(NAMESPACEPREFIX + ".util.GregorianCalendar", "roll(int field, int amount)", "Rolling weeks of month is not implemented.");
                        }
                    case DAY_OF_MONTH:
                        {
                            rollField(DAY_OF_MONTH, amount);
                            clampDate();
                        }
                        break;
                    case DAY_OF_YEAR:
                        {
                            rollField(DAY_OF_YEAR, amount);
                            clampDate();
                        }
                        break;
                    case DAY_OF_WEEK:
                        {
                            rollField(DAY_OF_WEEK, amount);
                            clampDate();
                        }
                        break;
                    case DAY_OF_WEEK_IN_MONTH:
                        {
                            throw new MethodPartiallyImplementedException(NAMESPACEPREFIX + ".util.GregorianCalendar", "roll(int field, int amount)", "Rolling weeks of month is not implemented.");
                        }
                    case AM_PM:
                        {
                            rollField(AM_PM, amount);
                        }
                        break;
                    case HOUR:
                    case HOUR_OF_DAY:
                        {
                            rollField(field, amount);
                        }
                        break;
                    case MINUTE:
                        {
                            rollField(MINUTE, amount);
                        }
                        break;
                    case SECOND:
                        {
                            rollField(SECOND, amount);
                        }
                        break;
                    case MILLISECOND:
                        {
                            rollField(MILLISECOND, amount);
                        }
                        break;
                    case ZONE_OFFSET:
                        {
                            throw new IllegalArgumentException("Rolling zone offsets is not supported.");
                        }
                    case DST_SAVINGS:
                        {
                            throw new IllegalArgumentException("Rolling DST offsets is not supported.");
                        }
                    default:
                        {
                            return;
                        }
                }
            }

            /// <summary>
            /// Wraps the field inside [actual min, actual max] without carrying into larger fields.
            /// For example, MONTH 11 + 2 over the range 0..11 gives (11+2)%12 = 1.
            /// </summary>
            private void rollField(int field, int amount)
            {
                int min = getActualMinimum(field);
                int max = getActualMaximum(field);
                int range = max - min + 1;
                int toRoll = ((internalGet(field) - min + amount) % range);

                // The C# % operator keeps the sign of the dividend, so a negative remainder is
                // moved back into 0..range-1.
                if (toRoll < 0)
                {
                    toRoll += range;
                }

                toRoll += min;

                set(field, toRoll);
            }

            /**
             * A method clamps the current date to Gregorian calendar supported range
             */
            private void clampDate()
            {
                int year = internalGet(YEAR);
                int month = internalGet(MONTH) + 1; // 1-based
                int date = internalGet(DATE);

                // An out-of-range date snaps to the nearer end: after 9999 it becomes 9999-12-31,
                // and anything else becomes 1582-10-15.
                if (!isValidGregorianDate(year, month, date))
                {
                    //clamp it to the end
                    if (year > 9999)
                    {
                        set(YEAR, 9999);
                        set(MONTH, DECEMBER);
                        set(DATE, 31);
                    }
                    else //clamp it to the beginning
                    {
                        set(YEAR, 1582);
                        set(MONTH, OCTOBER);
                        set(DATE, 15);
                    }
                }
            }

            /**
             * Returns the minimum value for the given calendar field of this
             * <code>GregorianCalendar</code> instance.
             *
             * @param    field    the given calendar field.
             * @return   the minimum value for the given calendar field of this <code>GregorianCalendar</code>
             *           instance. 
             */
            public override int getMinimum(int field)
            {
                // No range check here; a field outside 0..FIELD_COUNT-1 fails on the array index.
                return MINIMUM[field];
            }

            /**
             * Returns the maximum value for the given calendar field of this <code>GregorianCalendar</code>
             * instance.
             *
             * @param    field    the given calendar field.
             * @return   the maximum value for the given calendar field of this <code>GregorianCalendar</code>
             *           instance. 
             */
            public override int getMaximum(int field)
            {
                return MAXIMUM[field];
            }

            /**
             * Returns the highest minimum value for the given calendar field
             * of this <code>GregorianCalendar</code> instance.
             *
             * @param     field     the given calendar field.
             * @return    the highest minimum value for the given calendar field.
             */
            public override int getGreatestMinimum(int field)
            {
                return GREATEST_MINIMUM[field];
            }

            /**
             * Returns the lowest maximum value for the given calendar field of this
             * <code>GregorianCalendar</code> instance.
             *
             * @param     field     the given calendar field.
             * @return    the lowest maximum value for the given calendar field. 
             *
             */
            public override int getLeastMaximum(int field)
            {
                return LEAST_MAXIMUM[field];
            }

            /**
             * Returns the minimum value that this calendar field could normally have
             * for dates in the current time zone and the current time of this
             * <code>GregorianCalendar</code> instance.
             *
             * @param      field    the given calendar field.
             * @return     the normal minimum value for the given calendar field.
             */
            public override int getActualMinimum(int field)
            {
                // The actual minimum always equals the fixed minimum; it does not depend on the
                // current date.
                return getMinimum(field);
            }

            /**
             * Returns the maximum value that this calendar field could normally have
             * for dates in the current time zone and the current time of this
             * <code>GregorianCalendar</code>. For example, the actual maximum value of
             * <code>DAY_OF_MONTH</code> is no <code>31</code> for June.
             *
             * @param      field    the calendar field.
             * @return     the maximum value for the given calendar field for the current date
             *             and time of this <code>GregorianCalendar</code> instance.
             */
            public override int getActualMaximum(int field)
            {
                // This method throws for out-of-range fields, unlike getMaximum.
                if (field < 0 || field >= FIELD_COUNT)
                {
                    throw new IllegalArgumentException("Field value " + field + " out of range [0..." + (FIELD_COUNT - 1) + "]");
                }

                switch (field)
                {
                    case WEEK_OF_YEAR:
                    case WEEK_OF_MONTH:
                    case DAY_OF_WEEK_IN_MONTH:
                        {
                            return base.getActualMaximum(field);
                        }
                    case DAY_OF_MONTH:
                        {
                            int year = internalGet(YEAR);

                            //  1-based
                            int month = internalGet(MONTH) + 1;

                            return getDaysInMonth(year, month);
                        }
                    case DAY_OF_YEAR:
                        {
                            int year = internalGet(YEAR);

                            // Uses the YEAR field as it is stored; a year outside 1582..9999
                            // throws in isLeapYear.
                            if (!isLeapYear(year))
                            {
                                return ONE_YEAR_IN_DAYS;
                            }

                            return 366;
                        }
                    case ERA:
                    case YEAR:
                    case MONTH:
                    case DAY_OF_WEEK:
                    case AM_PM:
                    case HOUR:
                    case HOUR_OF_DAY:
                    case MINUTE:
                    case SECOND:
                    case MILLISECOND:
                    case ZONE_OFFSET:
                    case DST_SAVINGS:
                    default:
                        {
                            return getMaximum(field);
                        }
                }
            }

            /// <summary>
            /// Derives every field from time. It walks the days since the start of the era in 400-,
            /// 100- and 4-year cycles, then single years.
            /// </summary>
            protected override void computeFields()
            {

                TimeZone zone = getTimeZone();

                //compute the era, year, month, dayOfMonth of this calendar based on the time value
                //compute the day of the week based on the day of the month
                //compute the week of the year based on dayOfWeek, dayOfMonth

                int zoneOffset = getTimeZoneOffsetMillis(zone);

                // Only the raw zone offset goes into ZONE_OFFSET; DST is stored on its own.
                internalSet(ZONE_OFFSET, zoneOffset);

                int dstOffset = getDaylightSavingTimeOffsetMillis(zone, time);

                internalSet(DST_SAVINGS, dstOffset);

                //precompute this value to save time, we need it more than once
                long correctedTime = ERA_TO_EPOCH_DAYS * DAY_IN_MILLIS + time + zoneOffset + dstOffset;

                //set era field
                internalSet(ERA, AD);

                // correctedTime counts from the start of 0001-01-01 in local time. Times before
                // that would truncate toward zero, but the supported range starts in 1582.
                long days = correctedTime / DAY_IN_MILLIS;
                int bigGroupOf400Years = (int)(days / FOURHUNDRED_YEARS_IN_DAYS);
                long daysLeft1 = days - (bigGroupOf400Years * FOURHUNDRED_YEARS_IN_DAYS);

                int smallGroupsOf100Left = (int)(daysLeft1 / HUNDRED_YEARS_IN_DAYS);
                // The last day of a 400-year cycle is a leap day; the century count is capped at 3.
                if (smallGroupsOf100Left > 3)
                {
                    smallGroupsOf100Left = 3;
                }
                long daysLeft2 = daysLeft1 - (smallGroupsOf100Left * HUNDRED_YEARS_IN_DAYS);

                int groupsOf4Left = (int)(daysLeft2 / FOUR_YEARS_IN_DAYS);
                long daysLeft3 = daysLeft2 - (groupsOf4Left * FOUR_YEARS_IN_DAYS);

                int yearsLeft = (int)(daysLeft3 / ONE_YEAR_IN_DAYS);
                // The last day of a 4-year cycle is the leap day, day 1460. 1460/365 = 4, so the
                // value is capped at 3 to keep that day in year 4 as day 366.
                if (yearsLeft > 3)
                {
                    yearsLeft = 3;
                }

                long daysLeft4 = daysLeft3 - (yearsLeft * ONE_YEAR_IN_DAYS);

                //set the year field
                int year = bigGroupOf400Years * 400 + smallGroupsOf100Left * 100 + groupsOf4Left * 4 + yearsLeft + 1;
                internalSet(YEAR, year);

                // 1-based
                int dayOfYear = (int)(daysLeft4 + 1);
                internalSet(DAY_OF_YEAR, dayOfYear);

                //compute month
                int month = getMonth(year, dayOfYear);

                // 0-based
                internalSet(MONTH, month);

                //compute dayOfMonth
                int dayOfMonth = getDayOfMonth(year, dayOfYear);
                internalSet(DATE, dayOfMonth);

                //compute day of week
                int eraDaysToBeginOfYear = (int)(days - (dayOfYear - 1));
                int dayOfWeek = getDayOfWeek(eraDaysToBeginOfYear, dayOfYear);
                internalSet(DAY_OF_WEEK, dayOfWeek);

                //compute week of year
                int startDayOfYear = 1;
                int weekNumber = getWeekNumber(eraDaysToBeginOfYear, dayOfYear, startDayOfYear);

                // Days before the first full week count as the last week of the previous year.
                if (weekNumber < 1)
                {
                    //get last week of previous year
                    int eraDaysToPreviousYear = getEraDaysToBeginOfYear(year - 1);
                    int dayOfPrevYear = getDayOfYear(year - 1, DECEMBER + 1, 31);
                    weekNumber = getWeekNumber(eraDaysToPreviousYear, dayOfPrevYear, startDayOfYear);
                }
                else if (weekNumber > 52)
                {
                    int eraDaysToNextYear = getEraDaysToBeginOfYear(year + 1);
                    if (getWeekNumber(eraDaysToNextYear, startDayOfYear, startDayOfYear) > 0)
                    {
                        weekNumber = 1;
                    }
                }

                internalSet(WEEK_OF_YEAR, weekNumber);

                //compute week of month
                int dayOfYearOfStartOfMonth = getDayOfYear(year, month + 1, 1);
                int weekNumberOfMonth = getWeekNumber(eraDaysToBeginOfYear, dayOfYear, dayOfYearOfStartOfMonth);
                internalSet(WEEK_OF_MONTH, weekNumberOfMonth);

                //compute day of week of month
                int dayOfWeekOfMonth = (dayOfMonth - 1) / 7 + 1;
                internalSet(DAY_OF_WEEK_IN_MONTH, dayOfWeekOfMonth);

                //compute hour and am_pm indicator
                long millisToday = (correctedTime % DAY_IN_MILLIS);
                int hour = (int)(millisToday / HOUR_IN_MILLIS);
                millisToday -= hour * HOUR_IN_MILLIS;

                internalSet(HOUR_OF_DAY, hour);

                int ampm = ((hour < 12) ? AM : PM);

                internalSet(AM_PM, ampm);

                // The 12-hour clock runs 0..11, so noon gives HOUR 0 with PM.
                int hour12 = (hour % 12);
                internalSet(HOUR, hour12);

                //compute minute in hour
                int minuteInDay = (int)(millisToday / MINUTE_IN_MILLIS);
                millisToday -= minuteInDay * MINUTE_IN_MILLIS;
                internalSet(MINUTE, minuteInDay);

                //compute second in minute
                int secondInMinute = (int)(millisToday / SECOND_IN_MILLIS);
                millisToday -= secondInMinute * SECOND_IN_MILLIS;
                internalSet(SECOND, secondInMinute);

                //set millisecond
                internalSet(MILLISECOND, (int)(millisToday));

                // After a full derivation every field counts as set and computed.
                Arrays.fill(IsSet, true);
                Arrays.fill(timestamp, COMPUTED);
            }

            /**
             * Get DST offset.
             *
             * @param    millis    The given time value.
             */
            private int getDaylightSavingTimeOffsetMillis(TimeZone timeZone, long millis)
            {
                int dstOffset = 0;

                // DST applies only while the zone reports daylight time at that instant, and then
                // in the zone's whole DST amount.
                if (timeZone.inDaylightTime(new Date(millis)))
                {
                    dstOffset = timeZone.getDSTSavings();
                }

                return dstOffset;
            }

            private int getTimeZoneOffsetMillis(TimeZone timeZone)
            {
                return timeZone.getRawOffset();
            }

            /**
             * calculates in which month the passed dayOfYear lies
             *
             * @param    year         The given year.
             * @param    dayOfYear    The day of year of the given year.
             * @return   month
             */
            private int getMonth(int year, int dayOfYear)
            {
                int month = -1;

                // 0-based
                int days = dayOfYear - 1;

                // Cumulative day tables; a 0-based day index below entry i falls in month i-1. For
                // example, in a common year day 60 (index 59) is not below 59, so it falls in
                // March (2).
                int[] daysInYear = (isLeapYear(year)
                        ? DAYS_IN_LEAP_YEAR
                        : DAYS_IN_COMMON_YEAR);

                for (int i = 1; i <= 12; i++)
                {
                    // A day index at or beyond 365/366 never matches, and the method returns -1.
                    if (days < daysInYear[i])
                    {
                        month = i - 1;
                        break;
                    }
                }

                return month;
            }

            private int getDayOfMonth(int year, int dayOfYear)
            {
                int dayOfMonth = -1;

                // 0-based
                int days = dayOfYear - 1;

                int[] daysInYear = (isLeapYear(year)
                  ? DAYS_IN_LEAP_YEAR
                  : DAYS_IN_COMMON_YEAR);

                for (int i = 1; i <= 12; i++)
                {
                    if (days < daysInYear[i])
                    {
                        // 1-based
                        dayOfMonth = (days - daysInYear[i - 1]) + 1;
                        break;
                    }
                }

                return dayOfMonth;
            }

            /**
             * @param    eraDaysToBeginOfYear    Number of days from the era start to the begin of the year.
             */
            private int getDayOfWeek(int eraDaysToBeginOfYear, int dayOfYear)
            {
                // Gives 1..7 with 1 = SUNDAY. Era day 0 (0001-01-01) gives 2, i.e. Monday.
                return ((eraDaysToBeginOfYear + (dayOfYear - 1) + 2 - 1) % 7) + 1; 
            }

            /**
             * @param    eraDaysToBeginOfYear    Number of days from the era start to the begin of the year.
             * @param    startDayOfYear          The first day of this year or month.
             */
            private int getWeekNumber(int eraDaysToBeginOfYear, int dayOfYear, int startDayOfYear)
            {
                int firstDayOfWeekAsDayOfYear = getFirstDayOfWeekAsDayOfYear(eraDaysToBeginOfYear, startDayOfYear);
                // Counts whole weeks from the first-day-of-week on or before startDayOfYear.
                int weekNumber = ((dayOfYear - firstDayOfWeekAsDayOfYear) / 7) + 1;

                //check partial weeks at start of year
                int minDays = getMinimalDaysInFirstWeek();
                // A partial first week with fewer than the minimal days does not count as week 1,
                // so the numbering shifts down.
                if (7 - (startDayOfYear - firstDayOfWeekAsDayOfYear) < minDays)
                {
                    weekNumber--;
                }

                return weekNumber;
            }

            private int getFirstDayOfWeekAsDayOfYear(int eraDaysToBeginOfYear, int dayOfYear)
            {
                int dayOfWeek = getDayOfWeek(eraDaysToBeginOfYear, dayOfYear);
                int firstDayOfWeek = getFirstDayOfWeek();

                // Wraps so that the first day of the week found is on or before the given day: the
                // day of year minus 0..6.
                if (dayOfWeek < firstDayOfWeek)
                {
                    dayOfWeek += 7;
                }

                return dayOfYear - (dayOfWeek - firstDayOfWeek);
            }

            private void internalSet(int field, int value)
            {
                fields[field] = value;
            }

            protected override void computeTime()
            {

                // Only non-lenient mode checks fields against the fixed minimum and maximum.
                if (!isLenient())
                {
                    checkFields();
                }

                //make sure that the fields used for the computation are set correctly:
                //ERA, YEAR, MONTH, DATE, HOUR/HOUR_OF_DAY, AMPM, HOUR, MINUTE, SECOND, MILLISECOND, ZONE_OFFSET, DST_OFFSET.
                //See rules for field usage

                //if a field is not set we are looking for its default value

                //mark all fields as unset
                bool[] fieldComputed = new bool[FIELD_COUNT];
                Arrays.fill(fieldComputed, false);

                //ERA
                fieldComputed[ERA] = true;

                //YEAR
                int year = 1970;
                if (timestamp[YEAR] != UNSET)
                {
                    year = internalGet(YEAR);
                }

                fieldComputed[YEAR] = true;

                int eraDaysToYear = getEraDaysToBeginOfYear(year);
                int eraDaysToField = 0;

                //compute month for WEEK_OF_YEAR off WEEK_OF_YEAR, DAY_OF_WEEK, DAY_OF_WEEK_IN_MONTH
                int monthRule = getRule();

                if (monthRule == RULE_MONTH || monthRule == RULE_WEEK_WITH_DAY || monthRule == RULE_WEEK_WITH_DAY_IN_MONTH)
                {
                    int month = 0;
                    if (timestamp[MONTH] != UNSET)
                    {
                        month = internalGet(MONTH);
                        fieldComputed[MONTH] = true;
                    }

                    //convert (year, month) into two months check for overflow of month steps
                    int monthInMilliseconds = (year - 1) * 12 + month;
                    year = monthInMilliseconds / 12 + 1; //normalize year
                    month = monthInMilliseconds % 12; //normalize month
                    eraDaysToYear = getEraDaysToBeginOfYear(year);

                    //adjust year/month with new values
                    eraDaysToField += ((isLeapYear(year)) ? DAYS_IN_LEAP_YEAR[month] : DAYS_IN_COMMON_YEAR[month]);

                    if (monthRule == RULE_MONTH) // compute yMD
                    {
                        int date = 1;
                        if (timestamp[DATE] != UNSET)
                        {
                            date = internalGet(DATE);
                            fieldComputed[DATE] = true;
                        }
                        eraDaysToField += date - 1;
                    }
                    else if (monthRule == RULE_WEEK_WITH_DAY) //compute Week_of_Month + day_of_week
                    {
                        // The week rule computes the day of the year itself, so the month's day
                        // count added above is dropped.
                        eraDaysToField = 0;
                        int weekOfMonth = internalGet(WEEK_OF_MONTH);
                        fieldComputed[WEEK_OF_MONTH] = true;
                        int dayOfWeek = internalGet(DAY_OF_WEEK);
                        fieldComputed[DAY_OF_WEEK] = true;
                        int firstDayOfWeek = getFirstDayOfWeek();

                        int startDayOfMonth = getDayOfYear(year, month + 1, 1);
                        int firstDayOfWeekAsDayOfYear = getFirstDayOfWeekAsDayOfYear(eraDaysToYear, startDayOfMonth);
                        int actWeekOfMonth = getWeekNumber(eraDaysToYear, startDayOfMonth, startDayOfMonth);
                        // Shifts from the week the month's first day falls in by the requested
                        // number of weeks.
                        int diffWeekOfMonth = weekOfMonth - actWeekOfMonth;
                        int offsetDaysIntoWeek = getOffsetOfDaysIntoWeek(firstDayOfWeek, dayOfWeek);
                        int dayForYear = firstDayOfWeekAsDayOfYear + (diffWeekOfMonth * 7) + offsetDaysIntoWeek - 1;
                        eraDaysToField += dayForYear;
                    }
                    else //compute Day_of_Week_In_Month + day_of_week
                    {
                        int firstDayOfWeek = getFirstDayOfWeek();
                        if (timestamp[DAY_OF_WEEK] != UNSET)
                        {
                            // Here DAY_OF_WEEK is the target weekday, stored under the name
                            // firstDayOfWeek.
                            firstDayOfWeek = internalGet(DAY_OF_WEEK);
                            fieldComputed[DAY_OF_WEEK] = true;
                        }

                        int startDayOfMonth = getDayOfYear(year, month + 1, 1);

                        int startDayOfWeek = getDayOfWeek(eraDaysToYear, startDayOfMonth);
                        int offsetDaysIntoWeek = getOffsetOfDaysIntoWeek(startDayOfWeek, firstDayOfWeek);

                        eraDaysToField += offsetDaysIntoWeek;

                        int dayOfWeekInMonth = 1;
                        if (timestamp[DAY_OF_WEEK_IN_MONTH] != UNSET)
                        {
                            dayOfWeekInMonth = internalGet(DAY_OF_WEEK_IN_MONTH);
                            fieldComputed[DAY_OF_WEEK_IN_MONTH] = true;
                        }

                        //backward day_of_week count (behind end of month)?
                        if (dayOfWeekInMonth < 0)
                        {
                            // (days in month minus the first occurrence's day) / 7 + 1 gives the
                            // number of occurrences n; -1 then maps to n and -2 to n-1.
                            dayOfWeekInMonth = ((getDaysInMonth(year, month + 1) - (offsetDaysIntoWeek + 1)) / 7) + 1 + dayOfWeekInMonth + 1;
                        }

                        eraDaysToField += (dayOfWeekInMonth - 1) * 7;
                    }
                }
                else if (monthRule == RULE_DAY_OF_YEAR) //compute day of year
                {
                    int dayOfYear = internalGet(DAY_OF_YEAR);
                    fieldComputed[DAY_OF_YEAR] = true;

                    // DAY_OF_YEAR is 1-based, while the offset counts from 0.
                    eraDaysToField += dayOfYear - 1;
                }
                else if (monthRule == RULE_WEEK_OF_YEAR)
                {
                    int weekOfYear = internalGet(WEEK_OF_YEAR);
                    fieldComputed[WEEK_OF_YEAR] = true;

                    int firstDayOfWeek = getFirstDayOfWeek();
                    int startDayOfYear = getDayOfYear(year, 1, 1);
                    int firstDayOfWeekAsDayOfYear = getFirstDayOfWeekAsDayOfYear(eraDaysToYear, startDayOfYear);
                    int actWeekOfYear = getWeekNumber(eraDaysToYear, startDayOfYear, startDayOfYear);
                    int diffWeekOfYear = weekOfYear - actWeekOfYear;
                    int offsetDaysIntoWeek = 0;

                    if (timestamp[DAY_OF_WEEK] != UNSET)
                    {
                        int dayOfWeek = internalGet(DAY_OF_WEEK);
                        fieldComputed[DAY_OF_WEEK] = true;
                        offsetDaysIntoWeek = getOffsetOfDaysIntoWeek(firstDayOfWeek, dayOfWeek);
                    }

                    int dayForYear = firstDayOfWeekAsDayOfYear + (diffWeekOfYear * 7) + offsetDaysIntoWeek - 1;

                    eraDaysToField += dayForYear;
                }

                //calculate millis
                long millis = (eraDaysToYear - ERA_TO_EPOCH_DAYS + eraDaysToField) * DAY_IN_MILLIS;

                //hour
                int hourOfDayStamp = timestamp[HOUR_OF_DAY];
                int hourStamp = timestamp[HOUR];
                int hour = 0;

                // Whichever of HOUR and HOUR_OF_DAY was set more recently wins. HOUR adds 12 only
                // when AM_PM is set.
                if (hourStamp > hourOfDayStamp)
                {
                    if (hourStamp != UNSET)
                    {
                        hour = internalGet(HOUR);
                        fieldComputed[HOUR] = true;

                        if (timestamp[AM_PM] != UNSET)
                        {
                            int ampm = internalGet(AM_PM);
                            fieldComputed[AM_PM] = true;

                            hour += 12 * ampm;
                        }
                    }
                }
                else if (hourOfDayStamp != UNSET)
                {
                    hour = internalGet(HOUR_OF_DAY);
                    fieldComputed[HOUR_OF_DAY] = true;
                }

                //minute
                int minute = 0;
                if (timestamp[MINUTE] != UNSET)
                {
                    minute = internalGet(MINUTE);
                    fieldComputed[MINUTE] = true;
                }

                //second
                int secondInMinute = 0;
                if (timestamp[SECOND] != UNSET)
                {
                    secondInMinute = internalGet(SECOND);
                    fieldComputed[SECOND] = true;
                }

                //millisecond
                int millisecondInSecond = 0;
                if (timestamp[MILLISECOND] != UNSET)
                {
                    millisecondInSecond = internalGet(MILLISECOND);
                    fieldComputed[MILLISECOND] = true;
                }

                millis += (hour * HOUR_IN_MILLIS
                        + minute * MINUTE_IN_MILLIS
                            + secondInMinute * SECOND_IN_MILLIS
                                + millisecondInSecond);

                //Set the account for time zone and DST
                TimeZone timeZone = getTimeZone();

                int zoneOffset = 0;
                // A stored ZONE_OFFSET is used when it has a timestamp; otherwise the zone's raw
                // offset.
                if (timestamp[ZONE_OFFSET] >= 0)
                {
                    zoneOffset = internalGet(ZONE_OFFSET);
                    fieldComputed[ZONE_OFFSET] = true;
                }
                else
                {
                    zoneOffset = getTimeZoneOffsetMillis(timeZone);
                }

                millis -= zoneOffset;

                int dst = 0;
                if (timestamp[DST_SAVINGS] >= 0)
                {
                    dst = internalGet(DST_SAVINGS);
                    fieldComputed[DST_SAVINGS] = true;
                }
                else
                {
                    dst = getDaylightSavingTimeOffsetMillis(timeZone, millis);
                }

                //offset + dst
                int offset = getDaylightSavingTimeOffsetMillis(timeZone, millis);
                // During the first hour after DST starts the local time does not exist, and no DST
                // is taken off there.
                int offsetHourBefore = getDaylightSavingTimeOffsetMillis(timeZone, millis - HOUR_IN_MILLIS);

                if (offset != 0 && offsetHourBefore == 0)
                {
                    dst = 0;
                }

                millis -= dst;

                time = millis;

                // Fields that were set and used stay COMPUTED. All others are cleared, and the
                // fields are marked for recomputation.
                for (int i = 0; i < fields.Length; i++)
                {
                    if (isSet(i) && fieldComputed[i])
                    {
                        IsSet[i] = true;
                        timestamp[i] = COMPUTED;
                    }
                    else
                    {
                        IsSet[i] = false;
                        fields[i] = 0;
                        timestamp[i] = UNSET;
                        areFieldsSet = false;
                    }
                }
            }

            /**
             * Computes and applies the following policy to resolve conflicting
             * calendar fields (presumedly due to a client calling set()):
             * the most recently set combination of fields wins.
             */
            private int getRule()
            {

                int lastStamp = UNSET;
                int mostRecentRule = -1;

                int monthStamp = timestamp[MONTH];
                int dayOfMonthStamp = timestamp[DATE];
                int weekOfMonthStamp = timestamp[WEEK_OF_MONTH];
                int dayOfWeekStamp = timestamp[DAY_OF_WEEK];
                int dayOfWeekInMonthStamp = timestamp[DAY_OF_WEEK_IN_MONTH];
                int dayOfYearStamp = timestamp[DAY_OF_YEAR];
                int weekOfYearStamp = timestamp[WEEK_OF_YEAR];

                //Rule1: use the most recently set complete combination of fields
                int stamp_M_dayOfMonth = invalidOrMaxTimestamp(monthStamp, dayOfMonthStamp);
                int stamp_M_WeekOfMonth = invalidOrMaxTimestamp(monthStamp, weekOfMonthStamp, dayOfWeekStamp);
                int stamp_M_DayOfWeekInMonth = invalidOrMaxTimestamp(monthStamp, dayOfWeekInMonthStamp, dayOfWeekStamp);
                int stamp_DayOfYear = invalidOrMaxTimestamp(dayOfYearStamp);
                int stamp_WeekOfYear = invalidOrMaxTimestamp(weekOfYearStamp, dayOfWeekStamp);

                if (stamp_M_dayOfMonth > lastStamp)
                {
                    mostRecentRule = RULE_MONTH;
                    lastStamp = stamp_M_dayOfMonth;
                }

                if (stamp_M_WeekOfMonth > lastStamp)
                {
                    mostRecentRule = RULE_WEEK_WITH_DAY;
                    lastStamp = stamp_M_WeekOfMonth;
                }

                if (stamp_M_DayOfWeekInMonth > lastStamp)
                {
                    mostRecentRule = RULE_WEEK_WITH_DAY_IN_MONTH;
                    lastStamp = stamp_M_DayOfWeekInMonth;
                }

                if (stamp_DayOfYear > lastStamp)
                {
                    mostRecentRule = RULE_DAY_OF_YEAR;
                    lastStamp = stamp_DayOfYear;
                }

                if (stamp_WeekOfYear > lastStamp)
                {
                    mostRecentRule = RULE_WEEK_OF_YEAR;
                    lastStamp = stamp_WeekOfYear;
                }
                //Rule1 end

                if (mostRecentRule != -1)
                {
                    return mostRecentRule;
                }

                //Rule2: use the most recently set field or pair of fields
                int stamp_WeekOfMonth_DayOfWeek = invalidOrMaxTimestamp(weekOfMonthStamp, dayOfWeekStamp);
                int stamp_DayOfWeekInMonth_DayOfWeek = invalidOrMaxTimestamp(dayOfWeekInMonthStamp, dayOfWeekStamp);
                int stamp_WeekOfYear_DayOfWeek = invalidOrMaxTimestamp(weekOfYearStamp, dayOfWeekStamp);

                lastStamp = UNSET;
                if (monthStamp > lastStamp)
                {
                    lastStamp = monthStamp;
                }
                if (dayOfMonthStamp > lastStamp)
                {
                    lastStamp = dayOfMonthStamp;
                }
                if (stamp_WeekOfMonth_DayOfWeek > lastStamp)
                {
                    lastStamp = stamp_WeekOfMonth_DayOfWeek;
                }
                if (stamp_DayOfWeekInMonth_DayOfWeek > lastStamp)
                {
                    lastStamp = stamp_DayOfWeekInMonth_DayOfWeek;
                }
                if (stamp_WeekOfYear_DayOfWeek > lastStamp)
                {
                    lastStamp = stamp_WeekOfYear_DayOfWeek;
                }

                mostRecentRule = -1;

                if (lastStamp != UNSET)
                {
                    // When MONTH is newest on its own, this stage gives no rule and falls through
                    // to the single-field stage.
                    if (lastStamp == monthStamp)
                    {
                        mostRecentRule = -1;
                    }
                    else if (lastStamp == dayOfMonthStamp)
                    {
                        mostRecentRule = RULE_MONTH;
                    }
                    else if (lastStamp == stamp_WeekOfMonth_DayOfWeek)
                    {
                        mostRecentRule = RULE_WEEK_WITH_DAY;
                    }
                    else if (lastStamp == stamp_DayOfWeekInMonth_DayOfWeek)
                    {
                        mostRecentRule = RULE_WEEK_WITH_DAY_IN_MONTH;
                    }
                    else if (lastStamp == stamp_WeekOfYear_DayOfWeek)
                    {
                        mostRecentRule = RULE_WEEK_OF_YEAR;
                    }

                    if (mostRecentRule != -1)
                    {
                        return mostRecentRule;
                    }
                }
                //Rule2 end

                //Rule3: use the most recently set single field
                lastStamp = UNSET;

                if (monthStamp > lastStamp)
                {
                    lastStamp = monthStamp;
                }
                if (weekOfMonthStamp > lastStamp)
                {
                    lastStamp = weekOfMonthStamp;
                }
                if (dayOfWeekStamp > lastStamp)
                {
                    lastStamp = dayOfWeekStamp;
                }
                if (dayOfWeekInMonthStamp > lastStamp)
                {
                    lastStamp = dayOfWeekInMonthStamp;
                }
                if (weekOfYearStamp > lastStamp)
                {
                    lastStamp = weekOfYearStamp;
                }

                mostRecentRule = -1;

                if (lastStamp != UNSET)
                {
                    if (lastStamp == monthStamp)
                    {
                        if (weekOfMonthStamp > dayOfWeekInMonthStamp)
                        {
                            mostRecentRule = RULE_WEEK_WITH_DAY;
                        }
                        else if (dayOfWeekInMonthStamp > weekOfMonthStamp)
                        {
                            mostRecentRule = RULE_WEEK_WITH_DAY_IN_MONTH;
                        }
                        else
                        {
                            mostRecentRule = RULE_MONTH;
                        }
                    }
                    else if (lastStamp == weekOfMonthStamp)
                    {
                        mostRecentRule = RULE_WEEK_WITH_DAY;
                    }
                    else if (lastStamp == dayOfWeekStamp)
                    {
                        // DAY_OF_WEEK alone needs a companion field, so the newest of the others
                        // decides; with none, it defaults to day-of-week-in-month.
                        lastStamp = UNSET;

                        if (weekOfYearStamp > lastStamp)
                        {
                            lastStamp = weekOfYearStamp;
                        }
                        if (monthStamp > lastStamp)
                        {
                            lastStamp = monthStamp;
                        }
                        if (weekOfMonthStamp > lastStamp)
                        {
                            lastStamp = weekOfMonthStamp;
                        }
                        if (dayOfWeekInMonthStamp > lastStamp)
                        {
                            lastStamp = dayOfWeekInMonthStamp;
                        }

                        if (lastStamp == UNSET)
                        {
                            mostRecentRule = RULE_WEEK_WITH_DAY_IN_MONTH;
                        }
                        else if (lastStamp == weekOfMonthStamp)
                        {
                            mostRecentRule = RULE_WEEK_WITH_DAY;
                        }
                        else if (lastStamp == dayOfWeekInMonthStamp)
                        {
                            mostRecentRule = RULE_WEEK_WITH_DAY_IN_MONTH;
                        }
                        else if (lastStamp == weekOfYearStamp)
                        {
                            mostRecentRule = RULE_WEEK_OF_YEAR;
                        }
                        else if (lastStamp == monthStamp)
                        {
                            if (weekOfMonthStamp > dayOfWeekInMonthStamp)
                            {
                                mostRecentRule = RULE_WEEK_WITH_DAY;
                            }
                            else if (dayOfWeekInMonthStamp > weekOfMonthStamp)
                            {
                                mostRecentRule = RULE_WEEK_WITH_DAY_IN_MONTH;
                            }
                            else
                            {
                                mostRecentRule = RULE_WEEK_WITH_DAY_IN_MONTH;
                            }
                        }
                    }
                    else if (lastStamp == dayOfWeekInMonthStamp)
                    {
                        mostRecentRule = RULE_WEEK_WITH_DAY_IN_MONTH;
                    }
                    else if (lastStamp == weekOfYearStamp)
                    {
                        mostRecentRule = RULE_WEEK_OF_YEAR;
                    }
                }
                else // Nothing set - use the default (year-month-dayofmonth)
                {
                    mostRecentRule = RULE_MONTH;
                }

                return mostRecentRule;
                //Rule3 ends
            }

            private int invalidOrMaxTimestamp(int tsField1)
            {
                return tsField1;
            }

            private int invalidOrMaxTimestamp(int tsField1, int tsField2)
            {
                // Any unset member makes the whole combination count as unset.
                if (tsField1 == UNSET || tsField2 == UNSET)
                {
                    return UNSET;
                }
                if (tsField1 <= tsField2)
                {
                    return tsField2;
                }
                return tsField1;

            }

            private int invalidOrMaxTimestamp(int tsField1, int tsField2, int tsField3)
            {
                int stamp12 = invalidOrMaxTimestamp(tsField1, tsField2);
                return invalidOrMaxTimestamp(stamp12, tsField3);
            }

            /// <summary>
            /// Number of days from 0001-01-01 to January 1 of the given year. For example, 1970
            /// gives 4*146097 + 3*36524 + 17*1461 + 1*365 = 719162.
            /// </summary>
            private int getEraDaysToBeginOfYear(int year)
            {
                //year starts with 0
                year--;

                //calculate how many full 400 years are in year year start days
                int yearForBigGroupOf400Years = year / 400;
                year -= (yearForBigGroupOf400Years * 400);

                //calculate how many full 100 years are in the remaining year starting days.
                int yearForHundereds = year / 100;
                year -= (yearForHundereds * 100);

                //calculate how many full 4 years are in the remainining year start days
                int yearForGroupsOf4 = year / 4;
                year -= (yearForGroupsOf4 * 4);

                //the remaining years
                int yearsLeft = year;

                // Years left over inside a 4-year group are common years; each group's leap day is
                // counted in FOUR_YEARS_IN_DAYS.
                return FOURHUNDRED_YEARS_IN_DAYS * yearForBigGroupOf400Years
                        + HUNDRED_YEARS_IN_DAYS * yearForHundereds
                            + FOUR_YEARS_IN_DAYS * yearForGroupsOf4
                                + ONE_YEAR_IN_DAYS * yearsLeft;
            }


            /**
             * calculates how many days the given day of week lies after the first day of week
             *
             * @param    firstDayOfWeek    The first day of the week.
             * @param    dayOfWeek         The given day of week.
             */
            private int getOffsetOfDaysIntoWeek(int firstDayOfWeek, int dayOfWeek)
            {
                // Gives 0..6; a negative difference wraps, so Saturday to Monday is (2-7)+7 = 2.
                int offsetDaysIntoWeek = dayOfWeek - firstDayOfWeek;
                if (offsetDaysIntoWeek < 0)
                {
                    offsetDaysIntoWeek += 7;
                }

                return offsetDaysIntoWeek;
            }


            private void checkFields()
            {

                for (int i = 0; i < fields.Length; i++)
                {
                    if (IsSet[i])
                    { // Ignore this field if it isn't set
                        int value = internalGet(i);

                        // Checks only the fixed table limits, so February 31 would pass.
                        if (value < getMinimum(i) || value > getMaximum(i))
                        {
                            throw new IllegalArgumentException();
                        }
                    }
                }
            }

            private int getDayOfYear(int year, int oneBasedMonth, int dayOfMonth)
            {

                int month = oneBasedMonth - 1; // 0-based month

                int dayOfYear = DAYS_IN_YEAR[month] + dayOfMonth;
                // A leap day is added for dates after February 28. Feb 29 itself gets 31+29+1 in a
                // leap year, and day 60 is right.
                bool isPastLastDayOfFebruary = (month > 1 || (month == 1 && dayOfMonth > 28));

                if (isLeapYear(year) && isPastLastDayOfFebruary)
                {
                    dayOfYear++;
                }

                return dayOfYear;
            }
            private int getDaysInMonth(int year, int oneBasedMonth)
            {

                int month = oneBasedMonth - 1; // 0-based month

                int daysInMonth = DAYS_IN_MONTH[month];

                // February, 0-based month 1, has 29 days in a leap year; this throws for years
                // outside the supported range.
                if (month == 1 && isLeapYear(year))
                {
                    daysInMonth++;
                }

                return daysInMonth;
            }
        }
    }
}
