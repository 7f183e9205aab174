/*
 * Overrides the base converter's protected letter properties with constants for each date and time
 * part and the AM/PM text, keeping no state.
 */
using System;


namespace dramevel.ip.bi.pioneer.excel.utils.DateTimeFormatConverter
{
    internal class EaDateTimeFormatConverter_NN : EaDateTimeFormatConverterBase
    {
        protected override char Day
        {
            get { return 'd'; }
        }

        protected override char Month
        {
            get { return 'm'; }
        }

        /// <summary>
        /// 'å' is non-ASCII; the file encoding must keep it unchanged.
        /// </summary>
        protected override char Year
        {
            get { return 'å'; }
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
        /// Same 'm' as Month, so the letter alone does not separate minutes from months.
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
