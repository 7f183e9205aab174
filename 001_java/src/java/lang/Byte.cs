using System;
using IKVM.Attributes;
using Java.runtime;

namespace java.lang
{
	/// <summary>
	/// Wrapper for an 8-bit value kept in an unsigned byte; arithmetic views reinterpret it through
	/// sbyte, so stored 0x80..0xFF read as -128..-1.
	/// </summary>
	public sealed class Byte : Number, Comparable, System.IComparable
	{
		public static Class @class
		{
			get
			{
			    return Class.forName("java.lang.Byte");
			}
		}

		public const byte MAX_VALUE = 0x7F;

		/// <summary>
		/// Stored as 0x80, which reads as -128 through the sbyte view.
		/// </summary>
		public const byte MIN_VALUE = 0x80;

		public static Class TYPE;

		private readonly byte value;

		static Byte()
		{
			TYPE = (Class)(Class.getPrimitiveClass("byte"));
		}

		public Byte(byte value)
		{
			this.value = value;
		}

		public Byte(System.String s)
		{
			if(s is null)
			{
				throw new NumberFormatException("given string is null");
			}

			try
			{
				// Convert.ToSByte accepts only -128..127, and out-of-range input raises an
				// OverflowException, which is turned into NumberFormatException.
				this.value = (byte)System.Convert.ToSByte(s);
			}
			catch(System.FormatException e)
			{
				throw new NumberFormatException(e.ToString());
			}
			catch(System.OverflowException e)
			{
				throw new NumberFormatException(e.ToString());
			}
		}

		public override byte byteValue()
		{
			return value;
		}

		[NameSig("compareTo", "(B)I")
         , Modifiers(Modifiers.Public)]
        public int CompareTo(byte anotherByte)
        {
            // Compares the sbyte views, so 0x80 (-128 in the sbyte view) sorts below 0x7F
            // here.
            return ((sbyte)this.byteValue() - (sbyte)anotherByte);
        }

        public int compareTo(object o) => CompareTo(o);

		[NameSig("compareTo", "(Ljava.lang.Object;)I")
         , Modifiers(Modifiers.Public)]
        public int CompareTo(System.Object o)
        {
            if (o == null)
            {
                throw new NullPointerException();
            }

            if (o is Byte)
            {
                return this.CompareTo(((Byte)o).byteValue());
            }

            // A boxed byte is accepted as well as a Byte wrapper.
            if (o is byte)
            {
                byte b = (byte)o;
                return this.CompareTo(b);
            }

            // Any other type cannot be compared.
            throw new ClassCastException();
        }

		public static Byte decode(System.String nm)
		{
			int intdec = Integer.decode(nm).intValue();

			// The cast keeps only the low 8 bits; 300 becomes 44.
			byte curData = (byte)intdec;

		    // Values above 127 are rejected for non-negative inputs; negative inputs, whose
		    // low bits land in 0x80..0xFF, are checked through the sbyte view below.
		    if(curData > 127 && intdec >= 0)
			{
				throw new NumberFormatException();
			}

			// If not equal, the value will not fit into a byte
			if((sbyte)curData != intdec)
			{
				throw new NumberFormatException();
			}
			
			return Byte.valueOf(curData);
		}

		public override double doubleValue()
		{
			return ((sbyte)value);
		}

		[NameSig("equals", "(Ljava.lang.Object;)Z")
         , Modifiers(Modifiers.Public)]
		public override bool Equals(System.Object obj)
		{
			// Equality uses the signed view, which for single bytes matches equality of the raw
			// values.
			return (obj is Byte) && (((sbyte)value) == (sbyte)((Byte)obj).byteValue());
		}

		public override float floatValue()
		{
			return (float)(((sbyte)value));
		}

		[NameSig("hashCode", "()I")
         , Modifiers(Modifiers.Public)]
		public override int GetHashCode()
		{
			// The hash is the signed value, so stored 0xFF hashes to -1.
			return (int)(((sbyte)value));
		}

		public override int intValue()
		{
			return (int)(((sbyte)value));
		}

		public override long longValue()
		{
			return (long)(((sbyte)value));
		}

		public static byte parseByte(System.String s)
		{
			// Parses in base 10, so "12" gives 12.
			return (byte)((sbyte)parseByte(s, 10));
		}

		public static byte parseByte(System.String s, int radix)
		{
			int intdec = Integer.parseInt(s, radix);

			byte curData = (byte)intdec;

			// Here too the stored byte is unsigned, so a non-negative value that would need the
			// sign bit is rejected.
			if(curData > 127 && intdec >= 0)
			{
				throw new NumberFormatException();
			}

			// If not equal, the value will not fit into a byte
			if((sbyte)curData != intdec)
			{
				throw new NumberFormatException();
			}

			return curData;
		}

		public override short shortValue()
		{
			return (short)(((sbyte)value));
		}

		[NameSig("toString", "()Ljava.lang.String;")
         , Modifiers(Modifiers.Public)]
		public override System.String ToString()
		{
			return String.valueOf((int)(((sbyte)value)));
		}

		[NameSig("toString", "(B)Ljava.lang.String;")
         , Modifiers(Modifiers.Static | Modifiers.Public)]
		public static System.String ToString(byte b)
		{
			return Integer.ToString(((int)(((sbyte)b))), 10);
		}

		public static Byte valueOf(System.String s)
		{
			return Byte.valueOf(Byte.parseByte(s));
		}

		public static Byte valueOf(System.String s, int radix)
		{
			return Byte.valueOf(Byte.parseByte(s, radix));
		}

		/// <summary>
		/// Each call makes a new instance; no cached instances are shared.
		/// </summary>
		public static Byte valueOf(byte b)
		{
			return new Byte(b);
		}
	}
}
