/*
 * Collects characters in an array of a fixed size, 2048 by default, and hands them to a wrapped
 * Writer when it fills, on flush, or on close. flushWriteBuffer is the one place pending chars are
 * written out; the write methods call it when the array fills. Blocks longer than the array bypass
 * it after the pending chars are flushed, which keeps output in order. After close, writes are
 * ignored, but flush throws IOException.
 */
using System;
using IKVM.Attributes;
namespace java.io
{
	public class BufferedWriter : Writer
	{

        private static readonly int mDefaultBufferSize = 2048;

		public BufferedWriter(Writer @out) : this(@out, mDefaultBufferSize)
		{
		}

        public BufferedWriter(Writer @out, int sz)
        {
            if (sz <= 0)
            {
                throw new java.lang.IllegalArgumentException("Buffer size <= 0");
            }
            mWriter = @out;
            mBufferSize = sz;
            mWriteBuffer = new char[mBufferSize];
            mCurrentBufferPosition = 0;
            // Line ends come from the line.separator system property, so newLine writes the
            // separator that property holds rather than a fixed '\n'.
            mNewLine = java.lang.System2.getProperty("line.separator");
        }

        public override void close()
        {
            lock (@lock)
            {
                if (mWriter == null)
                {
                    return;
                }
                // The finally block closes the wrapped writer even if flushing the pending chars
                // throws.
                try
                {
                    flushWriteBuffer();
                    return;
                }
                finally
                {
                    mWriter.close();
                    mWriter = null;
                    mWriteBuffer = null;
                }
            }
        }

        public override void flush()
        {
            lock (@lock)
            {
                flushWriteBuffer();
                mWriter.flush();
            }
        }

       

        public virtual void newLine()
        {
            write(mNewLine);
        }

       
        public override void write(char[] cbuf, int off, int len)
        {
            int written = 0;
            int toWrite = cbuf.Length;
            // Checks the range before taking the lock; the last test is true when off + len
            // overflows int.
            if (off < 0 || off > cbuf.Length || len < 0 || off + len > cbuf.Length || (off + len < 0))
            {
                throw new java.lang.IndexOutOfBoundsException();
            }
            if (len == 0)
            {
                return;
            }
            lock (@lock)
            {
                if (mWriter != null)
                {
                    if (len > 0)
                    {
                        // After the range check len never exceeds cbuf.Length, so toWrite ends up
                        // equal to len.
                        if (len < toWrite)
                        {
                            toWrite = len;
                        }
                        // A block larger than the buffer goes straight to the wrapped writer after
                        // the pending chars.
                        if (toWrite > mBufferSize)
                        {
                            flushWriteBuffer();
                            mWriter.write(cbuf, off, len);
                        }
                        else
                        {
                            while (written < toWrite)
                            {
                                mWriteBuffer[mCurrentBufferPosition] = cbuf[off + written];
                                mCurrentBufferPosition++;
                                written++;
                                // Flushing as soon as the array is full lets one call store more
                                // chars than the buffer holds, e.g. 1500 chars with 1000 pending
                                // in a 2048-char buffer flush once after 1048.
                                if (mCurrentBufferPosition >= mBufferSize)
                                {
                                    flushWriteBuffer();
                                }
                            }
                        }
                    }
                    return;
                }
            }
        }

        public override void write(int c)
        {
            lock (@lock)
            {
                if (mWriter != null)
                {
                    // Flushing before storing means a full buffer waits until the next write or
                    // flush.
                    if (mCurrentBufferPosition >= mBufferSize)
                    {
                        flushWriteBuffer();
                    }
                    mWriteBuffer[mCurrentBufferPosition] = (char)c;
                    mCurrentBufferPosition++;
                }
            }
        }

        public override void write(string s, int off, int len)
        {
            char[] chars = s.Substring(off, len).ToCharArray();
            write(chars, 0, chars.Length);
        }

        internal void flushWriteBuffer()
        {
            lock (@lock)
            {
                if (mWriter == null)
                {
                    throw new IOException("Stream closed");
                }
                if (mCurrentBufferPosition > 0)
                {
                    mWriter.write(mWriteBuffer, 0, mCurrentBufferPosition);
                    mCurrentBufferPosition = 0;
                }
            }
        }

        [NameSig("toString", "()Ljava.lang.String;")]
        [Modifiers(Modifiers.Public)]
        public override string ToString()
        {
            // Builds the string from the whole array, so it includes chars beyond
            // mCurrentBufferPosition left from earlier writes.
            return new string(mWriteBuffer);
        }

        private Writer mWriter;

        private char[] mWriteBuffer;

        private int mBufferSize;

        private int mCurrentBufferPosition;

        private string mNewLine;
    }
}
