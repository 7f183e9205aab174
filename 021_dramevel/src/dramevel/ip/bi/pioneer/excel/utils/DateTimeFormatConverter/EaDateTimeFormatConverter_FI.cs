/*
 * Overrides the base converter's letter properties with constants; apart from the shared hour
 * letter, all the letters here differ from one another.
 */
using System;


namespace dramevel.ip.bi.pioneer.excel.utils.DateTimeFormatConverter
{
    internal class EaDateTimeFormatConverter_FI : EaDateTimeFormatConverterBase
    {
        protected override char Day
        {
            get { return 'p'; }
        }

        protected override char Month
        {
            get { return 'k'; }
        }

        protected override char Year
        {
            get { return 'v'; }
        }

        protected override char Hour12
        {
            get { return 't'; }
        }

        /// <summary>
        /// Same 't' as Hour12; the two hour styles are not told apart by letter.
        /// </summary>
        protected override char Hour24
        {
            get { return 't'; }
        }

        /// <summary>
        /// Unlike Month's 'k', this letter is unique, so minutes and months never clash.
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
