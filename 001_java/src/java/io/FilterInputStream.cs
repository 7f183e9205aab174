/*
 * Forwards every InputStream call to the wrapped stream held in @in; subclasses such as
 * BufferedInputStream override the calls they change.
 */
namespace java.io
{
    /// <summary>
    /// Hands every call on to the stream it wraps.
    /// </summary>
    public class FilterInputStream : InputStream
    {
        /// <summary>
        /// Protected, so that subclasses read from the wrapped stream directly.
        /// </summary>
        protected volatile InputStream @in;

        protected internal FilterInputStream(InputStream @in) { this.@in = @in; }

        public override int read() => @in.read();

        public override int read(byte[] b, int off, int len) => @in.read(b, off, len);

        public override long skip(long n) => @in.skip(n);

        public override int available() => @in.available();

        public override void close() => @in.close();

        public override void mark(int readlimit) => @in.mark(readlimit);

        public override void reset() => @in.reset();

        public override bool markSupported() => @in.markSupported();
    }
}
