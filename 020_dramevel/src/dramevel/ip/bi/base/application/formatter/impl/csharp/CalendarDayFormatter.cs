/*
 * Formats java.util.Date values as calendar days with one mask, using the UTC value and invariant
 * culture. Parsing tries the mask plus variants with and without leading zeros on day and month. A
 * null date formats as the mask with every word character replaced by '0', and parsing that
 * all-zero text returns null again, so the empty placeholder round-trips. The list of accepted
 * parse formats is built on the first parse and kept for the life of the instance, as is the
 * cached placeholder.
 */
namespace dramevel.ip.bi.@base.application.formatter.impl.csharp
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;

    using java;

    using dramevel.ip.bi.@base.service.formatter;

    public class CalendarDayFormatter : java.lang.Object, ICalendarDayFormatter
    {
        public string DateFormatMask
        {
            get
            {
                return this.mDateFormatMask;
            }
        }

        private string mDateFormatMask;
        /// <summary>
        /// Caches the zero placeholder per mask. The mask is set only in the constructor, so this
        /// dictionary holds at most one entry.
        /// </summary>
        private Dictionary<string, string> mEmptyDates = new Dictionary<string, string>();

        private Regex mRegexAlphaNumberic = new Regex(@"\w");
        private Regex mRegexNonAlphaNumberic = new Regex(@"\W");
        private string[] mAcceptedDateFormats;

        public CalendarDayFormatter(string dateFormatMask)
        {
            this.mDateFormatMask = dateFormatMask;
        }

        /// <summary>
        /// Adds the mask with "dd" shortened to "d", or with a single "d" widened to "dd". For
        /// example, "dd.MM.yyyy" adds "d.MM.yyyy".
        /// </summary>
        private void addOther_d_option(string mask, List<string> acceptedDateFormats)
        {
            if (this.mDateFormatMask.Contains("dd"))
            {
                string withoutLeadingZero = this.mDateFormatMask.Replace("dd", "d");
                acceptedDateFormats.Add(withoutLeadingZero);
            }
            else if (this.mDateFormatMask.Contains("d"))
            {
                string withLeadingZero = this.mDateFormatMask.Replace("d", "dd");
                acceptedDateFormats.Add(withLeadingZero);
            }
        }

        private void addOther_M_option(List<string> acceptedDateFormats)
        {
            // Iterates a copy because each call adds to the same list, and changing a List<T>
            // while enumerating it throws. For example, ["dd.MM.yyyy", "d.MM.yyyy"] gains
            // "dd.M.yyyy" and "d.M.yyyy", giving four formats.
            foreach(string df in new List<string>(acceptedDateFormats))
            {
                addOther_M_option(df, acceptedDateFormats);
            }
        }

        private void addOther_M_option(string mask, List<string> acceptedDateFormats)
        {
            if(mask.Contains("MM"))
            {
                string withoutLeadingZero = mask.Replace("MM", "M");
                acceptedDateFormats.Add(withoutLeadingZero);
            }
            else if(mask.Contains("M"))
            {
                string withLeadingZero = mask.Replace("M", "MM");
                acceptedDateFormats.Add(withLeadingZero);
            }
        }

        private bool checkInitial(string mask, string input) {
            int identificators;

            // Strips every non-word character and accepts the input only if the rest parses as an
            // int equal to zero. For example, "00.00.0000" becomes "00000000" and then 0, so it
            // matches. An empty rest or one with letters fails TryParse and gives false.
            if (Int32.TryParse(this.mRegexNonAlphaNumberic.Replace(input, ""), out identificators))
            {
                if (identificators == 0)
                {
                    return true;
                }
            }

            return false;
        }

        public string format(java.util.Date d)
        {
            string formattedDate = null;

            if (d == null)
            {
                if (!this.mEmptyDates.TryGetValue(this.mDateFormatMask, out formattedDate))
                {
                    // The \w pattern turns letters, digits and underscores into '0' and keeps the
                    // separators, so "dd.MM.yyyy" becomes "00.00.0000".
                    formattedDate = this.mRegexAlphaNumberic.Replace(this.mDateFormatMask, "0");
                    this.mEmptyDates.Add(this.mDateFormatMask, formattedDate);
                }
            }
            else
            {
                // Uses the date's UTC value and invariant culture, so the text does not depend on
                // the machine's time zone or the thread culture.
                formattedDate = d.ToUtcDateTime().ToString(this.mDateFormatMask, DateTimeFormatInfo.InvariantInfo);
            }

            return formattedDate;
        }

        public java.util.Date parse(string s)
        {
            try
            {
                DateTime parsedDate;

                if (this.mAcceptedDateFormats == null)
                {
                    List<string> acceptedDateFormats = new List<string>();
                    acceptedDateFormats.Add(this.mDateFormatMask);
                    addOther_d_option(this.mDateFormatMask, acceptedDateFormats);
                    addOther_M_option(acceptedDateFormats);
                    this.mAcceptedDateFormats = acceptedDateFormats.ToArray();
                }

                // ParseExact tries each accepted format in turn. AssumeUniversal together with
                // AdjustToUniversal reads the text as UTC and returns a UTC DateTime, which
                // mirrors the UTC conversion that format applies. The null provider means the
                // current culture is used for names.
                parsedDate = DateTime.ParseExact(s, this.mAcceptedDateFormats, null, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                java.util.Date d = new java.util.Date();
                d.FromUtcDateTime(parsedDate);

                return d;
            }
            catch (Exception)
            {
                // Any failure arrives here, including a mask mismatch or a day or month of zero.
                // All-zero input yields null, matching what format writes for a null date.
                if (checkInitial(this.mDateFormatMask, s))
                {
                    return null;
                }

                throw new ParseException();
            }
        }

        public string formatObject(object o)
        {
            return this.format((java.util.Date)o);
        }

        public object parseObject(string s)
        {
            try
            {
                return this.parse(s);
            }
            catch (Exception)
            {
                // Rewraps whatever parse throws into a new ParseException, so callers see a single
                // exception type.
                throw new ParseException();
            }
        }
    }
}
