using IKVM.Internal;

using Java.runtime;

namespace java.util.zip
{

    /// <summary> This class implements an input stream filter for reading files in the
    /// ZIP file format. Includes support for both compressed and uncompressed
    /// entries.
    /// </summary>
    public class ZipInputStream : InflaterInputStream
    {
        /// <summary>
        /// The pushback buffer and the read buffer are both 512 bytes. The inflater is made with
        /// nowrap true, so no ZLIB header or checksum is expected.
        /// </summary>
        public ZipInputStream(java.io.InputStream @in)
            : base(new java.io.PushbackInputStream(@in, 512), new Inflater(true), 512)
        {
        }

        /// <summary>
        /// Reads the local header of the next entry and skips over its data; null once the central
        /// directory or the end of the stream is reached. Entries whose sizes follow their data
        /// (general purpose flag bit 3) cannot be skipped this way.
        /// </summary>
        public virtual ZipEntry getNextEntry()
        {
            byte[] header = new byte[30];
            if (!readFully(header) || le(header, 0, 4) != 0x04034b50L)
            {
                return null;
            }
            if ((le(header, 6, 2) & 8) != 0)
            {
                throw new ZipException("entry sizes follow the entry data");
            }
            byte[] name = new byte[le(header, 26, 2)];
            readFully(name);
            skipFully(le(header, 28, 2) + le(header, 18, 4));
            return new ZipEntry(System.Text.Encoding.UTF8.GetString(name));
        }

        private bool readFully(byte[] bytes)
        {
            int done = 0;
            while (done < bytes.Length)
            {
                int count = read(bytes, done, bytes.Length - done);
                if (count <= 0)
                {
                    return false;
                }
                done += count;
            }
            return true;
        }

        private void skipFully(long count)
        {
            byte[] bytes = new byte[512];
            while (count > 0)
            {
                int n = read(bytes, 0, (int)System.Math.Min(count, bytes.Length));
                if (n <= 0)
                {
                    return;
                }
                count -= n;
            }
        }

        private static long le(byte[] bytes, int offset, int length)
        {
            long value = 0;
            for (int i = length - 1; i >= 0; i--)
            {
                value = (value << 8) | bytes[offset + i];
            }
            return value;
        }
    }
}
