/*
 * Supplies constant letters for day, month, year, hours, minutes and seconds and the AM/PM text,
 * overriding the base converter's protected properties.
 */
using System;


namespace dramevel.ip.bi.pioneer.excel.utils.DateTimeFormatConverter
{
    internal class EaDateTimeFormatConverter_PL : EaDateTimeFormatConverterBase
    {
        protected override char Day
        {
            get { return 'd'; }
        }

        protected override char Month
        {
            get { return 'm'; }
        }

        protected override char Year
        {
            get { return 'r'; }
        }

        protected override char Hour12
        {
            get { return 'g'; }
        }

        /// <summary>
        /// Same 'g' as Hour12, so 12-hour and 24-hour hours are not told apart.
        /// </summary>
        protected override char Hour24
        {
            get { return 'g'; }
        }

        /// <summary>
        /// Same 'm' as Month; the two parts share one letter.
        /// </summary>
        protected override char Minute
        {
            get { return 'm'; }
        }

        protected override char Second
        {
            get { return 's'; }
        }

        protected override String AM_PM
        {
            get { return "AM/PM"; }
        }
    }
}
