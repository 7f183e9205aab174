/*
 * Converts between java.util.Date values and eight-character yyyyMMdd strings, reading and writing
 * the calendar fields in GMT so both directions use the same zone. dateToString and stringToDate
 * reverse each other for four-digit years, and both use the static time zone that the static
 * constructor sets once.
 */
using System;
using dramevel.ip.bi.util;

namespace dramevel.ip.bi.util
{
    public class DateUtils : java.lang.Object
    {
        #region Static Fields

        /// <summary>
        /// Shared by both conversions and set once in the static constructor before any static
        /// method runs.
        /// </summary>
        private static java.util.TimeZone gmtTimeZone;

        #endregion

        #region Static Methods

        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void hcj()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
            {159, 160, 102, 134, 107, 103, 104, 106, 104})]
        public static System.String dateToString(java.util.Date date)
        {
            // A null date gives an empty string, which stringToDate rejects because its length is
            // not eight.
            if (date == null)
            {
                return "";
            }
            java.util.Calendar calendar = java.util.Calendar.getInstance(gmtTimeZone);
            calendar.setTime(date);
            int i = calendar.get(1);
            // Calendar months are 0-based, so one is added; March gives 3.
            int j = 1 + calendar.get(2);
            int k = calendar.get(5);
            // Month and day are padded to two digits but the year is not, so 15 March 2024 gives
            // "20240315", while a year below 1000 gives fewer than eight characters.
            return i +
                   (j <= 9
                       ? "0" + j
                       : new java.lang.StringBuilder(java.lang.String.valueOf(j)).ToString()) +
                   (k <= 9
                       ? "0" + k
                       : new java.lang.StringBuilder(java.lang.String.valueOf(k)).ToString());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
            {159, 178, 127, 3, 107, 127, 16, 137})]
        public static java.util.Date stringToDate(System.String dateString)
        {
            // Null, any length other than eight, and the all-zero string give null; other text
            // that is not digits makes parseInt throw.
            if ((dateString == null) || (dateString.Length != 8) || ("00000000".Equals(dateString)))
            {
                return null;
            }
            else
            {
                java.util.Calendar calendar = java.util.Calendar.getInstance(gmtTimeZone);
                // Month text is 1-based but the calendar field is 0-based, so one is subtracted;
                // "20240315" sets month index 2. The fields are cleared first, so the time of day
                // is midnight.
                calendar.clear();
                calendar.set(java.lang.Integer.parseInt(dateString.Substring(0, 4)),
                    java.lang.Integer.parseInt(dateString.Substring(4, 2)) - 1,
                    java.lang.Integer.parseInt(dateString.Substring(6, 2)));
                return calendar.getTime();
            }
        }

        #endregion

        #region Constructors

        [IKVM.Attributes.LineNumberTable(9)]
        static DateUtils()
        {
            // GMT keeps the date fields independent of the host's default time zone.
            gmtTimeZone = java.util.TimeZone.getTimeZone("GMT");
        }

        [IKVM.Attributes.LineNumberTable(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DateUtils()
        {
        }

        #endregion
    }
}
