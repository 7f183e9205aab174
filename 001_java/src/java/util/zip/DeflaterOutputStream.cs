/*
 * Feeds written bytes to a deflater and drains its output through buf into mLocalOutputStream.
 * Each write sets the input and calls deflate until the deflater needs more. finish ends the data
 * and drains until the deflater reports finished. close runs finish and then closes
 * mLocalOutputStream once.
 */
namespace java.util.zip
{
    /// <summary>
    /// Compresses what is written with a deflater and writes the result to the stream it wraps.
    /// </summary>
    public class DeflaterOutputStream : java.io.FilterOutputStream
    {
        protected Deflater def;
        protected byte[] buf;
        private bool closed;

        public DeflaterOutputStream(java.io.OutputStream @out, Deflater def) : this(@out, def, 512) { }

        public DeflaterOutputStream(java.io.OutputStream @out, Deflater def, int size) : base(@out)
        {
            if (@out == null || def == null) throw new java.lang.NullPointerException();
            if (size <= 0) throw new java.lang.IllegalArgumentException("buffer size <= 0");
            this.def = def;
            buf = new byte[size];
        }

        public override void write(int b) => write(new[] { (byte)b }, 0, 1);

        public override void write(byte[] b, int off, int len)
        {
            // Once the deflater is finished no more data can be added, so writing throws.
            if (def.finished()) throw new java.io.IOException("write beyond end of stream");
            if (len == 0) return;
            def.setInput(b, off, len);
            while (!def.needsInput()) deflate();
        }

        /// <summary>Ends the compressed data, writing what the deflater still holds.</summary>
        public virtual void finish()
        {
            if (def.finished()) return;
            def.finish();
            while (!def.finished()) deflate();
        }

        public override void close()
        {
            // A second close does nothing; closed is set only after both steps succeed.
            if (closed) return;
            finish();
            mLocalOutputStream.close();
            closed = true;
        }

        protected virtual void deflate()
        {
            // Each call drains at most buf.Length bytes, hence the loops in write and finish.
            int len = def.deflate(buf, 0, buf.Length);
            if (len > 0) mLocalOutputStream.write(buf, 0, len);
        }
    }
}
