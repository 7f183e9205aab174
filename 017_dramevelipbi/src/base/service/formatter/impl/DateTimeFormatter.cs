using System;

using java;

using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.service.formatter.impl
{
    /// <summary>
    /// Wraps a SimpleDateFormat fixed to one mask, locale and time zone.
    /// </summary>
    internal sealed class DateTimeFormatter : java.lang.Object, IDateTimeFormatter
    {
        /// <summary>
        ///     * Date format mask
        /// </summary>
        internal System.String dateFormatMask = null;

        /// <summary>
        ///     * The format
        /// </summary>
        private java.text.SimpleDateFormat formatter = null;

        internal System.String emptyDateTime;

        public System.String format(java.util.Date date)
        {
            return this.formatter.format(date);
        }

        public java.util.Date parse(System.String date)
        {
            try
            {
                // Use the parse method that does not take a parse position in input
                // and throws a ParseException if errrors are found
                return this.formatter.parse(date);
            }
            catch (java.text.ParseException ex)
            {
                // The library parse error is replaced by the formatter's own ParseException, and
                // the original cause is not kept.
                throw new dramevel.ip.bi.@base.service.formatter.ParseException();
            }
        }

        /// <summary>
        ///     * Constructor
        /// </summary>
        public DateTimeFormatter(System.String dateFormatMask, java.util.Locale locale, java.util.TimeZone timeZone)
        {
            this.dateFormatMask = dateFormatMask;
            this.formatter = new ZeroAwareDateFormat(this, dateFormatMask, locale);

            // Dates are read and written in the given time zone, not the default one.
            formatter.setCalendar(java.util.Calendar.getInstance(timeZone));
            // accept date values like (19-1-2005 or 29-2-2005, in the
            // later case 29-2-2005 the date is corrected to 1-3-2005)
            formatter.setLenient(true);
        }

        public String formatObject(Object obj)
        {
            return format((java.util.Date) obj);
        }

        public Object parseObject(String date)
        {
            return parse(date);
        }
    }
}
