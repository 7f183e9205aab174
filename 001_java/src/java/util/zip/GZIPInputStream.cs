using System.IO.Compression;

namespace java.util.zip
{
    /// <summary>
    /// Reads GZIP data from the stream it wraps and hands on the bytes that the CLR's GZip stream
    /// decompresses from it.
    /// </summary>
    public class GZIPInputStream : java.io.FilterInputStream
    {
        private readonly GZipStream gzip;

        public GZIPInputStream(java.io.InputStream @in) : base(@in)
        {
            gzip = new GZipStream(new java.io.InputStreamReader.InputStreamAdapter(@in), CompressionMode.Decompress);
        }

        public override int read()
        {
            byte[] b = new byte[1];
            return read(b, 0, 1) == -1 ? -1 : b[0];
        }

        public override int read(byte[] b, int off, int len)
        {
            if (len == 0) return 0;
            int n = gzip.Read(b, off, len);
            return n == 0 ? -1 : n;
        }

        public override void close() => gzip.Dispose();
    }
}
