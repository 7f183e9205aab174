/*
 * Boxes a double as the Java Double type, mapping Java semantics onto System.Double. Parsing trims
 * the text, handles the Java NaN and Infinity spellings itself, and otherwise uses
 * invariant-culture System.Double.Parse, turning errors into NumberFormatException; parseDouble
 * and valueOf share that path. Comparison and equality treat NaN as equal to itself, and compare
 * orders it above every other value. toHexString builds Java's hexadecimal text from the bit
 * pattern, and doubleToLongBits and longBitsToDouble convert through BitConverter with special
 * handling for infinities and NaN.
 */
using System;
using System.Globalization;
using IKVM.Attributes;
using ikvm.runtime;

namespace java.lang
{
 	[Serializable()]
 	public sealed class Double : Number, Comparable, IComparable
 	{
        new public static Class TYPE;

        public static readonly double MAX_VALUE;
        public static double MIN_VALUE;
        public static double NaN;
        public static double NEGATIVE_INFINITY;
        public static double POSITIVE_INFINITY;
        private double mDouble;

        /// <summary>
        /// Resolves the Class by name on every access; nothing is cached.
        /// </summary>
        public static Class @class
        {
            get
            {
                return Class.forName(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Double");
            }
        }

        static Double()
        {
            MAX_VALUE = System.Double.MaxValue;
            // MIN_VALUE is System.Double.Epsilon, the smallest positive subnormal value, not the
            // most negative double.
            MIN_VALUE = System.Double.Epsilon;
            NaN = System.Double.NaN;
            NEGATIVE_INFINITY = System.Double.NegativeInfinity;
            POSITIVE_INFINITY = System.Double.PositiveInfinity;
            // TYPE is the primitive double class, distinct from the Class of this wrapper that
            // @class returns.
            TYPE = (Class)Class.getPrimitiveClass("double");
        }

        public Double(double value)
        {
            mDouble = value;
        }

        public Double(System.String s)
        {
            if (s == null)
            {
                throw new NumberFormatException("The specified string is null.");
            }
            // Surrounding whitespace is removed before parsing, and the trimmed text is also what
            // the overflow branch compares.
            s = s.Trim();
            try
            {
                mDouble = System.Double.Parse(s, CultureInfo.InvariantCulture);
            }
            catch (FormatException e)
            {
                throw new NumberFormatException(e.Message);
            }
            catch (OverflowException)
            {
                // An out-of-range value maps to MaxValue or MinValue only when s matches the
                // invariant text of plus or minus MAX_VALUE exactly. Any other overflow becomes an
                // infinity whose sign is chosen by a leading minus.
                if (s.Equals(ToString(MAX_VALUE)))
                {
                    mDouble = System.Double.MaxValue;
                }
                else if (s.Equals(ToString(-MAX_VALUE)))
                {
                    mDouble = System.Double.MinValue;
                }
                else if (s.StartsWith("-"))
                {
                    mDouble = System.Double.NegativeInfinity;
                }
                else
                {
                    mDouble = System.Double.PositiveInfinity;
                }
            }
        }

        public override byte byteValue()
        {
            // Truncates to int and keeps the low eight bits, like the casts in the other conversions.
            return unchecked((byte)(int)mDouble);
        }

        public static int compare(double d1, double d2)
        {
            // Double.Equals returns true for two NaNs, unlike ==, so these tests pick out NaN. NaN
            // counts as equal to NaN and greater than anything else, so compare(NaN, 1.0) is 1;
            // the remaining cases use double.CompareTo.
            if (d1.Equals(System.Double.NaN) && d2.Equals(System.Double.NaN))
            {
                return 0;
            }
            else if (d1.Equals(System.Double.NaN))
            {
                return 1;
            }
            else if (d2.Equals(System.Double.NaN))
            {
                return -1;
            }
            return d1.CompareTo(d2);
        }

        [NameSig("compareTo", "(D)I")]
        [Modifiers(Modifiers.Public)]
        public int CompareTo(double anotherDouble)
        {
            return compare(this.doubleValue(), anotherDouble);
        }

        [NameSig("compareTo", "(Ljava.lang.Double;)I")]
        [Modifiers(Modifiers.Public)]
        public int CompareTo(Double anotherDouble)
        {
            return compare(this.doubleValue(), anotherDouble.doubleValue());
        }

        /// <summary>
        /// Lower-case entry point that forwards to the object overload.
        /// </summary>
        public int compareTo(object o) => CompareTo(o);

        [NameSig("compareTo", "(Ljava.lang.Object;)I")]
        [Modifiers(Modifiers.Public)]
        public int CompareTo(object o)
        {
            // Accepts a boxed double or a Double; null throws NullPointerException and any other
            // type throws ClassCastException.
            if (o == null)
            {
                throw new NullPointerException();
            }
            else if (o is double)
            {
                return CompareTo((double)o);
            }
            else if (o is Double)
            {
                return CompareTo(((Double)o).doubleValue());
            }
            else
            {
                throw new ClassCastException();
            }
        }

        public static long doubleToRawLongBits(double value)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public override double doubleValue()
        {
            return mDouble;
        }

        [NameSig("equals", "(Ljava.lang.Object;)Z")]
        [Modifiers(Modifiers.Public)]
        public override bool Equals(object obj)
        {
            bool b = false;
            // Equal when both values are NaN or when == holds, so 0.0 and -0.0 count as equal
            // here; a non-Double argument yields false.
            if (obj != null && obj is Double)
            {
                Double doubleToCompare = ((Double)obj);
                if (System.Double.IsNaN(mDouble) && System.Double.IsNaN(doubleToCompare.doubleValue()))
                {
                    return true;
                }
                else if (mDouble == doubleToCompare.doubleValue())
                {
                    return true;
                }
            }
            return b;
        }

        public override float floatValue()
        {
            return (float)mDouble;
        }

        [NameSig("hashCode", "()I")]
        [Modifiers(Modifiers.Public)]
        public override int GetHashCode()
        {
            return mDouble.GetHashCode();
        }

        public override int intValue()
        {
            return (int)mDouble;
        }

        public bool isInfinite()
        {
            return System.Double.IsInfinity(mDouble);
        }

        public static bool isInfinite(double v)
        {
            return System.Double.IsInfinity(v);
        }

        public bool isNaN()
        {
            return System.Double.IsNaN(mDouble);
        }

        public static bool isNaN(double v)
        {
            return System.Double.IsNaN(v);
        }

        public override long longValue()
        {
            return (long)mDouble;
        }

 		public static double parseDouble(string s)
        {
            // Goes through valueOf, so trimming and the NaN and Infinity spellings apply; a null
            // string throws NullPointerException.
            return valueOf(s).doubleValue();
        }

 		public override short shortValue()
        {
            return (short)mDouble;
        }

        [NameSig("toString", "()Ljava.lang.String;")]
        [Modifiers(Modifiers.Public)]
        public override string ToString()
        {
            return ToString(mDouble);
        }

        [NameSig("toString", "(D)Ljava.lang.String;")]
        [Modifiers(Modifiers.Public | Modifiers.Static)]
        public static string ToString(double d)
        {
            // Uses invariant-culture formatting so the decimal point does not depend on the
            // current culture.
            return d.ToString(CultureInfo.InvariantCulture);
        }

        public static string toHexString(double d)
        {
            // d != d holds only for NaN.
            if (d != d)
            {
                return "NaN";
            }
            if (d == POSITIVE_INFINITY)
            {
                return "Infinity";
            }
            if (d == NEGATIVE_INFINITY)
            {
                return "-Infinity";
            }
            // Splits the IEEE 754 bits: bit 63 is the sign, bits 52 to 62 the biased exponent, and
            // bits 0 to 51 the mantissa.
            long x = doubleToLongBits(d);
            bool sign = (x & long.MinValue) != 0;
            long exp = (x & 0x7ff0000000000000L) >> 52;
            long man = (x & 0x000fffffffffffffL);
            // Both fields zero means +0.0 or -0.0.
            if (exp == 0 && man == 0)
            {
                if (!sign)
                    return "0x0.0p0";
                else
                    return "-0x0.0p0";
            }
            StringBuilder result = new StringBuilder(10);
            if (sign)
            {
                result.append("-0x");
            }
            else
            {
                result.append("0x");
            }
            // A zero exponent field marks a subnormal, written as 0.<mantissa>p-1022; normal
            // values use 1.<mantissa> with the exponent unbiased by subtracting 1023.
            if (exp == 0)
            {
                result.append("0.");
                int len = 13;
                // Trailing zero hex digits are dropped, and len tracks how many of the 13 mantissa
                // digits remain so that leading zeros can be padded back.
                while (man != 0 && (man & 0xf) == 0)
                {
                    man >>= 4;
                    len--;
                }
                string manPart = Long.toHexString(man);
                if (man != 0)
                {
                    if (len > manPart.Length)
                    {
                        int count = len - manPart.Length;
                        while (count-- != 0)
                            result.append('0');
                    }
                }
                result.append(manPart);
                result.append("p-1022");
            }
            else
            {
                result.append("1.");
                int len = 13;
                // Example: 1 + 2^-52 has man 1, len stays 13 and manPart is "1", so twelve zeros
                // are written first, giving 0x1.0000000000001p0. For 1.5, twelve zero digits are
                // stripped and the result is 0x1.8p0.
                while (man != 0 && (man & 0xf) == 0)
                {
                    man >>= 4;
                    len--;
                }
                string manPart = Long.toHexString(man);
                // With man zero, as for 1.0 (exponent field 1023), no padding is added and the
                // digit is the single 0, giving 0x1.0p0.
                if (man != 0)
                {
                    if (len > manPart.Length)
                    {
                        int count = len - manPart.Length;
                        while (count-- != 0)
                            result.append('0');
                    }
                }
                result.append(manPart);
                result.append('p');
                result.append(Long.ToString(exp - 1023));
            }
            return result.ToString();
        }

        public static Double valueOf(string s)
        {
            if (s == null)
            {
                throw new NullPointerException("The specified string is null.");
            }
            s = s.Trim();
            Double d;
            // Java spellings are matched before parsing, including signed NaN, so they map
            // straight to the constants.
            if ((s == "NaN") || (s == "+NaN") || (s == "-NaN"))
            {
                d = new Double(System.Double.NaN);
            }
            else if ((s == "Infinity") || (s == "+Infinity"))
            {
                d = new Double(System.Double.PositiveInfinity);
            }
            else if (s == "-Infinity")
            {
                d = new Double(System.Double.NegativeInfinity);
            }
            else
            {
                try
                {
                    d = new Double(s);
                }
                catch (FormatException)
                {
                    throw new NumberFormatException();
                }
            }
            return d;
        }

        public static Double valueOf(double d)
        {
            return new Double(d);
        }

        public static long doubleToLongBits(double value)
        {
            // Infinities return their bit patterns directly, and every NaN collapses to the single
            // pattern 0x7ff8000000000000L; other values keep the raw bits from BitConverter.
            if (value == POSITIVE_INFINITY)
            {
                return 0x7ff0000000000000L;
            }
            if (value == NEGATIVE_INFINITY)
            {
                return unchecked((long)0xfff0000000000000L);
            }
            if (isNaN(value))
            {
                return 0x7ff8000000000000L;
            }
            return BitConverter.DoubleToInt64Bits(value);

        }

		public static double longBitsToDouble(long p)
        {
            if (p == 0x7ff0000000000000L)
            {
                return POSITIVE_INFINITY;
            }
            if (p == unchecked((long)0xfff0000000000000L))
            {
                return NEGATIVE_INFINITY;
            }
            long t1 = 0x7ff0000000000001L;
            long t2 = 0x7fffffffffffffffL;
            long t3 = unchecked((long)0xfff0000000000000L);
            long t4 = unchecked((long)0xffffffffffffffffL);
            // Patterns strictly between t1 and t2, or strictly between t3 and t4, come back as the
            // NaN constant; all others go through BitConverter.
            if ((p > t1 && p < t2) || (p > t3 && p < t4))
            {
                return NaN;
            }
            return BitConverter.Int64BitsToDouble(p);

        }
    }
}
