/*
 * Adapts DateTime values for the spreadsheet host, which accepts only dates from 1 January 1900
 * onward. Earlier dates convert to null, fail the support check or throw in TotalDays, and day
 * serials before 1 March 1900 are lowered by one.
 */
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.excel.views.grid
{
    public class EaHostApplicationDateTimeUtils : ICrHostApplicationDateTimeUtils
    {
        public static DateTime JanuaryFirst1900 { get; } = new DateTime(1900, 1, 1);

        public static EaHostApplicationDateTimeUtils Instance { get; } = new EaHostApplicationDateTimeUtils();

        private EaHostApplicationDateTimeUtils()
        {
        }

        public object Convert(DateTime dateTime)
        {
            if (!IsDateTimeSupported(dateTime))
            {
                return null;
            }

            return dateTime;
        }

        public bool IsDateTimeSupported(DateTime dateTime)
        {
            return dateTime >= JanuaryFirst1900;
        }

        public bool IsTimeSpanSupported(long timeSpan)
        {
            return timeSpan >= 0;
        }

        public double TotalDays(DateTime dateTime)
        {
            if (dateTime < JanuaryFirst1900)
            {
                throw new ArgumentOutOfRangeException("dateTime", string.Format("Date time value shall not be less than {0}, though provided value is {1}", JanuaryFirst1900, dateTime));
            }

            double result = dateTime.ToOADate();

            // ToOADate counts from 30 December 1899. So 1900-01-01 gives 2 and is returned as 1,
            // and 1900-02-28 gives 60 and is returned as 59. 1900-03-01 gives 61 and stays
            // unchanged.
            if (dateTime >= JanuaryFirst1900 && result < 61)
            {
                // WARN Date.FromOADate treats 60 days as real '1900-02-29', but 61 is '1900-03-01'
                return result - 1;
            }

            return result;
        }
    }
}
