using System;
using System.Text;
using IKVM.Attributes;
namespace java.io
{
	/// <summary>
	/// Writes bytes into a growable in-memory array, with count marking how many of them are valid.
	/// Each write grows buf when needed, and the readers toByteArray, size, writeTo and the
	/// ToString overloads only ever look at the first count bytes. reset sets count back to zero
	/// without freeing capacity, and close does nothing, so writes still work after it.
	/// </summary>
	public class ByteArrayOutputStream : OutputStream
	{
		public ByteArrayOutputStream() : this(32)
		{

		}

		public ByteArrayOutputStream(int size)
		{
			if (size < 0)
			{
				throw new java.lang.IllegalArgumentException("Negative initial size: "
                  + size);
			}
			buf = new byte[size];
			count = 0;
		}

		public override void close()
		{

		}

		public virtual void reset()
		{
			count = 0;
		}

		public virtual int size()
		{
			return count;
		}

		public virtual byte[] toByteArray()
		{
			byte[] newbuf = new byte[count];
			// Returns a new array, so later writes do not change the result.
			Array.Copy(this.buf, newbuf, count);
			return newbuf;
		}

        [NameSig("toString", "()Ljava.lang.String;")]
        [Modifiers(Modifiers.Public)]
        public override string ToString()
		{
			// Decodes the valid bytes as UTF-8.
			return System.Text.Encoding.UTF8.GetString(buf, 0, count);
		}

        [Obsolete("This method does not properly convert bytes into characters. As of JDK 1.1, the preferred way to do this is via the ToString(String enc) method, which takes an encoding-name argument, or the ToString() method, which uses the platform's default character encoding.")]
        [NameSig("toString", "(I)Ljava.lang.String;")]
        [Modifiers(Modifiers.Public)]
        public virtual string ToString(int hibyte)
		{
			return java.lang.String.newhelper(buf, hibyte, 0, count);
		}

        [NameSig("toString", "(Ljava.lang.String;)Ljava.lang.String;")]
        [Modifiers(Modifiers.Public)]
        public virtual string ToString(string enc)
		{
			Encoding en;
			try
			{
				// An unknown encoding name makes GetEncoding throw ArgumentException, which is
				// reported as UnsupportedEncodingException.
				en = Encoding.GetEncoding(enc);
			}
			catch (System.ArgumentException)
			{
				throw new UnsupportedEncodingException("Encoding " + enc + " not supported.");
			}
			return en.GetString(buf, 0, count);
		}

		public override void write(byte[] b, int off, int len)
		{
			if (b == null)
			{
				throw new java.lang.NullPointerException("The specified buffer is null.");
			}
			if ((off < 0) || (len < 0) || (off + len > b.Length))
			{
				throw new java.lang.IndexOutOfBoundsException();
			}

			int newcount = count + len;
			// Grows to double the size, or to exactly the needed size when doubling is not enough;
			// e.g. buf 32, count 30, len 10 gives 64, and count 30, len 80 gives 110.
			if (newcount >= buf.Length)
			{
				int newsize = buf.Length * 2;
				if (newsize < newcount)
				{
					newsize = newcount;
				}
				Array.Resize(ref buf, newsize);
			}

			Array.Copy(b, off, this.buf, count, len);
			count += len;
		}

		public override void write(int b)
		{
			int newcount = count + 1;
			if (newcount > buf.Length)
			{
				// Doubling a zero-length buffer gives 0, so the max with newcount makes room for
				// at least one byte.
				buf = java.util.Arrays.copyOf(buf, java.lang.Math.max(buf.Length << 1, newcount));
			}
			// Only the low 8 bits of b are stored.
			buf[count] = (byte)(sbyte)b;
			count = newcount;
		}


		public virtual void writeTo(OutputStream @out)
		{
			// Writes only the valid bytes, not the unused capacity.
			@out.write(buf, 0, count);
		}

		protected byte[] buf;

		protected int count;
    }
}
