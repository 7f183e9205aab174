/*
 * Supplies constant letters for each date and time part and the AM/PM text by overriding the base
 * converter's protected properties; day, month and year are capitals.
 */
using System;


namespace dramevel.ip.bi.pioneer.excel.utils.DateTimeFormatConverter
{
    internal class EaDateTimeFormatConverter_SV : EaDateTimeFormatConverterBase
    {
        protected override char Day
        {
            get { return 'D'; }
        }

        protected override char Month
        {
            get { return 'M'; }
        }

        /// <summary>
        /// 'Å' is non-ASCII, so the file encoding must keep it intact.
        /// </summary>
        protected override char Year
        {
            get { return 'Å'; }
        }

        protected override char Hour12
        {
            get { return 't'; }
        }

        protected override char Hour24
        {
            get { return 't'; }
        }

        /// <summary>
        /// Lower-case 'm' against Month's 'M'; case alone separates the two parts.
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
