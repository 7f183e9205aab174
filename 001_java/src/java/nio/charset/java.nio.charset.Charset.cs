/*
 * Represents a named text encoding, backed by a System.Text.Encoding and an alias list whose first
 * entry is the name that name() returns. forName and isSupported both go through
 * getCharSetForName. That method matches the StandardCharsets instances by alias, ignoring case,
 * and only then asks Encoding.GetEncoding about any other name. decode, encode and CompareTo throw
 * MethodNotImplementedException.
 */
using System;
using System.Text;
using Java.runtime;
using IKVM.Internal;
using x = java;

namespace java.nio.charset {
	public class Charset : x.lang.Object, x.lang.Comparable, System.IComparable {
		protected readonly System.Text.Encoding _encoding;
		protected readonly string[] _aliases;


		protected Charset(System.Text.Encoding encoding, string[] aliases)
        {
            this._encoding = encoding;
            this._aliases = aliases;
        }

		public System.Text.Encoding Encoding { get { return _encoding; }}


        public static bool isSupported(string charsetName)
        {
            return getCharSetForName(charsetName) != null;
        }

        public static Charset forName(string charsetName)
        {
            var charset = getCharSetForName(charsetName);
            if (charset == null)
            {
                throw new UnsupportedCharsetException($"{charsetName} is not a supported charset!");
            }

            return charset;
        }

        /// <summary>
        /// A null name throws IllegalArgumentException. Otherwise the first StandardCharsets
        /// instance below with a matching alias is returned, so those names always yield the shared
        /// instances.
        /// </summary>
        private static Charset getCharSetForName(string charsetName)
        {
            if (charsetName == null)
            {
                throw new x.lang.IllegalArgumentException();
            }

            if (StandardCharsets.US_ASCII.isSupportedName(charsetName))
            {
                return StandardCharsets.US_ASCII;
            }

            if (StandardCharsets.UTF_8.isSupportedName(charsetName))
            {
                return StandardCharsets.UTF_8;
            }

            if (StandardCharsets.UTF_16.isSupportedName(charsetName))
            {
                return StandardCharsets.UTF_16;
            }

            if (StandardCharsets.UTF_16BE.isSupportedName(charsetName))
            {
                return StandardCharsets.UTF_16BE;
            }

            if (StandardCharsets.UTF_16LE.isSupportedName(charsetName))
            {
                return StandardCharsets.UTF_16LE;
            }

            if (StandardCharsets.ISO_8859_1.isSupportedName(charsetName))
            {
                return StandardCharsets.ISO_8859_1;
            }

            // Any other name gets a new Charset on each call, aliased by the encoding's WebName
            // and then the requested name, so name() reports the WebName. An exception from
            // GetEncoding yields null, which forName turns into UnsupportedCharsetException.
            try
            {
                var enc = System.Text.Encoding.GetEncoding(charsetName);

                if (enc != null)
                {
                    return new Charset(enc, new[] {enc.WebName, charsetName});
                }
            }
            catch
            {
                return null;
            }
           

            return null;
        }

        private bool isSupportedName(string charsetName)
        {
            foreach (var name in this._aliases)
            {
                // The comparison ignores case under the invariant culture, so "utf-8" and "UTF8"
                // both match the UTF-8 aliases.
                if(name.Equals(charsetName, StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }

            return false;
        }

        public string name()
        {
            return this._aliases[0];
        }

        public CharBuffer decode(ByteBuffer bb)
        {
	        throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".nio.charset.Charset", "decode(ByteBuffer)", "The method or operation is not implemented.");
        }

        public ByteBuffer encode(string str)
        {
	        throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".nio.charset.Charset", "encode(string)", "The method or operation is not implemented.");
        }

        public static Charset defaultCharset() {
            return StandardCharsets.Default;
        }

        /// <summary>
        /// The Java-style compareTo forwards to CompareTo, so both names reach the same overridable
        /// member.
        /// </summary>
        public int compareTo(object o) => CompareTo(o);

        public virtual int CompareTo(object obj)
        {
	        throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".nio.charset.Charset", "comparteto(obj)", "The method or operation is not implemented.");
        }
    }
}
