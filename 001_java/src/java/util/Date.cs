using System;
using java.lang;

namespace java.util
{
    /// <summary>
    /// An instant, kept as milliseconds since 1970-01-01T00:00:00Z. The deprecated field accessors
    /// read and write it in the default time zone, with years counted from 1900 and months from 0.
    /// </summary>
    [Serializable]
    public class Date : java.lang.Object, java.io.Serializable, Cloneable.__Interface, Comparable, IComparable
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private long fastTime;

        public Date() : this(System2.currentTimeMillis()) { }

        public Date(long date) { fastTime = date; }

        public Date(int year, int month, int date) : this(year, month, date, 0, 0, 0) { }

        public Date(int year, int month, int date, int hrs, int min) : this(year, month, date, hrs, min, 0) { }

        public Date(int year, int month, int date, int hrs, int min, int sec)
        {
            fastTime = FromLocal(new DateTime(1900 + year, 1, 1).AddMonths(month).AddDays(date - 1).AddHours(hrs).AddMinutes(min).AddSeconds(sec));
        }

        public virtual long getTime() => fastTime;

        public virtual void setTime(long time) { fastTime = time; }

        public bool before(Date when) => getTime() < when.getTime();

        public bool after(Date when) => getTime() > when.getTime();

        public override bool Equals(object obj) => obj is Date d && getTime() == d.getTime();

        public override int GetHashCode()
        {
            long ht = getTime();
            return (int)ht ^ (int)(ht >> 32);
        }

        public virtual int CompareTo(Date anotherDate)
        {
            long a = getTime(), b = anotherDate.getTime();
            return a < b ? -1 : (a == b ? 0 : 1);
        }

        public int compareTo(object o) => CompareTo((Date)o);

        int IComparable.CompareTo(object o) => CompareTo((Date)o);

        public override object clone() => MemberwiseClone();

        /// <summary>The form "EEE MMM dd HH:mm:ss zzz yyyy", for example "Thu Jan 01 01:00:00 CET 1970".</summary>
        public override string ToString()
        {
            TimeZone zone = TimeZone.getDefault();
            DateTime local = Local();
            return local.ToString("ddd MMM dd HH:mm:ss ", System.Globalization.CultureInfo.InvariantCulture)
                + zone.getDisplayName(zone.inDaylightTime(this), TimeZone.SHORT, Locale.US) + " " + local.Year;
        }

        /// <summary>Milliseconds since the epoch of a UTC date and time, the year counted from 1900 and the month from 0.</summary>
        public static long UTC(int year, int month, int date, int hrs, int min, int sec)
            => (long)(new DateTime(1900 + year, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMonths(month).AddDays(date - 1)
                .AddHours(hrs).AddMinutes(min).AddSeconds(sec) - Epoch).TotalMilliseconds;

        public DateTime ToUtcDateTime() => Epoch.AddMilliseconds(getTime());

        public DateTime ToDateTime() => ToUtcDateTime().ToLocalTime();

        /// <summary>Sets the instant to the date and time, read as UTC whatever its kind.</summary>
        public void FromUtcDateTime(DateTime dateTime)
            => setTime((long)(DateTime.SpecifyKind(dateTime, DateTimeKind.Utc) - Epoch).TotalMilliseconds);

        /// <summary>Sets the instant to the date and time, an unspecified kind read as local time.</summary>
        public void FromDateTime(DateTime dateTime) => FromUtcDateTime(dateTime.ToUniversalTime());

        // The fields of the instant in the default time zone, as a DateTime.
        private DateTime Local() => Epoch.AddMilliseconds(fastTime + TimeZone.getDefault().getOffset(fastTime));

        private static long FromLocal(DateTime local)
        {
            long guess = (long)(local - new DateTime(1970, 1, 1)).TotalMilliseconds;
            return guess - TimeZone.getDefault().getOffset(guess - TimeZone.getDefault().getRawOffset());
        }

        private void SetLocal(Func<DateTime, DateTime> change)
        {
            setTime(FromLocal(change(DateTime.SpecifyKind(Local(), DateTimeKind.Unspecified))));
        }

        public virtual int getYear() => Local().Year - 1900;
        public virtual int getMonth() => Local().Month - 1;
        public virtual int getDate() => Local().Day;
        public virtual int getDay() => (int)Local().DayOfWeek;
        public virtual int getHours() => Local().Hour;
        public virtual int getMinutes() => Local().Minute;
        public virtual int getSeconds() => Local().Second;

        public virtual void setYear(int year) => SetLocal(d => d.AddYears(1900 + year - d.Year));
        public virtual void setMonth(int month) => SetLocal(d => d.AddMonths(month - (d.Month - 1)));
        public virtual void setDate(int date) => SetLocal(d => d.AddDays(date - d.Day));
        public virtual void setHours(int hours) => SetLocal(d => d.AddHours(hours - d.Hour));
        public virtual void setMinutes(int minutes) => SetLocal(d => d.AddMinutes(minutes - d.Minute));
        public virtual void setSeconds(int seconds) => SetLocal(d => d.AddSeconds(seconds - d.Second));
    }
}
