/*
 * Keeps an instant and the calendar fields derived from it, with two flags saying which side is
 * current; the subclass's computeTime and computeFields convert between them. A set stamps its
 * field and marks both sides stale. getTimeInMillis recomputes only the time, while get runs
 * complete, which derives the time from the fields and then rewrites every field from it.
 * setTimeInMillis goes the other way and derives the fields at once.
 */
using System;
using java.lang;

namespace java.util
{
    /// <summary>
    /// An instant and its calendar fields (year, month, day, ...). Setting a field marks the time
    /// stale; reading one recomputes whichever side is out of date.
    /// </summary>
    [Serializable]
    public abstract class Calendar : java.lang.Object, java.io.Serializable, Cloneable.__Interface, Comparable, IComparable
    {
        /// <summary>
        /// Indexes into fields, timestamp and IsSet; DATE and DAY_OF_MONTH share index 5, and
        /// FIELD_COUNT is the arrays' length.
        /// </summary>
        public const int ERA = 0, YEAR = 1, MONTH = 2, WEEK_OF_YEAR = 3, WEEK_OF_MONTH = 4, DATE = 5, DAY_OF_MONTH = 5,
            DAY_OF_YEAR = 6, DAY_OF_WEEK = 7, DAY_OF_WEEK_IN_MONTH = 8, AM_PM = 9, HOUR = 10, HOUR_OF_DAY = 11,
            MINUTE = 12, SECOND = 13, MILLISECOND = 14, ZONE_OFFSET = 15, DST_OFFSET = 16, FIELD_COUNT = 17;

        public const int SUNDAY = 1, MONDAY = 2, TUESDAY = 3, WEDNESDAY = 4, THURSDAY = 5, FRIDAY = 6, SATURDAY = 7;

        public const int JANUARY = 0, FEBRUARY = 1, MARCH = 2, APRIL = 3, MAY = 4, JUNE = 5, JULY = 6, AUGUST = 7,
            SEPTEMBER = 8, OCTOBER = 9, NOVEMBER = 10, DECEMBER = 11, UNDECIMBER = 12;

        public const int AM = 0, PM = 1;

        // States of a field: never set, derived from the time, or set by a caller (the stamps from
        // 0 up, later calls higher).
        internal const int UNSET = -2, COMPUTED = -1, MINIMUM_USER_STAMP = 0;

        // The field that holds the daylight saving offset.
        internal const int DST_SAVINGS = DST_OFFSET;

        // The field combinations that fix a day, the most recently set one winning.
        internal const int RULE_MONTH = 0, RULE_WEEK_WITH_DAY = 1, RULE_WEEK_WITH_DAY_IN_MONTH = 2, RULE_DAY_OF_YEAR = 3, RULE_WEEK_OF_YEAR = 4;

        protected int[] fields = new int[FIELD_COUNT];
        /// <summary>
        /// Per-field stamp: UNSET, COMPUTED, or the order in which a caller set it; isSet reads
        /// this array, not IsSet.
        /// </summary>
        internal int[] timestamp = NewStamps();
        internal bool[] IsSet = new bool[FIELD_COUNT];
        protected long time;
        protected bool isTimeSet;
        protected bool areFieldsSet;
        internal bool lenient = true;
        internal TimeZone zone;
        internal int firstDayOfWeek;
        internal int minimalDaysInFirstWeek;
        /// <summary>
        /// Grows by one on each set call, so a later set gets a higher stamp than an earlier one.
        /// </summary>
        private int nextStamp = MINIMUM_USER_STAMP;

        protected Calendar() : this(TimeZone.getDefault(), Locale.getDefault()) { }

        protected Calendar(TimeZone zone, Locale aLocale)
        {
            this.zone = zone;
            // Weeks start on Monday and the first week has four days, except in the United States.
            bool us = aLocale != null && aLocale.getCountry() == "US";
            firstDayOfWeek = us ? SUNDAY : MONDAY;
            minimalDaysInFirstWeek = us ? 1 : 4;
        }

        public static Calendar getInstance() => new GregorianCalendar();

        public static Calendar getInstance(TimeZone zone) => new GregorianCalendar(zone);

        public static Calendar getInstance(Locale aLocale) => new GregorianCalendar(aLocale);

        public static Calendar getInstance(TimeZone zone, Locale aLocale) => new GregorianCalendar(zone, aLocale);

        protected abstract void computeTime();

        protected abstract void computeFields();

        public abstract void add(int field, int amount);

        public abstract void roll(int field, bool up);

        public virtual void roll(int field, int amount)
        {
            // Repeats the one-step roll once per unit in the sign's direction; roll(MONTH, -2)
            // calls roll(MONTH, false) twice, and zero does nothing.
            for (; amount > 0; amount--) roll(field, true);
            for (; amount < 0; amount++) roll(field, false);
        }

        public abstract int getMinimum(int field);

        public abstract int getMaximum(int field);

        public abstract int getGreatestMinimum(int field);

        public abstract int getLeastMaximum(int field);

        public virtual int getActualMinimum(int field) => getMinimum(field);

        public virtual int getActualMaximum(int field) => getMaximum(field);

        public Date getTime() => new Date(getTimeInMillis());

        public void setTime(Date date) => setTimeInMillis(date.getTime());

        public virtual long getTimeInMillis()
        {
            // The time is computed from the fields only when a set or clear has made it stale.
            if (!isTimeSet) updateTime();
            return time;
        }

        public virtual void setTimeInMillis(long millis)
        {
            time = millis;
            isTimeSet = true;
            // Fields are flagged stale while computeFields runs and current after; every field is
            // then marked COMPUTED, dropping earlier caller stamps.
            areFieldsSet = false;
            computeFields();
            areFieldsSet = true;
            for (int i = 0; i < FIELD_COUNT; i++) { timestamp[i] = COMPUTED; IsSet[i] = true; }
        }

        public virtual int get(int field)
        {
            // Reading one field settles all of them, so a set followed by get returns values
            // rewritten from the recomputed time.
            complete();
            return internalGet(field);
        }

        protected int internalGet(int field) => fields[field];

        /// <summary>
        /// Raw write with no stamp and no change to the stale flags.
        /// </summary>
        internal void internalSet(int field, int value) => fields[field] = value;

        public virtual void set(int field, int value)
        {
            // When fields are current but the time is not, complete only derives the time from
            // them, before this field is overwritten.
            if (areFieldsSet && !isTimeSet) complete();
            isTimeSet = false;
            areFieldsSet = false;
            fields[field] = value;
            // On a new calendar, set(YEAR, …) then set(MONTH, …) give stamps 0 and 1.
            timestamp[field] = nextStamp++;
            IsSet[field] = true;
        }

        /// <summary>
        /// The month is zero-based, as the MONTH constants are; the three fields are stamped in the
        /// order YEAR, MONTH, DATE.
        /// </summary>
        public void set(int year, int month, int date)
        {
            set(YEAR, year);
            set(MONTH, month);
            set(DATE, date);
        }

        public void set(int year, int month, int date, int hourOfDay, int minute)
        {
            set(year, month, date);
            set(HOUR_OF_DAY, hourOfDay);
            set(MINUTE, minute);
        }

        public void set(int year, int month, int date, int hourOfDay, int minute, int second)
        {
            set(year, month, date, hourOfDay, minute);
            set(SECOND, second);
        }

        public void clear()
        {
            // Zeroes every field, marks each UNSET and drops both flags, so the next read computes
            // the time from zeroed fields.
            for (int i = 0; i < FIELD_COUNT; i++)
            {
                fields[i] = 0;
                timestamp[i] = UNSET;
                IsSet[i] = false;
            }
            areFieldsSet = false;
            isTimeSet = false;
        }

        public void clear(int field)
        {
            fields[field] = 0;
            timestamp[field] = UNSET;
            IsSet[field] = false;
            areFieldsSet = false;
            isTimeSet = false;
        }

        /// <summary>
        /// After any complete or setTimeInMillis every stamp is COMPUTED, so this returns true for
        /// all fields.
        /// </summary>
        public bool isSet(int field) => timestamp[field] != UNSET;

        private static int[] NewStamps()
        {
            int[] stamps = new int[FIELD_COUNT];
            for (int i = 0; i < FIELD_COUNT; i++) stamps[i] = UNSET;
            return stamps;
        }

        /// <summary>Brings the time and then every field up to date.</summary>
        protected virtual void complete()
        {
            // Order matters: the time is first derived from the caller's fields, then every field
            // is rewritten from that time, and the caller stamps are replaced by COMPUTED.
            if (!isTimeSet) updateTime();
            if (!areFieldsSet)
            {
                computeFields();
                areFieldsSet = true;
                for (int i = 0; i < FIELD_COUNT; i++)
                {
                    { timestamp[i] = COMPUTED; IsSet[i] = true; }
                    }
            }
        }

        private void updateTime()
        {
            computeTime();
            isTimeSet = true;
        }

        public virtual TimeZone getTimeZone() => zone;

        public virtual void setTimeZone(TimeZone value)
        {
            zone = value;
            // Only the fields are marked stale; the stored time is kept and the fields are derived
            // again on the next get.
            areFieldsSet = false;
        }

        public virtual bool isLenient() => lenient;

        public virtual void setLenient(bool lenient) => this.lenient = lenient;

        public virtual int getFirstDayOfWeek() => firstDayOfWeek;

        public virtual int getMinimalDaysInFirstWeek() => minimalDaysInFirstWeek;

        public bool before(object when) => when is Calendar c && getTimeInMillis() < c.getTimeInMillis();

        public bool after(object when) => when is Calendar c && getTimeInMillis() > c.getTimeInMillis();

        public int compareTo(object o)
        {
            long a = getTimeInMillis(), b = ((Calendar)o).getTimeInMillis();
            // Compares rather than subtracts, so the long difference never has to fit an int.
            return a < b ? -1 : (a == b ? 0 : 1);
        }

        public int CompareTo(object o) => compareTo(o);

        public override object clone()
        {
            // The arrays and the zone are copied, so setting a field on the clone leaves the
            // original unchanged.
            Calendar other = (Calendar)MemberwiseClone();
            other.fields = (int[])fields.Clone();
            other.timestamp = (int[])timestamp.Clone();
            other.IsSet = (bool[])IsSet.Clone();
            other.zone = (TimeZone)zone.Clone();
            return other;
        }
    }
}
