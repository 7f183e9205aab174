/*
 * Infers the value type of a text column read from a .csv or .xls file. calculateValuetype takes
 * one cell and the type inferred so far, and returns the new running type. It tests the cell as
 * date-time, timespan, date, percent, integer and double, in that order. Any conflict with the
 * running type turns it into STRING, and it then stays STRING. Number checks use the decimal and
 * group separators given at construction, and date checks use the date format given there. Static
 * fields expose the supported file types, a GMT time zone and fixed date and date-time patterns.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities
{
    using java.lang;
    using java.text;
    using java.util;
    using StringUtils = dramevel.ip.bi.util.StringUtils;
    using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;

    public class FileReaderUtilities : Object
    {
        internal static string[] supportedFileTypes;
        internal static TimeZone gmtTimeZone;
        internal static SimpleDateFormat dateOnlyFormat;
        internal static SimpleDateFormat dateTimeFormat;
        /// <summary>
        /// A space here switches off group-separator checking in checkDouble.
        /// </summary>
        private readonly char groupSep;
        private readonly char deciSep;
        private readonly SimpleDateFormat dateFormat;
        public const char DECIMAL_SEPARATOR = '.';
        public const char GROUP_SEPARATOR = ',';
        public const char SEPARATOR_CHAR = ';';
        public const char DATE_SEPARATOR = '-';
        public static string[] SUPPORTED_FILETYPES { get { return supportedFileTypes; } }
        public static TimeZone TIMEZONE { get { return gmtTimeZone; } }
        public static SimpleDateFormat supportedDateFormat { get { return dateOnlyFormat; } }
        public static SimpleDateFormat supportedDateTimeFormat { get { return dateTimeFormat; } }

        /// <summary>
        /// Splits the text on spaces and accepts two or three parts. The first part must be a date
        /// under dateFormat and the second an hh:mm:ss time; a third part is not examined.
        /// </summary>
        private bool checkDatetime(string value)
        {
            var parts = StringUtils.split(value, " ");
            if(parts.Length != 3 && parts.Length != 2)
            {
                return false;
            }

            if(!checkDate(parts[0]))
            {
                return false;
            }

            if(!checkTimespan(parts[1]))
            {
                return false;
            }

            return true;
        }

        private bool checkTimespan(string value)
        {
            // Requires exactly eight characters with colons at indexes 2 and 5, and each pair must
            // parse as an integer. Ranges are not checked, so "99:99:99" passes.
            if(String.instancehelper_length(value) != 8)
            {
                return false;
            }

            if(String.instancehelper_charAt(value, 2) != ':' || String.instancehelper_charAt(value, 5) != ':')
            {
                return false;
            }

            try
            {
                Integer.parseInt(String.instancehelper_substring(value, 0, 2));
                Integer.parseInt(String.instancehelper_substring(value, 3, 5));
                Integer.parseInt(String.instancehelper_substring(value, 6, 8));
            }
            catch(NumberFormatException)
            {
                return false;
            }

            return true;
        }

        private bool checkDate(object value)
        {
            // A Date object passes at once; any other value is tested through its string form.
            if(value is Date)
            {
                return true;
            }

            var dateText = value.ToString();
            try
            {
                // SimpleDateFormat.parse reads from the start of the text and may ignore trailing
                // characters, so a date followed by a time can pass this check as well.
                dateFormat.parse(dateText);
            }
            catch(ParseException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts the text to plain Java double syntax and reports whether Double.parseDouble
        /// accepts it. Any exception, including the NumberFormatExceptions thrown here, results in
        /// false.
        /// </summary>
        private bool checkDouble(string value)
        {
            char[] separator = new char[1];
            // 32 is a space, so when the text ends right after the first group of three digits,
            // the next-character test passes.
            int nextChar = 32;
            try
            {
                if(groupSep != ' ')
                {
                    if(String.instancehelper_indexOf(value, (int) groupSep) != -1)
                    {
                        // At least three characters must follow the first group separator. If
                        // fewer remain, substring throws and the catch returns false; for example,
                        // "1,23" with ',' fails.
                        if(String.instancehelper_length(String.instancehelper_substring(value, String.instancehelper_indexOf(value, (int) groupSep) + 1, String.instancehelper_indexOf(value, (int) groupSep) + 
                        4)) != 3)
                        {
                            throw new NumberFormatException();
                        }

                        // Only the character right after the first three-character group is
                        // checked. With ',' and '.', "1,234.5" passes and "1,2345" fails, because
                        // the character at index 5 is '5'.
                        int position = String.instancehelper_indexOf(value, (int) groupSep) + 4;
                        if(position >= 0 && String.instancehelper_length(value) > position)
                        {
                            nextChar = String.instancehelper_charAt(value, position);
                        }

                        if(nextChar != groupSep && nextChar != deciSep && nextChar != ' ')
                        {
                            throw new NumberFormatException();
                        }
                    }

                    // Group separators become spaces, and all spaces are removed before parsing.
                    value = String.instancehelper_replace(value, groupSep, ' ');
                }

                if(deciSep != '.')
                {
                    // When grouping is off, a dot already in the text returns false before the
                    // decimal separator is turned into a dot.
                    if(groupSep == ' ' && String.instancehelper_indexOf(value, 46) != -1)
                    {
                        return false;
                    }

                    separator[0] = deciSep;
                    string decimalSeparator = String.copyValueOf(separator);
                    value = StringUtils.replaceInString(value, decimalSeparator, ".");
                    if(String.instancehelper_indexOf(value, (int) deciSep) != -1)
                    {
                        throw new NumberFormatException();
                    }
                }

                // Removes spaces, including converted group separators, so "1,234.5" becomes
                // "1234.5".
                value = StringUtils.replaceInString(value, " ", "");
                Double.parseDouble(value);
            }
            catch(Exception)
            {
                return false;
            }

            return true;
        }

        static FileReaderUtilities()
        {
            // Patterns are month/day/year; the date-time pattern separates every field with a
            // slash.
            supportedFileTypes = new string[] {
                ".csv",
                ".xls"
            };
            gmtTimeZone = TimeZone.getTimeZone("GMT");
            dateOnlyFormat = new SimpleDateFormat("MM/dd/yyyy");
            dateTimeFormat = new SimpleDateFormat("MM/dd/yyyy/HH/mm/ss");
        }

        public FileReaderUtilities(char deciSep, char groupSep, SimpleDateFormat dateFormat)
        {
            this.groupSep = groupSep;
            this.deciSep = deciSep;
            this.dateFormat = dateFormat;
        }

        /// <summary>
        /// A null running type means nothing has been inferred yet. Each test keeps a matching
        /// cell's type only when the running type is null or the same kind; otherwise the result is
        /// STRING.
        /// </summary>
        public virtual ValueType calculateValuetype(object contentstring, ValueType type)
        {
            // An empty cell leaves the running type unchanged.
            if(String.instancehelper_equals("", contentstring))
            {
                return type;
            }

            // STRING is final: once reached, no further checks run.
            if(type != ValueType.STRING)
            {
                // Date-time is tested before date because a date followed by a time can also pass
                // checkDate; testing it first means such a cell becomes DATE_TIME.
                if(checkDatetime(contentstring.ToString()))
                {
                    if(type != ValueType.DATE_TIME && type != null)
                    {
                        type = ValueType.STRING;
                    }
                    else
                    {
                        type = ValueType.DATE_TIME;
                    }
                }
                else if(checkTimespan(contentstring.ToString()))
                {
                    if(type != ValueType.TIMESPAN && type != null)
                    {
                        type = ValueType.STRING;
                    }
                    else
                    {
                        type = ValueType.TIMESPAN;
                    }
                }
                else if(checkDate(contentstring))
                {
                    if(type != ValueType.CALENDAR_DAY && type != null)
                    {
                        type = ValueType.STRING;
                    }
                    else
                    {
                        type = ValueType.CALENDAR_DAY;
                    }
                }
                else if(String.instancehelper_indexOf(contentstring.ToString(), "%") != -1)
                {
                    if(checkDouble(StringUtils.replaceInString(contentstring.ToString(), "%", "")))
                    {
                        if(type != ValueType.PERCENT && type != null)
                        {
                            type = ValueType.STRING;
                        }
                        else
                        {
                            type = ValueType.PERCENT;
                        }
                    }
                    else
                    {
                        type = ValueType.STRING;
                    }
                }
                else if(type != ValueType.DOUBLE)
                {
                    try
                    {
                        // A plain integer sets INTEGER only when nothing or INTEGER was seen before;
                        // any other running type collapses to STRING. A DOUBLE running type never
                        // reaches here.
                        Integer.parseInt(contentstring.ToString());
                        type = (type != ValueType.INTEGER && type != null) ? ValueType.STRING : ValueType.INTEGER;
                        return type;
                    }
                    catch(Exception)
                    { 
                    }

                    // Text that is not an integer but is a decimal collapses an INTEGER running
                    // type. For example, INTEGER followed by "1.5" gives STRING.
                    if(checkDouble(contentstring.ToString()))
                    {
                        if(type != ValueType.DOUBLE && type != null)
                        {
                            type = ValueType.STRING;
                        }
                        else
                        {
                            type = ValueType.DOUBLE;
                        }
                    }
                    else
                    {
                        type = ValueType.STRING;
                    }
                }
                else if(checkDouble(contentstring.ToString()))
                {
                    if(type != ValueType.DOUBLE && type != null)
                    {
                        type = ValueType.STRING;
                    }
                    else
                    {
                        type = ValueType.DOUBLE;
                    }
                }
                else
                {
                    type = ValueType.STRING;
                }
            }

            return type;
        }
    }
}
