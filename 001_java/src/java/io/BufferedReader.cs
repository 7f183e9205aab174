/*
 * Reads characters from a wrapped Reader through a char array, so callers can take single chars,
 * blocks or whole lines while the source is read in large chunks. Every read path goes through
 * enoughDataInInternalBuffer or readInternal, which call fillInternalBuffer once
 * mCurrentBufferPosition reaches mCharsInBuffer. mark and reset work on positions in that array:
 * while a mark is active, refills keep the characters from the mark onward instead of discarding
 * them. Every public method except mark checks for a closed reader under @lock and throws
 * IOException once close has run.
 */
using System;
using System.Text;
namespace java.io
{
	public class BufferedReader : Reader
	{

        private static readonly int mDefaultBufferSize = 2048;


        public BufferedReader(Reader @in)
            : this(@in, mDefaultBufferSize)
		{
		}

        public BufferedReader(Reader @in, int sz)
        {
            if (sz <= 0)
            {
                throw new java.lang.IllegalArgumentException("Buffer size <= 0");
            }
            mReader = @in;
            mBufferSize = sz;
            mReadBuffer = new char[mBufferSize];
            mCurrentBufferPosition = 0;
            mCharsInBuffer = 0;
            mMarkedBufferPositon = -1;
        }

        public override void close()
        {
            lock (@lock)
            {
                if (mReader != null)
                {
                    mReader.close();
                    mReader = null;
                    // A null mReader is the closed state that the other methods test; a second
                    // close finds it null and does nothing.
                    mReadBuffer = null;
                }
            }
        }

        public override void mark(int readAheadLimit)
        {
            if (readAheadLimit < 0)
            {
                throw new java.lang.IllegalArgumentException("Read-ahead limit < 0");
            }
            mReadAheadLimit = readAheadLimit;
            // The buffer must hold everything from the current position up to the limit, e.g.
            // position 100 with limit 3000 in a 2048-char buffer needs 3100 chars.
            int curentNeededReadBuffer = mReadAheadLimit + mCurrentBufferPosition;
            if (curentNeededReadBuffer > mReadBuffer.Length)
            {
                Array.Resize(ref mReadBuffer, curentNeededReadBuffer);
                char[] tmpBuffer = new char[mReadBuffer.Length];
                mReadBuffer.CopyTo(tmpBuffer, 0);
                mReadBuffer = new char[curentNeededReadBuffer];
                tmpBuffer.CopyTo(mReadBuffer, 0);   
                
            }
            // Recording the position after any resize keeps it valid, because the resize leaves
            // existing characters at the same indexes.
            mMarkedBufferPositon = mCurrentBufferPosition;
        }

        public override bool markSupported()
        {
            return true;
        }

        public override int read()
        {
            int returnValue = -1;
            lock (@lock)
            {
                if (mReader == null)
                {
                    throw new IOException("Stream closed");
                }
                // A false result means the refill brought no characters, so -1 reports end of
                // stream.
                if (enoughDataInInternalBuffer())
                {
                    returnValue = mReadBuffer[mCurrentBufferPosition];
                    mCurrentBufferPosition++;
                }
            }
            return returnValue;
        }

        private int readInternal(char[] cbuf, int off, int len)
        {
            // Reads at most one buffer's worth and returns -1 only when the buffer is empty and
            // the refill added nothing.
            if (mCurrentBufferPosition >= mCharsInBuffer)
            {
                // A request at least as large as the buffer goes straight into the caller's array,
                // but only while no mark is active, since a mark needs the characters kept in
                // mReadBuffer.
                if (len >= mReadBuffer.Length && mMarkedBufferPositon < 0)
                {
                    return mReader.read(cbuf, off, len);
                }
                fillInternalBuffer();
            }
            if (mCurrentBufferPosition >= mCharsInBuffer)
            {
                return -1;
            }
            // Copies no more than is buffered, e.g. len 100 with 30 chars left returns 30, leaving
            // the caller to ask again.
            int returnValue = Math.Min(len, mCharsInBuffer - mCurrentBufferPosition);
            Array.Copy(mReadBuffer, mCurrentBufferPosition, cbuf, off, returnValue);
            mCurrentBufferPosition += returnValue;
            return returnValue;
        }

        public override int read(char[] cbuf, int off, int len)
        {
            int returnValue = 0;
            lock (@lock)
            {
                if (mReader == null)
                {
                    throw new IOException("Stream closed");
                }
                if (off < 0 || len < 0 || off > cbuf.Length || off + len > cbuf.Length)
                {
                    throw new java.lang.IndexOutOfBoundsException();
                }
                if (len > 0)
                {
                    // A first result of -1 is passed on as end of stream.
                    int totalRead = readInternal(cbuf, off, len);
                    if (totalRead <= 0)
                    {
                        return totalRead;
                    }
                    // Further chunks are taken only while the source reports ready, so the call
                    // does not block after the first chunk has arrived.
                    while (totalRead < len && mReader.ready())
                    {
                        int moreRead = readInternal(cbuf, off + totalRead, len - totalRead);
                        if (moreRead <= 0)
                        {
                            break;
                        }
                        totalRead += moreRead;
                    }
                    returnValue = totalRead;
                }
            }
            return returnValue;
        }



        public virtual string readLine()
        {
            string result = null;
            lock (@lock)
            {
                if (mReader == null)
                {
                    throw new IOException("Stream closed");
                }
                StringBuilder stringBuilder = new StringBuilder();
                bool lineEnded = false;
                bool endOfStream = false;
                // Scans the buffer for '\n' or '\r', refilling as needed; the terminator is left
                // unread so it can be consumed below.
                do
                {
                    if (!enoughDataInInternalBuffer())
                    {
                        endOfStream = true;
                    }
                    while (mCurrentBufferPosition < mCharsInBuffer && !(lineEnded | endOfStream))
                    {
                        char c = mReadBuffer[mCurrentBufferPosition];
                        if (c == '\n' || c == '\r')
                        {
                            lineEnded = true;
                        }
                        else
                        {
                            stringBuilder.Append(c);
                            mCurrentBufferPosition++;
                        }
                    }
                }
                while (!(lineEnded | endOfStream));
                // A '\r' followed by '\n' counts as one terminator, so "ab\r\ncd" returns "ab" and
                // leaves the position at 'c'; the checks refill first, so a pair split across two
                // buffer loads is still joined.
                if (enoughDataInInternalBuffer() && mReadBuffer[mCurrentBufferPosition] == '\r')
                {
                    mCurrentBufferPosition++;
                }
                if (enoughDataInInternalBuffer() && mReadBuffer[mCurrentBufferPosition] == '\n')
                {
                    mCurrentBufferPosition++;
                }
                result = stringBuilder.ToString();
                // An ended line is returned even when empty, so a blank line gives "".
                if (lineEnded)
                {
                    return result;
                }
            }
            // At end of stream, no remaining text means no more lines and gives null; a final line
            // without a terminator is still returned.
            if (result == "")
            {
                return null;
            }
            return result;
        }

        public override bool ready()
        {
            bool result = false;
            lock (@lock)
            {
                if (mReader == null)
                {
                    throw new IOException("Stream closed");
                }
                // True if buffered characters remain or the wrapped reader itself reports ready.
                result = (mCurrentBufferPosition < mCharsInBuffer || mReader.ready());
            }
            return result;
        }

        public override void reset()
        {
            lock (@lock)
            {
                if (mReader == null)
                {
                    throw new IOException("Stream closed");
                }
                // A mark below zero is either never set (-1) or dropped by fillInternalBuffer
                // after the read-ahead limit was passed (-2).
                if (mMarkedBufferPositon < 0)
                {
                    throw new IOException("The stream has never been marked, or the mark has been invalidated.");
                }
                mCurrentBufferPosition = mMarkedBufferPositon;
            }
        }

        public override long skip(long n)
        {
            if (n < 0L)
            {
                throw new java.lang.IllegalArgumentException("Skip value < 0");
            }
            long skipped = 0L;
            lock (@lock)
            {
                if (mReader == null)
                {
                    throw new IOException("Stream closed");
                }
                long remaining = n;
                // Consumes buffered characters and refills until n is reached or the stream ends;
                // e.g. n 5000 with 48 chars left takes the 48, then 2048 per refill, and returns
                // fewer than 5000 only at end of stream.
                while (remaining > 0L)
                {
                    if (!enoughDataInInternalBuffer())
                    {
                        break;
                    }
                    long available = (long)mCharsInBuffer - (long)mCurrentBufferPosition;
                    if (remaining <= available)
                    {
                        mCurrentBufferPosition += (int)remaining;
                        remaining = 0L;
                        break;
                    }
                    remaining -= available;
                    mCurrentBufferPosition = mCharsInBuffer;
                }
                skipped = n - remaining;
            }
            return skipped;
        }

        private bool enoughDataInInternalBuffer()
        {
            if (mCurrentBufferPosition >= mCharsInBuffer)
            {
                fillInternalBuffer();
            }
            return mCurrentBufferPosition < mCharsInBuffer;
        }

        private void fillInternalBuffer()
        {
            // Without a mark, new data overwrites the whole array from index 0.
            int start = 0;
            if (mMarkedBufferPositon >= 0)
            {
                int keptChars = mCurrentBufferPosition - mMarkedBufferPositon;
                // Once the reader has moved at least readAheadLimit chars past the mark, the mark
                // is dropped as -2 and reset will throw.
                if (keptChars >= mReadAheadLimit)
                {
                    mMarkedBufferPositon = -2;
                    mReadAheadLimit = 0;
                    start = 0;
                }
                else
                {
                    // Otherwise the chars from mark to position move to the front; e.g. mark 1000,
                    // position 2048, limit 1500 keeps 1048 chars, sets the mark to 0, and reads
                    // new data from index 1048.
                    Array.Copy(mReadBuffer, mMarkedBufferPositon, mReadBuffer, 0, keptChars);
                    mMarkedBufferPositon = 0;
                    mCurrentBufferPosition = keptChars;
                    mCharsInBuffer = keptChars;
                    start = keptChars;
                }
            }
            int len = mReadBuffer.Length - start;
            int charsRead = 0;
            // Repeats while the source returns zero characters, so a reader that delivers nothing
            // yet is asked again rather than treated as ended.
            do
            {
                charsRead = mReader.read(mReadBuffer, start, len);
            }
            while (charsRead == 0);
            // At end of stream (-1) the counts stay as they were, so callers see position >=
            // mCharsInBuffer and report end.
            if (charsRead > 0)
            {
                mCharsInBuffer = start + charsRead;
                mCurrentBufferPosition = start;
            }
        }

        private Reader mReader;

        /// <summary>
        /// Set to null by close.
        /// </summary>
        private char[] mReadBuffer;

        private int mBufferSize;

        private int mCurrentBufferPosition;

        /// <summary>
        /// Number of valid characters in mReadBuffer; chars from mCurrentBufferPosition up to this
        /// index are unread.
        /// </summary>
        private int mCharsInBuffer;

        /// <summary>
        /// Index of the mark in mReadBuffer, -1 before any mark and -2 after the read-ahead limit
        /// was passed.
        /// </summary>
        private int mMarkedBufferPositon;

        private int mReadAheadLimit;
    }
}
