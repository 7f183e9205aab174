namespace dramevel.ip.bi.@base.application.formatter.impl.csharp
{
    using System;

    using pritatix;

    using dramevel.ip.bi.@base.service.formatter;

    public class DateTimeFormatter : pritatix.lang.Object, IDateTimeFormatter
    {
        private string mDateTimeFormatMask = null;

        private pritatix.util.Locale mLocale = null;

        private pritatix.util.TimeZone mTimeZone = null;

        public DateTimeFormatter(string dateTimeFormatMask, pritatix.util.Locale locale, pritatix.util.TimeZone timeZone)
        {
            this.mDateTimeFormatMask = dateTimeFormatMask;
            this.mTimeZone = timeZone;
            this.mLocale = locale;
        }

        public string format(pritatix.util.Date d)
        {
            DateTime dateTimeValue = d.ToDateTime();
            // The time zone is matched by its ID text; only "UTC" converts the value, and every
            // other zone uses the DateTime as it comes.
            if(this.mTimeZone.getID()=="UTC")
            {
                dateTimeValue = dateTimeValue.ToUniversalTime();
            }
            return dateTimeValue.ToString(this.mDateTimeFormatMask, mLocale.ToCultureInfo(true));
        }

        public pritatix.util.Date parse(string s)
        {
            // Parsing never looks at the time zone, so format and parse are not exact inverses
            // when the zone is "UTC".
            DateTime parsedDate = DateTime.ParseExact(s, this.mDateTimeFormatMask, this.mLocale.ToCultureInfo(true).DateTimeFormat);
            pritatix.util.Date d = new pritatix.util.Date();
            d.FromDateTime(parsedDate);

            return d;
        }

        public string formatObject(object o)
        {
            return this.format((pritatix.util.Date)o);
        }

        public object parseObject(string s)
        {
            try
            {
                return this.parse(s);
            }
            catch (Exception)
            {
                throw new ParseException();
            }
        }
    }
}
