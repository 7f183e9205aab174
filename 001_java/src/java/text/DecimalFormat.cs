/*
 * Turns numbers into text by a pattern and reads them back. applyPattern splits the pattern into
 * prefix, number part and suffix, sets grouping and digit limits through the NumberFormat setters,
 * and derives the negative affixes. Both format overloads reduce the value to a sign and a plain
 * invariant digit string, which Append lays out. parse reads prefix, digits and suffix back. The
 * symbols are cloned on construction, set and get, so outside changes never reach a format.
 */
using System;
using StringBuilder = System.Text.StringBuilder;
using java.lang;

namespace java.text
{
    /// <summary>
    /// Formats and parses decimal numbers by a pattern such as "#,##0.00": the zeros are digits
    /// always shown, '#' digits shown when not zero, ',' the grouping and '.' the decimal point;
    /// text around them is the prefix and suffix, and an optional part after ';' gives those of
    /// negative numbers. Rounding is half-even.
    /// </summary>
    [Serializable]
    public class DecimalFormat : NumberFormat
    {
        private DecimalFormatSymbols symbols;
        private string positivePrefix = "", positiveSuffix = "", negativePrefix = "-", negativeSuffix = "";
        private int groupingSize = 3;

        public DecimalFormat() : this("#,##0.###") { }

        public DecimalFormat(string pattern) : this(pattern, new DecimalFormatSymbols()) { }

        public DecimalFormat(string pattern, DecimalFormatSymbols symbols)
        {
            this.symbols = (DecimalFormatSymbols)symbols.clone();
            applyPattern(pattern);
        }

        /// <summary>Takes the digits, grouping, prefixes and suffixes from the pattern.</summary>
        public virtual void applyPattern(string pattern)
        {
            if (pattern == null) throw new NullPointerException();
            // Only the first ';' splits the pattern; the text after it supplies only the negative
            // prefix and suffix, and its digit layout is ignored.
            int semicolon = pattern.IndexOf(';');
            string positive = semicolon < 0 ? pattern : pattern.Substring(0, semicolon);
            // The number part is the first run of '#', '0', ',' and '.', with the prefix before it
            // and the suffix after it; a pattern with none of these characters throws.
            int start = positive.IndexOfAny("#0,.".ToCharArray());
            if (start < 0) throw new IllegalArgumentException("Malformed pattern \"" + pattern + "\"");
            int end = start;
            while (end < positive.Length && "#0,.".IndexOf(positive[end]) >= 0) end++;
            string number = positive.Substring(start, end - start);
            positivePrefix = positive.Substring(0, start);
            positiveSuffix = positive.Substring(end);
            // For "#,##0.00" this gives integer "#,##0" and fraction "00", so grouping size 3,
            // minimum integer digits 1, and minimum and maximum fraction digits 2.
            int point = number.IndexOf('.');
            string integer = point < 0 ? number : number.Substring(0, point);
            string fraction = point < 0 ? "" : number.Substring(point + 1);
            int comma = integer.LastIndexOf(',');
            setGroupingUsed(comma >= 0);
            if (comma >= 0) groupingSize = integer.Length - comma - 1;
            // Splitting on '0' gives one more piece than there are zeros, so these lines count the
            // '0' characters.
            setMinimumIntegerDigits(integer.Split('0').Length - 1);
            setMinimumFractionDigits(fraction.Split('0').Length - 1);
            setMaximumFractionDigits(fraction.Length);
            if (semicolon < 0)
            {
                // With no negative part, negatives use the minus sign followed by the positive
                // prefix, and the positive suffix.
                negativePrefix = symbols.getMinusSign() + positivePrefix;
                negativeSuffix = positiveSuffix;
            }
            else
            {
                string negative = pattern.Substring(semicolon + 1);
                int nStart = negative.IndexOfAny("#0,.".ToCharArray());
                int nEnd = nStart;
                while (nEnd >= 0 && nEnd < negative.Length && "#0,.".IndexOf(negative[nEnd]) >= 0) nEnd++;
                // "#,##0.00;(#,##0.00)" gives "(" and ")"; a negative part with no number
                // characters is all prefix, with an empty suffix.
                negativePrefix = nStart < 0 ? negative : negative.Substring(0, nStart);
                negativeSuffix = nStart < 0 ? "" : negative.Substring(nEnd);
            }
        }

        /// <summary>
        /// Returns a copy, so editing it leaves this format unchanged until the copy is passed back
        /// to setDecimalFormatSymbols.
        /// </summary>
        public virtual DecimalFormatSymbols getDecimalFormatSymbols() => (DecimalFormatSymbols)symbols.clone();
        public virtual void setDecimalFormatSymbols(DecimalFormatSymbols newSymbols) => symbols = (DecimalFormatSymbols)newSymbols.clone();
        public virtual int getGroupingSize() => groupingSize;
        /// <summary>
        /// A size of 0 or less turns grouping off in Append, whatever isGroupingUsed says.
        /// </summary>
        public virtual void setGroupingSize(int newValue) => groupingSize = newValue;
        public virtual string getPositivePrefix() => positivePrefix;
        public virtual void setPositivePrefix(string newValue) => positivePrefix = newValue;
        public virtual string getPositiveSuffix() => positiveSuffix;
        public virtual void setPositiveSuffix(string newValue) => positiveSuffix = newValue;
        public virtual string getNegativePrefix() => negativePrefix;
        public virtual void setNegativePrefix(string newValue) => negativePrefix = newValue;
        public virtual string getNegativeSuffix() => negativeSuffix;
        public virtual void setNegativeSuffix(string newValue) => negativeSuffix = newValue;

        /// <summary>
        /// Converting to decimal before negating lets long.MinValue become 9223372036854775808
        /// without overflow.
        /// </summary>
        public override StringBuffer format(long number, StringBuffer toAppendTo, FieldPosition pos)
            => Append(toAppendTo, number < 0, ((decimal)number < 0 ? -(decimal)number : number).ToString(System.Globalization.CultureInfo.InvariantCulture));

        public override StringBuffer format(double number, StringBuffer toAppendTo, FieldPosition pos)
        {
            // NaN gets the NaN text alone, with no prefix or suffix.
            if (double.IsNaN(number)) return toAppendTo.append(symbols.getNaN());
            // 1 / -0.0 is negative infinity, so negative zero takes the negative prefix, for
            // example "-0".
            bool negative = number < 0 || (number == 0 && 1 / number < 0);
            double abs = System.Math.Abs(number);
            if (double.IsInfinity(abs)) return toAppendTo.append((negative ? negativePrefix : positivePrefix) + symbols.getInfinity() + (negative ? negativeSuffix : positiveSuffix));
            // Below 7.9e27 the value is rounded half-even as a decimal: with two fraction digits,
            // 2.125 becomes "2.12" and 2.375 becomes "2.38". Math.Round on decimal accepts at most
            // 28 places, hence the cap. Larger values are written as whole numbers with "F0".
            string digits = abs < 7.9e27
                ? System.Math.Round((decimal)abs, System.Math.Min(getMaximumFractionDigits(), 28), MidpointRounding.ToEven).ToString(System.Globalization.CultureInfo.InvariantCulture)
                : abs.ToString("F0", System.Globalization.CultureInfo.InvariantCulture);
            return Append(toAppendTo, negative, digits);
        }

        // Writes the plain digits "123.4500" with the prefix, grouping, fraction limits and suffix.
        private StringBuffer Append(StringBuffer toAppendTo, bool negative, string digits)
        {
            int point = digits.IndexOf('.');
            string integer = point < 0 ? digits : digits.Substring(0, point);
            string fraction = point < 0 ? "" : digits.Substring(point + 1);
            // The fraction is cut to the maximum without rounding, its trailing zeros are dropped,
            // and it is padded back to the minimum.
            if (fraction.Length > getMaximumFractionDigits()) fraction = fraction.Substring(0, getMaximumFractionDigits());
            fraction = fraction.TrimEnd('0');
            if (fraction.Length < getMinimumFractionDigits()) fraction = fraction.PadRight(getMinimumFractionDigits(), '0');
            // Leading zeros are dropped and padded back only to the minimum, so under "#.##" the
            // value 0.5 prints ".5".
            integer = integer.TrimStart('0');
            if (integer.Length < getMinimumIntegerDigits()) integer = integer.PadLeft(getMinimumIntegerDigits(), '0');
            // When neither side has digits left, as for 0 under "#.##", a single "0" is written.
            if (integer.Length == 0 && fraction.Length == 0) integer = "0";
            StringBuilder sb = new StringBuilder(negative ? negativePrefix : positivePrefix);
            for (int i = 0; i < integer.Length; i++)
            {
                // A separator goes before each digit that has a multiple of the group size of
                // digits to its right: 1234567 gets separators at i = 1 and 4, giving "1,234,567".
                if (i > 0 && isGroupingUsed() && groupingSize > 0 && (integer.Length - i) % groupingSize == 0) sb.Append(symbols.getGroupingSeparator());
                sb.Append(integer[i]);
            }
            if (fraction.Length > 0) sb.Append(symbols.getDecimalSeparator()).Append(fraction);
            sb.Append(negative ? negativeSuffix : positiveSuffix);
            return toAppendTo.append(sb.ToString());
        }

        /// <summary>
        /// Reads a number at the position: a Long when it is whole and fits, else a Double; null and
        /// the error index set when no digits stand there.
        /// </summary>
        public override Number parse(string text, ParsePosition pos)
        {
            // The prefix, digit and suffix steps all advance this one index, which is written back
            // only on success.
            int i = pos.getIndex();
            bool negative = false;
            // The negative prefix is taken unless the positive prefix is at least as long and also
            // matches here; with "-" and "", the text "-5" reads as negative.
            if (negativePrefix.Length > 0 && string.CompareOrdinal(text, i, negativePrefix, 0, negativePrefix.Length) == 0
                && !(positivePrefix.Length >= negativePrefix.Length && string.CompareOrdinal(text, i, positivePrefix, 0, positivePrefix.Length) == 0))
            {
                negative = true;
                i += negativePrefix.Length;
            }
            else if (string.CompareOrdinal(text, i, positivePrefix, 0, positivePrefix.Length) == 0)
            {
                i += positivePrefix.Length;
            }
            StringBuilder digits = new StringBuilder();
            bool sawDigit = false, sawPoint = false;
            for (; i < text.Length; i++)
            {
                char c = text[i];
                // Only ASCII digits count. One decimal separator is accepted unless parsing
                // integers only, and grouping separators before it are skipped, so "1,234.5"
                // collects "1234.5".
                if (c >= '0' && c <= '9') { digits.Append(c); sawDigit = true; }
                else if (c == symbols.getDecimalSeparator() && !sawPoint && !isParseIntegerOnly()) { digits.Append('.'); sawPoint = true; }
                else if (c == symbols.getGroupingSeparator() && isGroupingUsed() && !sawPoint) { }
                else break;
            }
            // With no digits, the error index marks where reading stopped, the index stays
            // unchanged, and null is returned.
            if (!sawDigit)
            {
                pos.setErrorIndex(i);
                return null;
            }
            string suffix = negative ? negativeSuffix : positiveSuffix;
            // A missing suffix does not fail the parse; the suffix is consumed only when it is
            // present.
            if (suffix.Length > 0 && string.CompareOrdinal(text, i, suffix, 0, suffix.Length) == 0) i += suffix.Length;
            pos.setIndex(i);
            // TrimEnd('.') lets text with a trailing separator, such as "12.", parse as 12.
            decimal value = decimal.Parse(digits.ToString().TrimEnd('.'), System.Globalization.CultureInfo.InvariantCulture);
            if (negative) value = -value;
            // Whole values in long range become a Long, so "12.00" gives Long 12 and "12.50" gives
            // Double 12.5; negative zero comes back as a Double, not as Long 0.
            if (value == decimal.Truncate(value) && value >= long.MinValue && value <= long.MaxValue && !(negative && value == 0))
                return Long.valueOf((long)value);
            return new java.lang.Double((double)value);
        }
    }
}
