/*
 * Serves bytes from a caller-supplied array as an InputStream, reading the range pos up to count
 * and moving pos forward. No bytes are copied at construction, so later changes to the array show
 * up in the reads. mark and reset only save and restore pos, and close does nothing, so reads keep
 * working after close.
 */
using System;
using IKVM.Attributes;
namespace java.io
{
    public class ByteArrayInputStream : InputStream
    {

		protected int count;

		protected int _mark;

		///<summary>
		/// The index of the next character to read from the input stream buffer.
		/// buf[pos] is the next character to be read.
		/// <para>
		/// Invariants:
		/// 0 <= _mark <= pos <= count <= buf.length
		/// </para>
		/// </summary>
		protected int pos;

		internal byte[] buf;


		public ByteArrayInputStream(byte[] buf)
		{
			if (buf == null)
			{
				throw new java.lang.NullPointerException("The specified buffer is null.");
			}
			this.buf = buf;
			this.pos = 0;
			this.count = buf.Length;
			this._mark = 0;
		}

		public ByteArrayInputStream(byte[] buf, int offset, int length)
		{
			if (buf == null)
			{
				throw new java.lang.NullPointerException("The specified buffer is null.");
			}
			if ((offset < 0) || (offset + length > buf.Length) || (length < 0))
			{
				throw new java.lang.IndexOutOfBoundsException();
			}
			this.buf = buf;
			this.pos = offset;
			this.count = offset + length;
			// Count is capped at the array length, so it never points past the array.
			if (this.count > buf.Length)
			{
				this.count = buf.Length;
			}
			this._mark = offset;
		}

		public override int available()
		{
			return count - pos;
		}

		public override void close()
		{

		}

		public override void mark(int readlimit)
		{
			// The readlimit is ignored, since all data stays in the array and reset can always
			// return.
			_mark = pos;
		}

		public override bool markSupported()
		{
			return true;
		}

		public override int read()
		{
			int data = -1;

			if (pos < count)
			{
				// A C# byte is unsigned, so values come back as 0 to 255 and -1 can only mean end
				// of data.
				data = buf[pos];
				pos++;
			}
			return data;
		}


		public override int read(byte[] b, int off, int len)
		{
			if (b == null)
			{
				throw new java.lang.NullPointerException("The specified buffer is null.");
			}
			if ((off < 0) || (len < 0) || (len > b.Length))
			{
				throw new java.lang.IndexOutOfBoundsException();
			}
			int read = -1;
			if (pos < count)
			{
				// Copies the smaller of remaining and len; e.g. count 10, pos 7, len 5 copies 3
				// and returns 3.
				read = count - pos;
				if (read > len)
				{
					read = len;
				}
				if (read < 0)
				{
					read = 0;
				}
				else
				{
					System.Array.Copy(this.buf, pos, b, off, read);
					pos += read;
				}
			}
			return read;
		}

		public override void reset()
		{
			pos = _mark;
		}

		public override long skip(long n)
		{
			long skipped = n;

			// Clamps to the bytes left; e.g. count 10, pos 7, n 5 skips 3, and a negative n skips
			// 0.
			if (skipped > (count - pos))
			{
				skipped = count - pos;
			}
			if (skipped < 0)
			{
				skipped = 0;
			}
			else
			{
				pos += (int)skipped;
			}

			return skipped;
		}


	}
}
