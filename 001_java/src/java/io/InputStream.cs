using java.lang;

namespace java.io
{
    /// <summary>
    /// A source of bytes: read gives the next byte (0-255) or -1 at the end.
    /// </summary>
    public abstract class InputStream : Object
    {
        public abstract int read();

        public virtual int read(byte[] b) => read(b, 0, b.Length);

        /// <summary>Reads up to len bytes; -1 when the stream is at its end before the first.</summary>
        public virtual int read(byte[] b, int off, int len)
        {
            if (b == null) throw new NullPointerException();
            if (off < 0 || len < 0 || len > b.Length - off) throw new IndexOutOfBoundsException();
            if (len == 0) return 0;
            int c = read();
            if (c == -1) return -1;
            b[off] = (byte)c;
            int i = 1;
            for (; i < len; i++)
            {
                c = read();
                if (c == -1) break;
                b[off + i] = (byte)c;
            }
            return i;
        }

        public virtual long skip(long n)
        {
            long skipped = 0;
            while (skipped < n && read() != -1) skipped++;
            return skipped;
        }

        public virtual int available() => 0;

        public virtual void close() { }

        public virtual void mark(int readlimit) { }

        public virtual void reset() => throw new IOException("mark/reset not supported");

        public virtual bool markSupported() => false;
    }
}
