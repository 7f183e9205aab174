/*
 * Wraps another input stream with a byte buffer, 8192 bytes by default. fill refills buf from the
 * wrapped stream only once pos has reached count, and read, the array read and skip then serve
 * bytes from buf between pos and count. Mark and reset are not supported.
 */
namespace java.io
{
    /// <summary>
    /// Reads the stream it wraps in blocks and hands the bytes out from its buffer.
    /// </summary>
    public class BufferedInputStream : FilterInputStream
    {
        protected byte[] buf;
        protected int count;
        protected int pos;

        public BufferedInputStream(InputStream @in) : this(@in, 8192) { }

        public BufferedInputStream(InputStream @in, int size) : base(@in)
        {
            if (size <= 0) throw new java.lang.IllegalArgumentException("Buffer size <= 0");
            buf = new byte[size];
        }

        // Refills the buffer when it is used up; false at the end of the stream.
        private bool fill()
        {
            if (pos < count) return true;
            int n = @in.read(buf, 0, buf.Length);
            pos = 0;
            // A negative result from the wrapped stream means end of stream; count becomes 0, so a
            // later call tries the wrapped stream again.
            count = n < 0 ? 0 : n;
            return count > 0;
        }

        public override int read() => fill() ? buf[pos++] & 0xff : -1;

        public override int read(byte[] b, int off, int len)
        {
            if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
            if (len == 0) return 0;
            if (!fill()) return -1;
            // Returns at most what is left in the buffer, even when the wrapped stream has more:
            // with 10 buffered bytes and len 50, 10 are returned.
            int n = System.Math.Min(len, count - pos);
            System.Array.Copy(buf, pos, b, off, n);
            pos += n;
            return n;
        }

        public override long skip(long n)
        {
            if (n <= 0) return 0;
            long buffered = count - pos;
            // With the buffer empty, the skip goes straight to the wrapped stream; otherwise only
            // buffered bytes are skipped, even when n is larger.
            if (buffered <= 0) return @in.skip(n);
            long skipped = System.Math.Min(buffered, n);
            pos += (int)skipped;
            return skipped;
        }

        /// <summary>
        /// Bytes still in the buffer plus what the wrapped stream reports.
        /// </summary>
        public override int available() => count - pos + @in.available();

        public override bool markSupported() => false;

        public override void mark(int readlimit) { }

        public override void reset() => throw new IOException("mark/reset not supported");
    }
}
