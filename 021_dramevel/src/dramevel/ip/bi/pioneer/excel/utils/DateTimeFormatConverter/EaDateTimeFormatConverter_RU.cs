/*
 * Overrides the base converter's letter properties with constant Cyrillic characters for each date
 * and time part, while the AM/PM text stays in Latin letters.
 */
using System;
using System.Windows;


namespace dramevel.ip.bi.pioneer.excel.utils.DateTimeFormatConverter
{
    internal class EaDateTimeFormatConverter_RU : EaDateTimeFormatConverterBase
    {
        protected override char Day
        {
            get { return 'Д'; }
        }

        /// <summary>
        /// Written in Cyrillic; a Latin look-alike would be a different char value, so keep edits
        /// in the same script.
        /// </summary>
        protected override char Month
        {
            get { return 'М'; }
        }

        protected override char Year
        {
            get { return 'Г'; }
        }

        protected override char Hour12
        {
            get { return 'ч'; }
        }

        protected override char Hour24
        {
            get { return 'ч'; }
        }

        /// <summary>
        /// Lower-case Cyrillic against Month's upper-case letter, so only case separates minutes
        /// from months.
        /// </summary>
        protected override char Minute
        {
            get { return 'м'; }
        }

        protected override char Second
        {
            get { return 'с'; }
        }

        protected override String AM_PM
        {
            get { return "AM/PM"; }
        }
    }
}
