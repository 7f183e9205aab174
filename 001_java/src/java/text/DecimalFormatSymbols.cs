/*
 * Holds the characters and texts DecimalFormat writes and reads, taken from the NumberFormatInfo
 * of a locale's culture. Only the first character of each .NET separator and sign string is kept.
 * The infinity and NaN texts are fixed whatever the locale.
 */
using System;
using System.Globalization;
using java.util;

namespace java.text
{
    /// <summary>
    /// The characters a DecimalFormat writes and reads: decimal and grouping separators, minus
    /// sign, and the texts for infinity and NaN.
    /// </summary>
    [Serializable]
    public class DecimalFormatSymbols : java.lang.Object, java.lang.Cloneable.__Interface, java.io.Serializable
    {
        private char decimalSeparator;
        private char groupingSeparator;
        private char minusSign;
        private string infinity;
        private string naN;

        public DecimalFormatSymbols() : this(Locale.getDefault()) { }

        public DecimalFormatSymbols(Locale locale)
        {
            NumberFormatInfo info = locale.ToCultureInfo(true).NumberFormat;
            decimalSeparator = info.NumberDecimalSeparator[0];
            // An empty group separator falls back to ','.
            groupingSeparator = info.NumberGroupSeparator.Length > 0 ? info.NumberGroupSeparator[0] : ',';
            minusSign = info.NegativeSign[0];
            // Like the minus sign, these two texts have getters but no setters, so they keep their
            // constructor values.
            infinity = "\u221e";
            naN = "\ufffd";
        }

        public char getDecimalSeparator() => decimalSeparator;
        public void setDecimalSeparator(char c) => decimalSeparator = c;
        public char getGroupingSeparator() => groupingSeparator;
        public void setGroupingSeparator(char c) => groupingSeparator = c;
        public char getMinusSign() => minusSign;
        public string getInfinity() => infinity;
        public string getNaN() => naN;

        /// <summary>
        /// A memberwise copy is independent, because every field is a char or an immutable string.
        /// </summary>
        public override object clone() => MemberwiseClone();

        public override bool Equals(object obj) => obj is DecimalFormatSymbols s && s.decimalSeparator == decimalSeparator
            && s.groupingSeparator == groupingSeparator && s.minusSign == minusSign && s.infinity == infinity && s.naN == naN;

        /// <summary>
        /// Uses only the two separators, which Equals also compares, so equal objects hash alike;
        /// '.' (46) and ',' (44) give 46 * 37 + 44 = 1746.
        /// </summary>
        public override int GetHashCode() => decimalSeparator * 37 + groupingSeparator;
    }
}
