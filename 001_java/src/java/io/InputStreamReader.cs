/*
 * Decodes characters from an InputStream by wrapping it in InputStreamAdapter, a read-only CLR
 * stream, and handing that to a StreamReader with the chosen encoding. A charset name is looked up
 * with Encoding.GetEncoding, and an unknown name becomes UnsupportedEncodingException. Reads
 * return -1 at the end. Closing the reader disposes the StreamReader, which disposes the adapter
 * and so closes the wrapped stream.
 */
using System;
using System.Text;

namespace java.io
{
    /// <summary>
    /// Reads characters, decoding the bytes of an input stream in a charset (the platform's by
    /// default).
    /// </summary>
    public class InputStreamReader : Reader
    {
        private readonly System.IO.StreamReader reader;

        public InputStreamReader(InputStream @in) : this(@in, Encoding.Default) { }

        public InputStreamReader(InputStream @in, string charsetName) : this(@in, ForName(charsetName)) { }

        private InputStreamReader(InputStream @in, Encoding encoding)
        {
            if (@in == null) throw new java.lang.NullPointerException();
            // The false turns off byte-order-mark detection, so the given encoding is used as it
            // is.
            reader = new System.IO.StreamReader(new InputStreamAdapter(@in), encoding, false);
        }

        private static Encoding ForName(string charsetName)
        {
            try
            {
                return Encoding.GetEncoding(charsetName);
            }
            catch (ArgumentException)
            {
                // Encoding.GetEncoding signals an unknown name with ArgumentException, which
                // becomes the Java exception naming the charset.
                throw new UnsupportedEncodingException(charsetName);
            }
        }

        public override int read(char[] cbuf, int off, int len)
        {
            if (len == 0) return 0;
            int n = reader.Read(cbuf, off, len);
            // StreamReader signals the end with 0, while the Java convention is -1.
            return n == 0 ? -1 : n;
        }

        public override void close() => reader.Dispose();

        /// <summary>The input stream as a CLR stream, for the decoder to read from.</summary>
        internal sealed class InputStreamAdapter : System.IO.Stream
        {
            private readonly InputStream @in;

            internal InputStreamAdapter(InputStream @in) { this.@in = @in; }

            public override int Read(byte[] buffer, int offset, int count)
            {
                int n = @in.read(buffer, offset, count);
                // The Java end-of-stream value -1 becomes the 0 that CLR readers expect.
                return n < 0 ? 0 : n;
            }

            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => false;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override long Seek(long offset, System.IO.SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
            public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();

            protected override void Dispose(bool disposing)
            {
                // Closing the adapter also closes the wrapped InputStream.
                if (disposing) @in.close();
                base.Dispose(disposing);
            }
        }
    }
}
