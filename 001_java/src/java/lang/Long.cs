/*
 * Wraps a long as an immutable object and holds the parsing and radix formatting that Integer
 * reuses. parse does the real work for parseLong, Integer.parseInt and both decode methods: it
 * accumulates in decimal and checks the caller's bounds. decode only strips a sign and a radix
 * prefix before calling it.
 */
using System;
using System.Text;

namespace java.lang
{
    /// <summary>
    /// The Long class wraps a value of the primitive type long.
    /// </summary>
    [Serializable]
    public sealed class Long : Number, Comparable, IComparable
    {
        public const long MAX_VALUE = long.MaxValue;
        public const long MIN_VALUE = long.MinValue;
        public const int SIZE = 64;
        public static readonly Class TYPE = (Class)Class.getPrimitiveClass("long");

        private readonly long value;

        public Long(long value) { this.value = value; }

        public Long(string s) : this(parseLong(s, 10)) { }

        public override int intValue() => (int)value;
        public override long longValue() => value;
        public override float floatValue() => value;
        public override double doubleValue() => value;

        public override bool Equals(object obj) => obj is Long l && l.value == value;
        /// <summary>
        /// Folds the high 32 bits onto the low 32 with an unsigned shift; for 1L &lt;&lt; 32 the
        /// result is 1.
        /// </summary>
        public override int GetHashCode() => (int)(value ^ (long)((ulong)value >> 32));
        public override string ToString() => ToString(value);

        public int compareTo(object o) => compareTo((Long)o);
        public int compareTo(Long other) => value < other.value ? -1 : (value == other.value ? 0 : 1);
        public int CompareTo(object o) => compareTo(o);

        public static long parseLong(string s) => parseLong(s, 10);
        public static long parseLong(string s, int radix) => parse(s, radix, MIN_VALUE, MAX_VALUE);

        public static Long valueOf(long l) => new Long(l);
        public static Long valueOf(string s) => new Long(parseLong(s, 10));
        public static Long valueOf(string s, int radix) => new Long(parseLong(s, radix));

        public static string ToString(long l) => l.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string toString(long l) => ToString(l);
        public static string toHexString(long l) => Convert.ToString(l, 16);

        public static string ToString(long l, int radix)
        {
            // An unsupported radix falls back to 10 instead of throwing.
            if (radix < 2 || radix > 36) radix = 10;
            if (l == 0) return "0";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            bool negative = l < 0;
            while (l != 0)
            {
                // The remainder carries the sign of l, so its absolute value is the digit, and
                // working on negative l this way also handles MIN_VALUE. Example: -10 in radix 16
                // leaves remainder -10, which gives digit a and the result -a.
                int digit = (int)System.Math.Abs(l % radix);
                sb.Insert(0, Character.forDigit(digit, radix));
                l /= radix;
            }
            if (negative) sb.Insert(0, '-');
            return sb.ToString();
        }

        /// <summary>
        /// Parses an optional sign and digits of the radix into a value between min and max, or
        /// throws NumberFormatException.
        /// </summary>
        internal static long parse(string s, int radix, long min, long max)
        {
            if (s == null) throw new NumberFormatException("null");
            if (radix < 2 || radix > 36) throw new NumberFormatException("radix " + radix + " out of range");
            int i = 0;
            bool negative = false;
            if (s.Length > 0 && (s[0] == '-' || s[0] == '+'))
            {
                negative = s[0] == '-';
                i = 1;
            }
            // This rejects a string that is empty or holds only a sign.
            if (i >= s.Length) throw NumberFormatException.forInputString(s);
            // decimal holds result * radix without overflow even past the range of long.
            decimal result = 0;
            for (; i < s.Length; i++)
            {
                int digit = Character.digit(s[i], radix);
                if (digit < 0) throw NumberFormatException.forInputString(s);
                result = result * radix + digit;
                // Stops once the magnitude passes max + 1. The extra one lets the most negative
                // value through: 9223372036854775808 equals max + 1 and becomes MIN_VALUE after
                // negation.
                if (result > (decimal)max + 1) throw NumberFormatException.forInputString(s);
            }
            if (negative) result = -result;
            // Catches what the loop allowed: with Integer's bounds, 2147483648 equals max + 1 but
            // is not negated, so it throws here.
            if (result < min || result > max) throw NumberFormatException.forInputString(s);
            return (long)result;
        }

        /// <summary>Reads decimal, hexadecimal (0x, 0X, #) and octal (leading 0) numbers.</summary>
        internal static long decode(string nm, long min, long max)
        {
            if (nm == null) throw new NullPointerException();
            int i = 0;
            string sign = "";
            // The sign is kept apart and put back before parsing, so "-0x1F" becomes parse("-1F",
            // 16), which gives -31.
            if (nm.StartsWith("-") || nm.StartsWith("+")) { sign = nm.Substring(0, 1); i = 1; }
            int radix = 10;
            if (string.CompareOrdinal(nm, i, "0x", 0, 2) == 0 || string.CompareOrdinal(nm, i, "0X", 0, 2) == 0) { radix = 16; i += 2; }
            else if (string.CompareOrdinal(nm, i, "#", 0, 1) == 0) { radix = 16; i++; }
            else if (string.CompareOrdinal(nm, i, "0", 0, 1) == 0 && nm.Length > i + 1) { radix = 8; i++; }
            string digits = nm.Substring(i);
            // Rejects a second sign after the prefix, as in "0x-5".
            if (digits.StartsWith("-") || digits.StartsWith("+")) throw new NumberFormatException("Sign character in wrong position");
            return parse(sign + digits, radix, min, max);
        }
    }
}
