using IKVM.Internal;

using Bali.runtime;

namespace pritatix.util.zip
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
        public ZipInputStream(pritatix.io.InputStream @in)
            : base(new pritatix.io.PushbackInputStream(@in, 512), new Inflater(true), 512)
        {
        }
    }
}
