/*
 * Defines a millisecond-based breakdown of a time span and a number formatter for integers and
 * doubles. NumberFormatter builds a .NET custom format string on every format call from its
 * prefix, suffix, grouping and fraction-digit settings. It formats the absolute value and
 * expresses the sign only through the chosen prefix and suffix. Parsing uses the same cloned
 * NumberFormatInfo, with NumberStyles fixed at construction by the ValueType. formatObject and
 * parseObject convert between text and boxed java Long or Double values.
 */
using System;
using System.Globalization;
using System.Text;

using java;

using dramevel.ip.bi.@base.service.formatter;

namespace dramevel.ip.bi.@base.application.formatter.impl.csharp
{
    public struct CustomTimeSpan
    {
        public readonly long InputMilliSeconds;
        public readonly long Hours;
        public readonly long Minutes;
        public readonly long Seconds;
        public readonly long Days;
        public readonly double TotalHours;

        /// <summary>
        /// Integer division splits the milliseconds into whole days, hour of the day, minute of the
        /// hour and second of the minute. For example, 90061000 ms gives Days 1, Hours 1, Minutes
        /// 1, Seconds 1 and TotalHours of about 25.0169.
        /// </summary>
        public CustomTimeSpan(long milliSeconds)
        {
            this.InputMilliSeconds = milliSeconds;
            this.Days = this.InputMilliSeconds/(1000*60*60*24);
            this.Hours = this.InputMilliSeconds/(1000*60*60)%24;
            this.Minutes = this.InputMilliSeconds/(1000*60)%60;
            this.Seconds = this.InputMilliSeconds%(1000*60)/1000;
            this.TotalHours = this.InputMilliSeconds*(1.0/3600000);
        }

        /// <summary>
        /// Negative input gives negative fields, because C# integer division and % truncate toward
        /// zero; -90061000 gives -1 for each part.
        /// </summary>
        public CustomTimeSpan Negate()
        {
            return new CustomTimeSpan(-this.InputMilliSeconds);
        }
    }

    public class NumberFormatter : java.lang.Object, INumberFormatterBase
    {
        private @base.ValueType valueType;

        private char decimalSymbol;

        private char groupingSymbol;

        private string positivePrefix = "";

        private string negativePrefix = "-";

        private string positiveSuffix = "";

        private string negativeSuffix = "";

        /// <summary>
        /// These defaults give grouping on with one to four fraction digits. They shape formatting
        /// only; parsing depends on mNumberStyles alone.
        /// </summary>
        private bool isGrouped = true;

        private int minFracDigits = 1;

        private int maxFracDigits = 4;

        private NumberFormatInfo mNumberFormatInfo = null;

        private NumberStyles mNumberStyles;

        public NumberFormatter(@base.ValueType valueType, char decimalSymbol, char groupingSymbol)
        {
            this.valueType = valueType;
            this.decimalSymbol = decimalSymbol;
            this.groupingSymbol = groupingSymbol;

            // Clones the current culture's info because CurrentInfo is shared and may be
            // read-only, while the clone is writable. Group sizes and other settings start from
            // the culture that is current at construction.
            this.mNumberFormatInfo = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();

            this.mNumberFormatInfo.NumberDecimalSeparator = decimalSymbol + "";
            this.mNumberFormatInfo.NumberGroupSeparator = groupingSymbol + "";

            // Integer parsing permits no decimal point, so "1.5" fails. Signs may lead or trail,
            // and the grouping symbol is accepted. Double parsing adds the decimal point and
            // exponent, and any other ValueType falls back to NumberStyles.Number.
            if (valueType == @base.ValueType.INTEGER)
            {
                this.mNumberStyles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite
                    | NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign
                    | NumberStyles.AllowThousands;
            }
            else if (valueType == @base.ValueType.DOUBLE)
            {
                this.mNumberStyles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite
                            | NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign
                            | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands
                            | NumberStyles.AllowExponent;
            }
            else
            {
                this.mNumberStyles = NumberStyles.Number;
            }
        }

        public string format(long l)
        {
            long value = l;
            if (value < 0)
            {
                value = value * (-1);
            }
            // Formats the magnitude and lets the mask supply the sign. The mask flags mean
            // positive when l >= 0, zero-based only for 0, and no fraction part. For example,
            // -1234 with default settings and group size 3 gives the mask "-###,###" and the text
            // "-1,234".
            return value.ToString(this.createFormatterMask(l >= 0, l == 0, true), this.mNumberFormatInfo);
        }

        public string format(double d)
        {
            double value = d;
            if (value < 0)
            {
                value = value * (-1);
            }
            // Magnitudes below 1 are treated as zero-based, so they keep a leading '0'
            // placeholder; '#' alone would print nothing before the decimal point. For example,
            // 0.5 uses "0.0###" and gives "0.5", while 1234.5 uses "###,###.0###" and gives
            // "1,234.5".
            return value.ToString(this.createFormatterMask(d >= 0, d > -1 && d < 1, false), this.mNumberFormatInfo);
        }

        public double parseDouble(string s)
        {
            try
            {
                return double.Parse(s, this.mNumberStyles, this.mNumberFormatInfo);
            }
            catch (Exception)
            {
                throw new ParseException();
            }
        }

        public long parseInteger(string s)
        {
            try
            {
                return long.Parse(s, this.mNumberStyles, this.mNumberFormatInfo);
            }
            catch (Exception)
            {
                throw new ParseException();
            }
        }

        public int getGroupingSize()
        {
            // Returns only the first group size. setGroupingSize replaces the whole array with a
            // single size.
            return this.mNumberFormatInfo.NumberGroupSizes[0];
        }

        public int getMaximumFractionDigits()
        {
            return this.maxFracDigits;
        }

        public int getMinimumFractionDigits()
        {
            return this.minFracDigits;
        }

        public string getNegativePrefix()
        {
            return this.negativePrefix;
        }

        public string getNegativeSuffix()
        {
            return this.negativeSuffix;
        }

        public string getPositivePrefix()
        {
            return this.positivePrefix;
        }

        public string getPositiveSuffix()
        {
            return this.positiveSuffix;
        }

        public bool isGroupingUsed()
        {
            return this.isGrouped;
        }

        /// <summary>
        /// In a .NET custom format the comma only switches grouping on, so this size, not the
        /// number of '#' in the mask, decides how many digits each group holds.
        /// </summary>
        public void setGroupingSize(int i)
        {
            this.mNumberFormatInfo.NumberGroupSizes = new int[] { i };
        }

        public void setGroupingUsed(bool b)
        {
            this.isGrouped = b;
        }

        public void setMaximumFractionDigits(int i)
        {
            this.maxFracDigits = i;
        }

        public void setMinimumFractionDigits(int i)
        {
            this.minFracDigits = i;
        }

        public void setNegativePrefix(string s)
        {
            this.negativePrefix = s;
        }

        public void setNegativeSuffix(string s)
        {
            this.negativeSuffix = s;
        }

        public void setPositivePrefix(string s)
        {
            this.positivePrefix = s;
        }

        public void setPositiveSuffix(string s)
        {
            this.positiveSuffix = s;
        }

        /// <summary>
        /// Formats the boxed numbers parseObject gives back; other types give null.
        /// </summary>
        public string formatObject(object o)
        {
            // Integer values are widened to long through Number.longValue and formatted without a
            // fraction part.
            if (o is java.lang.Long || o is java.lang.Integer)
            {
                return this.format(((java.lang.Number)o).longValue());
            }
            if (o is java.lang.Double)
            {
                return this.format(((java.lang.Double)o).doubleValue());
            }
            return null;
        }

        public object parseObject(string source)
        {
            // INTEGER produces a boxed Long. Every other ValueType, DOUBLE included, produces a
            // Double.
            if (this.valueType == @base.ValueType.INTEGER)
            {
                return new java.lang.Long(parseInteger(source));
            }
            else
            {
                return new java.lang.Double(parseDouble(source));
            }
        }

        /// <summary>
        /// Builds the mask as prefix, integer part, optional fraction, suffix. The integer part is
        /// a single '0' when grouping is off, the group size is 1 or less, or the value is
        /// zero-based; otherwise it is two runs of '#' joined by a comma. Passing true for the
        /// third flag omits the fraction. The prefix and suffix are appended unquoted, so any
        /// format characters in them act as placeholders.
        /// </summary>
        internal string createFormatterMask(bool isPositive, bool isZeroBased, bool isDecimal)
        {
            int groupingSize = getGroupingSize();

            StringBuilder sb = new StringBuilder();

            string preFix;

            if (isPositive)
            {
                preFix = getPositivePrefix();
            }
            else
            {
                preFix = getNegativePrefix();
            }

            if (preFix != null && !preFix.Equals(""))
            {
                sb.Append(preFix);
            }

            if (isGroupingUsed() && groupingSize > 1)
            {
                if (isZeroBased)
                {
                    sb.Append('0');
                }
                else
                {
                    createDigitGroup(sb, groupingSize, '#');
                    sb.Append(',');
                    createDigitGroup(sb, groupingSize, '#');
                }
            }
            else
            {
                sb.Append('0');
            }

            // Writes minFracDigits '0' placeholders and then maxFracDigits minus minFracDigits '#'
            // placeholders. With 1 and 4 this gives ".0###": at least one digit is shown, and
            // values are rounded to four places.
            if (!isDecimal)
            {
                sb.Append('.');
                createDigitGroup(sb, this.minFracDigits, '0');
                createDigitGroup(sb, this.maxFracDigits - this.minFracDigits, '#');
            }

            string postFix;

            if (isPositive)
            {
                postFix = getPositiveSuffix();
            }
            else
            {
                postFix = getNegativeSuffix();
            }

            if (postFix != null && !postFix.Equals(""))
            {
                sb.Append(postFix);
            }

            return sb.ToString();
        }

        internal void createDigitGroup(StringBuilder sb, int size, char character)
        {
            // A size of zero or less appends nothing, for example when the maximum fraction digits
            // are below the minimum.
            for (int loop = 0; loop < size; loop++)
            {
                sb.Append(character);
            }
        }
    }
}
