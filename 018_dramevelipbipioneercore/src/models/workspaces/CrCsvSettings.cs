/*
 * Immutable set of CSV parsing options plus three lazily built, process-wide format objects. The
 * constructor stores the row numbers and separator strings as given, and DefaultSettings exposes
 * one shared instance created when the class is first used.
 */
using System.Globalization;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    public class CrCsvSettings
    {
        /// <summary>
        /// Default: data starts at row 2 below a header in row 1, columns are split by ';', values
        /// are quoted with '"', and '.' is the decimal separator; the date-format argument is
        /// passed through unchanged.
        /// </summary>
        static CrCsvSettings sDefaultSettings = new CrCsvSettings(2, 1, ";", "\"", ".", "2");

        static DateTimeFormatInfo mDefaultDateFormatInfo;
        static DateTimeFormatInfo mDefaultTimeFormatInfo;
        static NumberFormatInfo mDefaultNumberFormatInfo;

        int mFirstDataRow;
        int mHeaderRow;
        string mColumnSeparator;
        string mColumnDelimiter;
        string mDecimalsSeparator;
        string mDateFormat;

        public CrCsvSettings(int iFirstDataRow, int iHeaderRow, string iColumnSeparator, string iColumnDelimiter, string iDecimalsSeparator, string iDateFormat)
        {
            mFirstDataRow = iFirstDataRow;
            mHeaderRow = iHeaderRow;
            mColumnSeparator = iColumnSeparator;
            mColumnDelimiter = iColumnDelimiter;
            mDecimalsSeparator = iDecimalsSeparator;
            mDateFormat = iDateFormat;
        }

        public static CrCsvSettings DefaultSettings
        {
            get { return sDefaultSettings; }
        }

        public static DateTimeFormatInfo DefaultDateFormatInfo
        {
            get
            {
                // Built on first access and then cached in a static field, so every caller
                // receives the same mutable object and a change made through one caller is seen by
                // all.
                if (mDefaultDateFormatInfo == null)
                {
                    mDefaultDateFormatInfo = new DateTimeFormatInfo();
                    mDefaultDateFormatInfo.ShortDatePattern = "MM/dd/yyyy";
                }

                return mDefaultDateFormatInfo;
            }
        }

        public static DateTimeFormatInfo DefaultTimeFormatInfo
        {
            get
            {
                if (mDefaultTimeFormatInfo == null)
                {
                    mDefaultTimeFormatInfo = new DateTimeFormatInfo();
                    // Six digits, with hours in 24-hour form and no separators between hours,
                    // minutes and seconds.
                    mDefaultTimeFormatInfo.ShortTimePattern = "HHmmss";
                }

                return mDefaultTimeFormatInfo;
            }
        }

        public static NumberFormatInfo DefaultNumberFormatInfo
        {
            get
            {
                if (mDefaultNumberFormatInfo == null)
                {
                    mDefaultNumberFormatInfo = new NumberFormatInfo();
                    // A new NumberFormatInfo starts from invariant-culture settings; only the
                    // decimal separator is set explicitly.
                    mDefaultNumberFormatInfo.NumberDecimalSeparator = ".";
                }

                return mDefaultNumberFormatInfo;
            }
        }

        public int FirstDataRow
        {
            get { return mFirstDataRow; }
        }

        public int HeaderRow
        {
            get { return mHeaderRow; }
        }

        public string ColumnSeparator
        {
            get { return mColumnSeparator; }
        }

        public string ColumnDelimiter
        {
            get { return mColumnDelimiter; }
        }

        public string DecimalsSeparator
        {
            get { return mDecimalsSeparator; }
        }

        public string DateFormat
        {
            get { return mDateFormat; }
        }
    }
}
