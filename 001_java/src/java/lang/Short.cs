using System;
using IKVM.Attributes;

namespace java.lang {

/// <summary>
/// The Short class represents a wrapper class for the short primitive type
/// </summary>
public sealed class Short : Number, Comparable, System.IComparable {
    private readonly short value;

    /// <summary>
    /// Most positive value for the short primitive type
    /// </summary>
    public const short MAX_VALUE = +32767;

    /// <summary>
    /// Most negative value for the short primitive type
    /// </summary>
    public const short MIN_VALUE = -32768;

    /// <summary>
    /// Size in bits of the short primitive type
    /// </summary>
    public const int SIZE = 16;

    /// <summary>
    /// The Class instance representing the primitive type short
    /// </summary>
    public static readonly Class TYPE;

    /// <summary>
    /// Retrieves the Class instance for the Short class
    /// </summary>
    public static Class @class { get {
            return Class.forName(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Short");
        } }

    /// <summary>
    /// TYPE is set once, when the type is initialized, from the primitive class "short".
    /// </summary>
    static Short() => Short.TYPE = (Class)Class.getPrimitiveClass("short");

    /// <summary>
    /// Constructs a new Short object
    /// </summary>
    /// <param name="value">initial short value that the object will wrap</param>
    public Short(short value) {
        // Widening to int and narrowing back leaves the value unchanged.
        int i = value;
        this.value = (short)i;
    }

    /// <summary>
    /// Constructs a new Short object
    /// </summary>
    /// <param name="s">the String that contains the short to be wrapped by the object</param>
    public Short(string s) : this(parseShort(s, 10)) {
    }

    public override byte byteValue() {
        // Goes through sbyte so the low 8 bits are kept, for example -1 becomes 255.
        return (byte)(sbyte)this.value;
    }
    
    [NameSig("compareTo", "(S)I")]
    [ModifiersAttribute(Modifiers.Public)]
    public int CompareTo(short anotherShort) => (int)this.shortValue() - (int)anotherShort;
    [NameSig("compareTo", "(Ljava.lang.Short;)I")]
    
    [ModifiersAttribute(Modifiers.Public)]
    public int CompareTo(Short anotherShort) => (int)this.shortValue() - (int)anotherShort.shortValue();

    [NameSig("compareTo", "(Ljava.lang.Object;)I")]
    
    public int compareTo(object o) => CompareTo(o);

    [ModifiersAttribute(Modifiers.Public)]
    public int CompareTo(object o) {
        if (o == null)
            throw new NullPointerException();
        if (o is short)
            return this.CompareTo((short)o);
        if (o is Short)
            return this.CompareTo(((Short)o).shortValue());
        throw new ClassCastException();
    }

    public static Short decode(string nm) {
        int i = Integer.decode(nm).intValue();
        // Values out of range are rejected: 40000 narrows to -25536, the round trip does not
        // match, and NumberFormatException is thrown.
        short value = (short)i;
        if (value != i)
            throw new NumberFormatException();
        return Short.valueOf(value);
    }

    public override double doubleValue() {
        return (double)this.value;
    }

    [NameSig("equals", "(Ljava.lang.Object;)Z")]
    [ModifiersAttribute(Modifiers.Public)]
    public override bool Equals(object obj) => obj is Short && (int)this.value == (int)((Short)obj).shortValue();

    public override float floatValue() {
        return (float)this.value;
    }

    [NameSig("hashCode", "()I")]
    [ModifiersAttribute(Modifiers.Public)]
    public override int GetHashCode() => (int)this.value;

    public override int intValue() {
        return (int)this.value;
    }

    public override long longValue() {
        return (long)this.value;
    }

    public static short parseShort(string s) {
        return Short.parseShort(s, 10);
    }

    public static short parseShort(string s, int radix) {
        int i = Integer.parseInt(s, radix);
        // Same round-trip range check as decode, so 40000 parsed in radix 10 throws.
        short value = (short)i;
        if (value != i)
            throw new NumberFormatException();
        return value;
    }

    public static short reverseBytes(short s) {
        // Swaps the two bytes, for example 0x1234 becomes 0x3412; the mask keeps only the moved
        // low byte.
        int highByte = s >> 8 & 0xff;
        return (short)(s << 8 & 65280 | highByte);
    }

    public override short shortValue() {
        return this.value;
    }

    [NameSig("toString", "()Ljava.lang.String;")]
    [ModifiersAttribute(Modifiers.Public)]
    public override string ToString() => String.valueOf((int)this.value);

    [NameSig("toString", "(S)Ljava.lang.String;")]
    [ModifiersAttribute(Modifiers.Public | Modifiers.Static)]
    public static string ToString(short s) => Integer.ToString((int)s, 10);

    /// <summary>
    /// Values from -128 to 127 return shared cached instances; any other value gets a new object on
    /// each call.
    /// </summary>
    public static Short valueOf(short s) => (int)s < -128 || (int)s > 127 ? new Short(s) : Short.ShortValueCache.cache[(int)s + 128];

    public static Short valueOf(string s) {
        return Short.valueOf(s, 10);
    }

    public static Short valueOf(string s, int radix) {
        // Always allocates a new object and never uses the cache.
        return new Short(Short.parseShort(s, radix));
    }

    internal sealed class ShortValueCache : Object {
        internal static readonly Short[] cache;

        static ShortValueCache() {
            // Adding 128 maps -128..127 onto indices 0..255.
            ShortValueCache.cache = new Short[256];
            for (int index = -128; index <= 127; ++index)
                ShortValueCache.cache[index + 128] = new Short((short)index);
        }
    }
}

}
