/*
 * Supplies the base converter with one fixed letter for each date and time part and the AM/PM
 * marker text, by overriding its protected properties; no state is kept.
 */
using System;


namespace dramevel.ip.bi.pioneer.excel.utils.DateTimeFormatConverter
{
    internal class EaDateTimeFormatConverter_CS : EaDateTimeFormatConverterBase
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
            get { return 'h'; }
        }

        /// <summary>
        /// Same 'h' as Hour12, so 12-hour and 24-hour hours share one letter.
        /// </summary>
        protected override char Hour24
        {
            get { return 'h'; }
        }

        /// <summary>
        /// Same 'm' as Month, so the letter alone does not tell minutes from months.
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
