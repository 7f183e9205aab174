/*
 * Collects bytes in a fixed-size array, 512 by default, and passes them on to mLocalOutputStream
 * in batches, so many small writes become fewer larger ones. Both write methods and flush empty
 * pending bytes through flushinternalBuffer, which keeps the bytes in the order they were written.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace java.io
{
	public class BufferedOutputStream : FilterOutputStream
	{

		public BufferedOutputStream(OutputStream outStream) : this(outStream, 512)
		{
		}

		public BufferedOutputStream(OutputStream outStream, int size) : base(outStream)
		{
			if (size <= 0)
			{
				throw new java.lang.IllegalArgumentException("Buffer size <= 0");
			}
			mBuffer = new byte[size];
		}

		private void flushinternalBuffer()
		{
			if (mCount > 0)
			{
				mLocalOutputStream.write(mBuffer, 0, mCount);
				mCount = 0;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void write(int b)
		{
			if (mCount >= mBuffer.Length)
			{
				flushinternalBuffer();
			}
			mBuffer[mCount++] = (byte)b;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void write(byte[] b, int off, int len)
		{
			// A block at least as large as the whole buffer is not copied: pending bytes go out
			// first to keep their order, then the block is written directly.
			if (len >= mBuffer.Length)
			{
				flushinternalBuffer();
				mLocalOutputStream.write(b, off, len);
				return;
			}
			// If the block does not fit the free space, the pending bytes go out first; e.g. with
			// size 512, mCount 500 and len 20, the 500 bytes are written and the 20 start at index
			// 0.
			if (len > mBuffer.Length - mCount)
			{
				flushinternalBuffer();
			}
			java.lang.System2.arraycopy(b, off, mBuffer, mCount, len);
			mCount += len;
		}

		public override void flush()
		{
			flushinternalBuffer();
			base.flush();
		}

		protected byte[] mBuffer;
		protected int mCount;
	}
}
