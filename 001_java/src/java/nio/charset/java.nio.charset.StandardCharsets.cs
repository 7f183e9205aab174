/*
 * Declares the six shared Charset instances that every lookup checks first. Each is a small
 * subclass that fixes its Encoding and alias list, and its first alias serves as name().
 */
using System.Text;
using x = java;

namespace java.nio.charset {
	public class StandardCharsets {
		public static Charset ISO_8859_1 = new Charset_ISO_8859_1();
		public static Charset US_ASCII = new Charset_US_ASCII();
		/// <summary>
		/// UTF_16 uses a big-endian UnicodeEncoding; UTF_16LE uses Encoding.Unicode, which is little-endian.
		/// </summary>
		public static Charset UTF_16 = new Charset_UTF16();
		public static Charset UTF_16BE = new Charset_UTF16BE();
		public static Charset UTF_16LE = new Charset_UTF16LE();
		public static Charset UTF_8 = new Charset_UTF_8();
		/// <summary>
		/// Static fields initialise in textual order, so Default must stay below UTF_8, or it would
		/// be null. defaultCharset returns this value, while the name "default" resolves to
		/// US_ASCII through that charset's alias list.
		/// </summary>
		internal static Charset Default = UTF_8;
	}

	internal class Charset_UTF_8 : Charset
    {
        public Charset_UTF_8() : base(
            encoding: Encoding.UTF8, 
            aliases : new[]{ "UTF-8", "unicode-1-1-utf-8", "UTF8" })
        {
        }
    }

	internal class Charset_US_ASCII : Charset
    {
        public Charset_US_ASCII() : base(
            encoding: Encoding.ASCII,
            aliases : new[] { "US-ASCII", "cp367", "ascii7", "ISO646-US", "646", "csASCII", "us", "iso_646.irv:1983", "ISO_646.irv:1991", "IBM367", "ASCII", "default", "ANSI_X3.4-1986", "ANSI_X3.4-1968", "iso-ir-6" })
        {
        }
    }

    internal class Charset_ISO_8859_1 : Charset
    {
        public Charset_ISO_8859_1() : base(
            encoding: Encoding.GetEncoding("ISO-8859-1"),
            aliases: new[] { "ISO-8859-1", "csISOLatin1", "latin1", "IBM-819", "iso-ir-100", "8859_1", "ISO_8859-1:1987", "ISO_8859-1", "819", "l1", "ISO8859-1", "IBM819", "ISO_8859_1", "ISO8859_1", "cp819" })
        {
        }
    }

    internal class Charset_UTF16 : Charset
    {
        /// <summary>
        /// The second true makes UnicodeEncoding supply a byte order mark as its preamble.
        /// </summary>
        public Charset_UTF16() 
            : base(
            encoding: new UnicodeEncoding(true, true),
            aliases: new[] { "UTF-16", "utf16", "UnicodeBig", "UTF_16", "unicode" })
        {

        }
    }

    internal class Charset_UTF16BE : Charset
    {
        public Charset_UTF16BE() : base(
            encoding: Encoding.BigEndianUnicode,
            aliases:  new[] {"UTF-16BE", "X-UTF-16BE", "UTF_16BE", "ISO-10646-UCS-2", "UnicodeBigUnmarked" })
        {
        }
    }

    internal class Charset_UTF16LE : Charset
    {
        public Charset_UTF16LE() : base(
            encoding: Encoding.Unicode,
            aliases: new[] {"UTF-16LE", "UnicodeLittleUnmarked", "UTF_16LE", "X-UTF-16LE" })
        {
        }
    }

    /// <summary>
    /// Wraps the runtime's Encoding.Default, with its WebName as name() and its display name as the
    /// second alias. It is not one of the StandardCharsets fields, and getCharSetForName never
    /// creates one.
    /// </summary>
    internal class DotNetDefaultCharset : Charset
    {
        public DotNetDefaultCharset() : base(
            encoding: Encoding.Default,
            aliases:  new[] { Encoding.Default.WebName, Encoding.Default.EncodingName })
        {
            
        }
    }
}
