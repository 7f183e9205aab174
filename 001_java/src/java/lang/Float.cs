/*
 * Wraps a single float as a Java-style number object, with parsing, comparison, conversion between
 * floats and their bit patterns, and narrowing accessors. The static constructor fills the
 * constant fields, which parsing, bit conversion and infinity checks read. Each instance keeps its
 * value in mFloat. Text goes through valueOf, which catches the NaN and Infinity spellings, and
 * then through the string constructor, which trims the text, strips a trailing f and parses with
 * the invariant culture. compare orders values relationally and falls back to floatToIntBits for
 * zeros and NaN, and every CompareTo overload routes through it.
 */
using System;
using System.Globalization;

namespace java.lang
{
    // Referenced classes of package java.lang:
    //            Object, Number, Comparable

    #pragma warning disable CS8618
    #pragma warning disable CS8602
    
    public sealed class Float: Number, Comparable, System.IComparable {

        /// <summary>
        /// This is looked up by name through Class.forName on every read. It is the wrapper class,
        /// unlike TYPE, which holds the primitive float class.
        /// </summary>
        public static Class @class
        {
            get { return Class.forName(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Float"); }
        }

        /// <summary>
        /// Runs once before the type is first used, so the constant fields are set before any
        /// parsing or comparison reads them.
        /// </summary>
        static Float() {
            NEGATIVE_INFINITY = Single.NegativeInfinity;
            POSITIVE_INFINITY = Single.PositiveInfinity;
            NaN = Single.NaN;
            MAX_VALUE = Single.MaxValue;
            // Set to Single.Epsilon, the smallest positive float, not the most negative finite
            // one.
            MIN_VALUE = Single.Epsilon;
            TYPE = (Class) Class.getPrimitiveClass("float");
        }

        public Float(double value) {
            // Narrowing cast; values beyond float range become infinity and extra precision is
            // rounded away.
            this.mFloat = (float) value;
        }

        public Float(float value) {
            this.mFloat = value;
        }

        /// <summary>
        /// Null throws NullPointerException and blank text throws NumberFormatException; text is
        /// trimmed first.
        /// </summary>
        public Float(string s) {
            if (s == null)
            {
                throw new NullPointerException("The specified string is null.");
            }
            s = s.Trim();
            if (s.Length == 0)
            {
                throw new NumberFormatException("The specified string is empty.");
            }
            // Only a lowercase trailing "f" is removed; "1.5F" goes to Single.Parse unchanged.
            if (s.EndsWith("f"))
            {
                s = s.Substring(0, s.Length - 1);
            }
            try
            {
                // The invariant culture fixes the decimal separator as "." whatever the current
                // culture is.
                this.mFloat = Single.Parse(s, CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                // Reached only if Parse reports overflow. Text equal to the printed MAX_VALUE, or
                // to its negation, keeps the finite extreme. Any other overflowing text becomes an
                // infinity, signed by a leading "-".
                if (s.Equals(Float.ToString(Float.MAX_VALUE)))
                {
                    this.mFloat = Single.MaxValue;
                }
                else if (s.Equals(Float.ToString(-Float.MAX_VALUE)))
                {
                    this.mFloat = Single.MinValue;
                }
                else if (s.StartsWith("-"))
                {
                    this.mFloat = Single.NegativeInfinity;
                }
                else
                {
                    this.mFloat = Single.PositiveInfinity;
                }
            }
            catch (FormatException)
            {
                // Callers see the Java exception type for badly formatted text, not the .NET one.
                throw new NumberFormatException("The specified string has bad format.");
            }
        }

        public override sealed byte byteValue() {
            // Narrowing cast; the result for out-of-range or NaN values depends on the .NET
            // conversion.
            return (byte) this.mFloat;
        }

        /// <summary>
        /// Ordinary values use relational order; zeros and NaN fall through to compare their bit
        /// patterns.
        /// </summary>
        public static int compare(float f1, float f2) {
		   if (f1 < f2) {
			   return -1;
		   } else if (f1 > f2) {
			   return 1;
		   }
		   else if (((f1 == f2) && (0f != f1))) {
			   return 0;
		   } else {
			   // Example: compare(-0f, 0f) gives f1b 0x80000000, a negative int, and f2b 0, so it
			   // returns -1. compare(NaN, 1f) sets 0x7FC00000 against 0x3F800000 and returns 1.
			   int f1b = Float.floatToIntBits(f1);
			   int f2b = Float.floatToIntBits(f2);
			   // Every NaN maps to the same bits through floatToIntBits, so two NaNs compare equal
			   // here.
			   if ((f1b != Float.floatToIntBits(f2))) {
				   if (f1b < f2b) {
					   return -1;
				   }
				   return 1;
			   }
			   return 0;
		   }
        }

[IKVM.Attributes.NameSigAttribute("compareTo", "(F)I")][IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public int CompareTo(float anotherFloat) {
            // Because this goes through compare, NaN sorts above every other value and -0f sorts
            // below 0f.
            return Float.compare(this.floatValue(), anotherFloat);
        }

[IKVM.Attributes.NameSigAttribute("compareTo", "(Ljava.lang.Float;)I")][IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public int CompareTo(Float anotherFloat) {
            // A null anotherFloat throws NullReferenceException at the floatValue call.
            return Float.compare(this.floatValue(), anotherFloat.floatValue());
        }

        /// <summary>
        /// The lower-case name forwards to CompareTo(object), so both names behave the same.
        /// </summary>
        public int compareTo(object o) => CompareTo(o);

[IKVM.Attributes.NameSigAttribute("compareTo", "(Ljava.lang.Object;)I")][IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public int CompareTo(object o) {
		   // Accepts a raw float or a Float; anything else throws ClassCastException.
		   if (o == null) {
			   throw new NullPointerException();
		   }
		   // A boxed float passed as object is accepted as well as a Float.
		   if (o is float) {
			   return this.CompareTo((float)o);
		   }
		   if (o is Float) {
			   return this.CompareTo(((Float)o).floatValue());
		   }
		   throw new ClassCastException();
        }

        public override sealed double doubleValue() {
            // Widening to double is exact, so the value does not change.
            return this.mFloat;
        }

[IKVM.Attributes.NameSigAttribute("equals", "(Ljava.lang.Object;)Z")][IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public override bool Equals(object obj) {
            bool equal = false;
            if (obj != null && obj is Float)
            {
                Float otherFloat = (Float)obj;
                if (Single.IsNaN(this.mFloat) && Single.IsNaN(otherFloat.floatValue()))
                {
                    equal = true;
                }
                else if (this.mFloat.Equals(otherFloat.floatValue()))
                {
                    equal = true;
                }
            }
            return equal;
        }

        /// <summary>
        /// Each NaN is mapped to the one pattern 0x7FC00000; other values keep their IEEE 754 bits
        /// in machine byte order.
        /// </summary>
        public static int floatToIntBits(float value) {
            if (value == Float.POSITIVE_INFINITY) {
                return unchecked((int)0x7F800000);
            } else if (value == Float.NEGATIVE_INFINITY) {
                return unchecked((int)0xFF800000);
            } else if (Single.IsNaN(value)) {
				return unchecked((int)0x7FC00000);
			}
            // The bytes are read back as an int in the same machine order, so the float's sign bit
            // becomes the int's sign: -1f gives 0xBF800000, a negative number.
            return BitConverter.ToInt32(BitConverter.GetBytes(value), 0);
        }

        public override sealed float floatValue() {
            return this.mFloat;
        }

[IKVM.Attributes.NameSigAttribute("hashCode", "()I")][IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public override sealed int GetHashCode() {
            return this.mFloat.GetHashCode();
        }

        /// <summary>
        /// The two infinity patterns are handled first; the listed NaN ranges give the canonical
        /// NaN.
        /// </summary>
        public static float intBitsToFloat(int value) {
            if (value == unchecked((int)0x7F800000)) {
            	return Float.POSITIVE_INFINITY;
            } else if (value == unchecked((int)0xFF800000)) {
            	return Float.NEGATIVE_INFINITY;
            } else if ((value > unchecked((int)0x7F800001)) && (value < 0x7FFFFFFF) || (value > unchecked((int)0xFF800001)) && (value < unchecked((int)0xFFFFFFFF))) {
				return Float.NaN;
			}
            // Example: 0x3F800000 reaches this line and gives 1f.
            return BitConverter.ToSingle(BitConverter.GetBytes(value), 0);
        }

        public override sealed int intValue() {
            // The cast truncates toward zero, so 2.9f gives 2 and -2.9f gives -2.
            return (int) this.mFloat;
        }

        public bool isInfinite() {
            return Float.isInfinite(this.mFloat);
        }

        public static bool isInfinite(float v) {
            // Compares against both infinity constants, so NaN and finite values give false.
            return v == Float.POSITIVE_INFINITY || v == Float.NEGATIVE_INFINITY;
        }

        public bool isNaN() {
            return Float.isNaN(this.mFloat);
        }

        public static bool isNaN(float v) {
            return Single.IsNaN(v);
        }

        public override sealed long longValue() {
            // Truncates toward zero.
            return (long) this.mFloat;
        }

        /// <summary>
        /// Parses through valueOf, so "NaN" and "Infinity" are also accepted.
        /// </summary>
        public static float parseFloat(string s) {
            // Null throws NullPointerException from valueOf, and badly formatted text throws
            // NumberFormatException.
            return Float.valueOf(s).floatValue();
        }

        public override sealed short shortValue() {
            return (short) this.mFloat;
        }

[IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")][IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public override sealed string ToString() {
            // The invariant culture keeps the output format independent of the current culture.
            // The string constructor's overflow branch compares input against this same format.
            return this.mFloat.ToString(CultureInfo.InvariantCulture);
        }

[IKVM.Attributes.NameSigAttribute("toString", "(F)Ljava.lang.String;")][IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
        public static string ToString(float f) {
            return f.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Matches the exact spellings NaN and Infinity (signed or not) before numeric parsing; the
        /// checks are case-sensitive.
        /// </summary>
        public static Float valueOf(string s) {
            if (s == null) {
                throw new NullPointerException("The specified string is null.");
            }
            s = s.Trim();
            Float result;
            // "-NaN" gives the same NaN as "NaN", because the sign is dropped.
            if (s == "NaN" || s == "+NaN" || s == "-NaN") {
                result = new Float(Single.NaN);
            } else if (s == "Infinity" || s == "+Infinity") {
                result = new Float(Single.PositiveInfinity);
            } else if (s == "-Infinity") {
                result = new Float(Single.NegativeInfinity);
            } else {
                // All other text goes to the string constructor, which trims again, strips a
                // trailing f and may throw NumberFormatException itself.
                try {
                    result = new Float(s);
                } catch (FormatException) {
                    throw new NumberFormatException("Cannot parse the specified string " + s + ".");
                }
            }
            return result;
        }

        public static Float valueOf(float s) {
            // Each call creates a new object; no instances are cached.
            return new Float(s);
        }

        /// <summary>
        /// These constants are set in the static constructor and read by floatToIntBits,
        /// intBitsToFloat and isInfinite.
        /// </summary>
        public static readonly float MAX_VALUE;
        public static readonly float MIN_VALUE;
        public static readonly float NaN;
        public static readonly float NEGATIVE_INFINITY;
        public static readonly float POSITIVE_INFINITY;
        public static Class TYPE;
        /// <summary>
        /// This is the only instance state. The constructors set it, all accessors read it, and no
        /// other method writes it.
        /// </summary>
        private float mFloat;

        public static int floatToRawIntBits (float p) {
            // Every call throws MethodNotImplementedException. floatToIntBits gives the bit
            // pattern, with NaN made canonical.
            throw (new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Float", "floatToRawIntBits(float)", "The method or operation is not implemented."));
        }
    }
}
