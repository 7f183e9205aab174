/*
 * Formats and parses java.util.Date values with one date-time mask and the culture derived from
 * the given Locale. Formatting starts from the date's ToDateTime value and applies ToUniversalTime
 * only when the time zone's ID is exactly "UTC"; every other zone keeps the value ToDateTime
 * returns. Parsing uses the same mask and culture with no time-zone step.
 */
namespace dramevel.ip.bi.@base.application.formatter.impl.csharp
{
    using System;

    using java;

    using dramevel.ip.bi.@base.service.formatter;

    public class DateTimeFormatter : java.lang.Object, IDateTimeFormatter
    {
        private string mDateTimeFormatMask = null;

        private java.util.Locale mLocale = null;

        private java.util.TimeZone mTimeZone = null;

        public DateTimeFormatter(string dateTimeFormatMask, java.util.Locale locale, java.util.TimeZone timeZone)
        {
            this.mDateTimeFormatMask = dateTimeFormatMask;
            this.mTimeZone = timeZone;
            this.mLocale = locale;
        }

        public string format(java.util.Date d)
        {
            DateTime dateTimeValue = d.ToDateTime();
            if(this.mTimeZone.getID()=="UTC")
            {
                dateTimeValue = dateTimeValue.ToUniversalTime();
            }
            return dateTimeValue.ToString(this.mDateTimeFormatMask, mLocale.ToCultureInfo(true));
        }

        public java.util.Date parse(string s)
        {
            DateTime parsedDate = DateTime.ParseExact(s, this.mDateTimeFormatMask, this.mLocale.ToCultureInfo(true).DateTimeFormat);
            java.util.Date d = new java.util.Date();
            d.FromDateTime(parsedDate);

            return d;
        }

        public string formatObject(object o)
        {
            return this.format((java.util.Date)o);
        }

        public object parseObject(string s)
        {
            try
            {
                return this.parse(s);
            }
            catch (Exception)
            {
                // parse lets framework exceptions through, for example from a mismatched mask or
                // null text. This wrapper turns any of them into ParseException.
                throw new ParseException();
            }
        }
    }
}
