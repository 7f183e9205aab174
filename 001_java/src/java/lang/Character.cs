/*
 * Wraps one char value, compared by that value, and offers static tests and conversions on chars.
 * digit and forDigit convert between characters and values in radixes 2 to 36, with letters
 * standing for 10 to 35 in either case.
 */
using System;

namespace java.lang
{
    /// <summary>
    /// The Character class wraps a value of the primitive type char.
    /// </summary>
    [Serializable]
    public sealed class Character : Object, Comparable, IComparable
    {
        public const int MIN_RADIX = 2;
        public const int MAX_RADIX = 36;

        private readonly char value;

        public Character(char value) { this.value = value; }

        public char charValue() => value;

        public override bool Equals(object obj) => obj is Character c && c.value == value;
        public override int GetHashCode() => value;
        public override string ToString() => value.ToString();

        /// <summary>
        /// The difference of the two char values: 'a' compared with 'c' gives -2.
        /// </summary>
        public int compareTo(object o) => value - ((Character)o).value;
        public int CompareTo(object o) => compareTo(o);

        public static Character valueOf(char c) => new Character(c);
        public static string ToString(char c) => c.ToString();

        public static bool isDigit(char ch) => char.IsDigit(ch);
        /// <summary>
        /// Excludes these three space characters even though char.IsWhiteSpace accepts them.
        /// </summary>
        public static bool isWhitespace(char ch) => char.IsWhiteSpace(ch) && ch != '\u00a0' && ch != '\u2007' && ch != '\u202f';
        public static char toUpperCase(char ch) => char.ToUpperInvariant(ch);
        public static char toLowerCase(char ch) => char.ToLowerInvariant(ch);

        /// <summary>The value of the digit ch in the radix, or -1 if it is none.</summary>
        public static int digit(char ch, int radix)
        {
            // Letters count from 10 up, so 'f' is 15 and 'Z' is 35; other Unicode decimal digits
            // use their numeric value.
            int d = ch >= '0' && ch <= '9' ? ch - '0'
                : ch >= 'a' && ch <= 'z' ? ch - 'a' + 10
                : ch >= 'A' && ch <= 'Z' ? ch - 'A' + 10
                : char.IsDigit(ch) ? (int)char.GetNumericValue(ch) : -1;
            // A value not below the radix gives -1, so digit('8', 8) returns -1; so does a radix
            // outside 2 to 36.
            return radix >= MIN_RADIX && radix <= MAX_RADIX && d < radix ? d : -1;
        }

        public static char forDigit(int digit, int radix)
        {
            if (digit >= radix || digit < 0 || radix < MIN_RADIX || radix > MAX_RADIX) return '\0';
            // Values from 10 up become lowercase letters: forDigit(11, 16) is 'b'.
            return digit < 10 ? (char)('0' + digit) : (char)('a' - 10 + digit);
        }
    }
}
