using System.IO;
using System.IO.Compression;

namespace java.util.zip
{
    /// <summary>
    /// Compresses what is written into the GZIP format with the CLR's GZip stream and writes the
    /// result to the stream it wraps; close writes the GZIP trailer, then closes that stream.
    /// </summary>
    public class GZIPOutputStream : java.io.FilterOutputStream
    {
        private readonly MemoryStream compressed = new MemoryStream();
        private readonly GZipStream gzip;
        private bool closed;

        public GZIPOutputStream(java.io.OutputStream @out) : base(@out)
        {
            gzip = new GZipStream(compressed, CompressionMode.Compress, true);
        }

        public override void write(int b) => write(new[] { (byte)b }, 0, 1);

        public override void write(byte[] b, int off, int len)
        {
            gzip.Write(b, off, len);
            writeCompressed();
        }

        public override void close()
        {
            if (closed) return;
            gzip.Dispose();
            writeCompressed();
            mLocalOutputStream.close();
            closed = true;
        }

        // Hands on what the GZip stream has compressed so far.
        private void writeCompressed()
        {
            if (compressed.Length == 0) return;
            mLocalOutputStream.write(compressed.ToArray());
            compressed.SetLength(0);
        }
    }
}
