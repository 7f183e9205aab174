/*
 * Wraps an int as an immutable object and supplies the static parsing, formatting and bit helpers
 * for int. Parsing and decoding are handed to Long with int bounds and the result is narrowed, so
 * one routine checks digits and range for both types. valueOf shares one object for each value
 * from -128 to 127.
 */
using System;

namespace java.lang
{
    /// <summary>
    /// The Integer class wraps a value of the primitive type int.
    /// </summary>
    [Serializable]
    public sealed class Integer : Number, Comparable, IComparable
    {
        public const int MAX_VALUE = int.MaxValue;
        public const int MIN_VALUE = int.MinValue;
        public const int SIZE = 32;
        public static readonly Class TYPE = (Class)Class.getPrimitiveClass("int");

        private readonly int value;

        public Integer(int value) { this.value = value; }

        public Integer(string s) : this(parseInt(s, 10)) { }

        public override int intValue() => value;
        public override long longValue() => value;
        public override float floatValue() => value;
        public override double doubleValue() => value;

        public override bool Equals(object obj) => obj is Integer i && i.value == value;
        public override int GetHashCode() => value;
        public override string ToString() => ToString(value);

        public int compareTo(object o) => compareTo((Integer)o);
        /// <summary>
        /// Compares instead of subtracting, so 5 against MIN_VALUE gives 1 rather than an
        /// overflowed difference.
        /// </summary>
        public int compareTo(Integer other) => value < other.value ? -1 : (value == other.value ? 0 : 1);
        public int CompareTo(object o) => compareTo(o);

        public static int parseInt(string s) => parseInt(s, 10);

        /// <summary>
        /// Parses an optional sign and digits of the radix; anything else, or a value out of range,
        /// throws NumberFormatException.
        /// </summary>
        public static int parseInt(string s, int radix)
        {
            long v = Long.parse(s, radix, MIN_VALUE, MAX_VALUE);
            // The cast cannot lose bits, because Long.parse already rejected anything outside
            // MIN_VALUE to MAX_VALUE.
            return (int)v;
        }

        /// <summary>
        /// The index is shifted by 128: valueOf(-128) returns Cache[0] and valueOf(127) returns
        /// Cache[255], so a value in that range always yields the same object.
        /// </summary>
        public static Integer valueOf(int i) => i >= -128 && i <= 127 ? Cache[i + 128] : new Integer(i);
        public static Integer valueOf(string s) => valueOf(parseInt(s, 10));
        public static Integer valueOf(string s, int radix) => valueOf(parseInt(s, radix));

        private static readonly Integer[] Cache = CreateCache();
        private static Integer[] CreateCache()
        {
            Integer[] cache = new Integer[256];
            for (int i = 0; i < cache.Length; i++) cache[i] = new Integer(i - 128);
            return cache;
        }

        /// <summary>
        /// Reuses Long.decode with int bounds, so "0x7FFFFFFF" is accepted but "0x80000000" throws.
        /// </summary>
        public static Integer decode(string nm) => valueOf((int)Long.decode(nm, MIN_VALUE, MAX_VALUE));

        public static string ToString(int i) => i.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string ToString(int i, int radix) => Long.ToString(i, radix);
        public static string toString(int i) => ToString(i);
        public static string toString(int i, int radix) => ToString(i, radix);
        /// <summary>
        /// Convert.ToString writes a negative value in two's complement and in lower case, so -1
        /// gives ffffffff.
        /// </summary>
        public static string toHexString(int i) => Convert.ToString(i, 16);

        public static int numberOfLeadingZeros(int i)
        {
            // Zero is answered first because shifting zero never sets the top bit, so the loop
            // would not end.
            if (i == 0) return 32;
            int n = 0;
            // Counts left shifts until the top bit is set: 1 needs 31 shifts and any negative
            // value needs none.
            for (uint u = (uint)i; (u & 0x80000000u) == 0; u <<= 1) n++;
            return n;
        }
    }
}
