/*
 * Reads characters from a string, using a cursor next and a mark markPos that both start at 0.
 * Closing sets the string to null, after which read, ready, mark and reset throw IOException
 * through ensureOpen.
 */
namespace java.io
{
    /// <summary>
    /// Reads the characters of a string.
    /// </summary>
    public class StringReader : Reader
    {
        private string str;
        private int next;
        private int markPos;

        public StringReader(string s) { str = s; }

        private void ensureOpen()
        {
            if (str == null) throw new IOException("Stream closed");
        }

        public override int read()
        {
            ensureOpen();
            return next < str.Length ? str[next++] : -1;
        }

        public override int read(char[] cbuf, int off, int len)
        {
            ensureOpen();
            // Checks that off plus len fits in cbuf, written as a subtraction so the sum cannot
            // overflow.
            if (off < 0 || len < 0 || off > cbuf.Length - len) throw new java.lang.IndexOutOfBoundsException();
            if (len == 0) return 0;
            if (next >= str.Length) return -1;
            // Copies at most what is left: with 3 characters left and len 10, 3 are copied.
            int n = System.Math.Min(str.Length - next, len);
            str.CopyTo(next, cbuf, off, n);
            next += n;
            return n;
        }

        public override bool ready()
        {
            ensureOpen();
            return true;
        }

        public override bool markSupported() => true;

        public override void mark(int readAheadLimit)
        {
            ensureOpen();
            // The mark stays valid however far reading goes; without any mark, reset returns to
            // the start.
            markPos = next;
        }

        public override void reset()
        {
            ensureOpen();
            next = markPos;
        }

        public override void close() => str = null;
    }
}
