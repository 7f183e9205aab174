/*
 * Passes writes, flushes and closes on to the wrapped OutputStream; close flushes first and then
 * closes the wrapped stream.
 */
namespace java.io
{
    /// <summary>
    /// Hands every call on to the stream it wraps.
    /// </summary>
    public class FilterOutputStream : OutputStream
    {
        protected internal OutputStream mLocalOutputStream;

        public FilterOutputStream(OutputStream @out) { mLocalOutputStream = @out; }

        public override void write(int b) => mLocalOutputStream.write(b);

        public override void flush() => mLocalOutputStream.flush();

        public override void close()
        {
            // An IOException from flush is dropped so the wrapped stream still gets closed; any
            // other exception escapes and skips the close.
            try { flush(); }
            catch (IOException) { }
            mLocalOutputStream.close();
        }
    }
}
