/*
 * Formats a pattern by copying it character by character into a builder and replacing each "{n}"
 * with the nth argument, which FormatArgument turns into text. The static format and the instance
 * format share Apply. The instance only supplies its stored pattern and appends the result to the
 * given buffer. Parsing is not offered.
 */
using System;
using StringBuilder = System.Text.StringBuilder;

namespace java.text
{
    /// <summary>
    /// Puts arguments into a message pattern: "{0}" stands for the first argument; text between
    /// single quotes is taken as it is, and two single quotes give one.
    /// </summary>
    public class MessageFormat : Format
    {
        private readonly string pattern;

        public MessageFormat(string pattern) { this.pattern = pattern; }

        public static string format(string pattern, params object[] arguments) => Apply(pattern, arguments);

        /// <summary>
        /// The arguments must be an object array, as the cast requires; pos is not used.
        /// </summary>
        public override java.lang.StringBuffer format(object arguments, java.lang.StringBuffer toAppendTo, FieldPosition pos)
            => toAppendTo.append(Apply(pattern, (object[])arguments));

        public override object parseObject(string source, ParsePosition pos) => throw new java.lang.UnsupportedOperationException();

        private static string Apply(string pattern, object[] arguments)
        {
            StringBuilder result = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < pattern.Length; i++)
            {
                char c = pattern[i];
                if (c == '\'')
                {
                    // A doubled quote yields one quote and leaves the quoted state unchanged, so
                    // "It''s {0}" with "x" gives "It's x".
                    if (i + 1 < pattern.Length && pattern[i + 1] == '\'') { result.Append('\''); i++; }
                    else quoted = !quoted;
                }
                else if (c == '{' && !quoted)
                {
                    // The first closing brace after the opening one ends the placeholder, so
                    // braces cannot nest.
                    int end = pattern.IndexOf('}', i);
                    if (end < 0) throw new java.lang.IllegalArgumentException("Unmatched braces in the pattern.");
                    // Only the part before the first comma is read as the argument number; any
                    // format type or style after it is ignored, even in a placeholder kept for a
                    // missing argument.
                    string[] parts = pattern.Substring(i + 1, end - i - 1).Split(',');
                    int index;
                    if (!int.TryParse(parts[0].Trim(), out index) || index < 0)
                        throw new java.lang.IllegalArgumentException("can't parse argument number: " + parts[0]);
                    // An argument that is not given stays as its placeholder.
                    if (arguments == null || index >= arguments.Length) result.Append('{').Append(parts[0]).Append('}');
                    else result.Append(FormatArgument(arguments[index]));
                    // Jumping to the brace lets the loop's increment step past it.
                    i = end;
                }
                else result.Append(c);
            }
            return result.ToString();
        }

        // Numbers and dates in the default locale's form, everything else as its text.
        private static string FormatArgument(object argument)
        {
            if (argument == null) return "null";
            // Checks run in this order: Java numbers, dates, boxed CLR integers as long, then CLR
            // floating types as double, all numbers through the grouped pattern with at most three
            // decimals.
            if (argument is java.lang.Number number)
                return new DecimalFormat("#,##0.###").format(number);
            if (argument is java.util.Date date)
                return DateFormat.getDateTimeInstance(DateFormat.SHORT, DateFormat.SHORT).format(date);
            if (argument is int || argument is long || argument is short || argument is byte)
                return new DecimalFormat("#,##0.###").format(Convert.ToInt64(argument));
            if (argument is double || argument is float || argument is decimal)
                return new DecimalFormat("#,##0.###").format(Convert.ToDouble(argument));
            return argument.ToString();
        }
    }
}
