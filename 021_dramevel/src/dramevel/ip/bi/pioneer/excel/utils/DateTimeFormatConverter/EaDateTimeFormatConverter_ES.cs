/*
 * Returns fixed letters for each date and time part and the AM/PM text, overriding the base
 * converter's protected properties without keeping any state.
 */
using System;


namespace dramevel.ip.bi.pioneer.excel.utils.DateTimeFormatConverter
{
    internal class EaDateTimeFormatConverter_ES : EaDateTimeFormatConverterBase
    {
        protected override char Day
        {
            get { return 'd'; }
        }

        protected override char Month
        {
            get { return 'M'; }
        }

        protected override char Year
        {
            get { return 'a'; }
        }

        protected override char Hour12
        {
            get { return 'h'; }
        }

        protected override char Hour24
        {
            get { return 'h'; }
        }

        /// <summary>
        /// Lower-case 'm' against Month's 'M'; only the case separates minutes from months.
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
