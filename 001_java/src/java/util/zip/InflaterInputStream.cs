namespace java.util.zip
{
    /// <summary>
    /// Reads compressed bytes from the stream it wraps and hands on what the inflater makes of them.
    /// </summary>
    public class InflaterInputStream : java.io.FilterInputStream
    {
        protected Inflater inf;
        protected byte[] buf;

        public InflaterInputStream(java.io.InputStream @in) : this(@in, new Inflater(), 512)
        {
        }

        public InflaterInputStream(java.io.InputStream @in, Inflater inf, int size) : base(@in)
        {
            if (size <= 0) throw new java.lang.IllegalArgumentException("buffer size <= 0");
            this.inf = inf;
            buf = new byte[size];
        }
    }
}
