/*
 * Static text utilities covering literal replacement, concatenation, Base64, deflate and GZIP
 * compression, CSV building and parsing, numeric character entities, padding, locale resolution
 * and UTF-8 file reading and writing. Most methods that build text take a BiStringBuilder from
 * UtilsExclusiveStringBuilderFactory and finish with resolveAndRelease, or with resolve followed
 * by release. The class holds no instance state; the only shared static state is the zero-length
 * array behind EMPTY_STRING_ARRAY and a lazily built bit set. Several file methods pass their
 * names through fixFileName before touching the disk, so separators are normalized first.
 */
using java.io;
using java.lang;
using java.util;
using java.util.zip;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.util.builder.bi;
using ikvm.runtime;
namespace dramevel.ip.bi.util
{
	public class StringUtils : Object
	{
		/// <summary>
		/// Shared zero-length array returned by EMPTY_STRING_ARRAY; with no elements it cannot be
		/// altered, so handing out one instance to every caller is harmless.
		/// </summary>
		internal static string[] emptyStringArray;

		/// <summary>
		/// Bit set indexed by character code, with a bit set for each character that may appear in
		/// a URL unescaped; it stays null until getDontNeedURLEncoding first builds it.
		/// </summary>
		internal static BitSet dontNeedURLEncoding;

		public const string EMPTY_STRING = "";

		public const int NOT_LATIN_II = -1;

		public static string[] EMPTY_STRING_ARRAY
		{
			get
			{
				return emptyStringArray;
			}
		}

		static StringUtils()
		{
			emptyStringArray = new string[0];
		}

		/// <summary>
		/// Every member is static, and the private constructor keeps the class from being
		/// instantiated.
		/// </summary>
		private StringUtils()
		{
		}

		/// <summary>
		/// Replaces every literal occurrence of pattern. Any null argument throws
		/// NullPointerException before the other checks run.
		/// </summary>
		public static string replaceInString(string source, string pattern, string replacement)
		{
			if (source == null || pattern == null || replacement == null)
			{
				throw Throwable.__unmap(new NullPointerException());
			}

			// An empty source, an empty pattern or a pattern that never occurs returns the source
			// instance itself, and no new string is built.
			int sourceLength = String.instancehelper_length(source);
			if (sourceLength == 0)
			{
				return source;
			}

			int patternLength = String.instancehelper_length(pattern);
			if (patternLength == 0)
			{
				return source;
			}

			int index = String.instancehelper_indexOf(source, pattern);
			if (index == -1)
			{
				return source;
			}

			// String.replace treats the pattern as literal text rather than a regular expression,
			// so "a.b" matches only that exact text.
			CharSequence target;
			target.__ref = pattern;
			CharSequence replacementSequence;
			replacementSequence.__ref = replacement;
			return String.instancehelper_replace(source, target, replacementSequence);
		}

		/// <summary>
		/// Appends the parts in order to a builder from the factory; resolveAndRelease produces the
		/// result string.
		/// </summary>
		public static string concatenate(string s1, string s2, string s3, string s4)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			nextAvailable.append(s1);
			nextAvailable.append(s2);
			nextAvailable.append(s3);
			nextAvailable.append(s4);
			return nextAvailable.resolveAndRelease();
		}

		public static string concatenate(string s1, string s2)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			nextAvailable.append(s1);
			nextAvailable.append(s2);
			return nextAvailable.resolveAndRelease();
		}

		/// <summary>
		/// Upper-cases with fixed English rules, so the output does not depend on the default
		/// locale, such as Turkish dotted and dotless i.
		/// </summary>
		public static string toUpperCase(string @string)
		{
			string upper = String.instancehelper_toUpperCase(@string, Locale.ENGLISH);
			// PerformanceCheck.checkUpperCase runs only when the returned string is a different
			// object from the input, that is, when upper-casing produced a new string.
			if ((object)upper != (object)@string)
			{
				PerformanceCheck.checkUpperCase();
			}

			return upper;
		}

		/// <summary>
		/// Null, empty and single-zero-byte input all give "", so a one-element array holding 0
		/// encodes to nothing rather than "AA==".
		/// </summary>
		public static string encodeBase64(byte[] bytes)
		{
			if (bytes == null)
			{
				return "";
			}

			if (bytes.Length == 0)
			{
				return "";
			}

			if (bytes.Length == 1 && bytes[0] == 0)
			{
				return "";
			}

			char[] encoded = Base64.encodeAsArray(bytes);
			string result = String.valueOf(encoded);
			return result;
		}

		/// <summary>
		/// Null or empty input yields a fresh zero-length array instead of going to Base64.decode.
		/// </summary>
		public static byte[] decodeBase64(string encoded)
		{
			if (encoded == null)
			{
				return new byte[0];
			}

			if (String.instancehelper_length(encoded) == 0)
			{
				return new byte[0];
			}

			byte[] decoded = Base64.decode(encoded);
			return decoded;
		}

		/// <summary>
		/// The pattern is a Java regular expression. A null input returns null, and a failure such
		/// as a malformed pattern is wrapped in BIBaseRuntimeException.
		/// </summary>
		public static string[] split(string stringObject, string pattern)
		{
			if (stringObject == null)
			{
				return null;
			}

			try
			{
				string[] result = String.instancehelper_split(stringObject, pattern);
				return result;
			}
			catch (System.Exception ex)
			{
				// Throwable.__map gives the Java view of the caught exception; when the result is
				// null it is not a java.lang.Exception and is rethrown unchanged.
				Exception exception = (Exception)Throwable.__map(ex, typeof(Exception), true);
				if (exception == null)
				{
					throw;
				}

				BIBaseRuntimeException.ne();
				throw Throwable.__unmap(new BIBaseRuntimeException(exception));
			}
		}

		public static string concatenate(string s1, string s2, string s3, string s4, string s5)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			nextAvailable.append(s1);
			nextAvailable.append(s2);
			nextAvailable.append(s3);
			nextAvailable.append(s4);
			nextAvailable.append(s5);
			return nextAvailable.resolveAndRelease();
		}

		/// <summary>
		/// Estimates display width with narrow letters and the space counting 0.5 and other
		/// characters 1, and returns the widest line. Example "Hi\nfoo": H 1 plus i 0.5 gives 1.5,
		/// the newline records 1.5, then f 0.5 plus o 1 plus o 1 gives 2.5, so the result is 2.5.
		/// </summary>
		public static float computeLength(string s)
		{
			char[] chars = String.instancehelper_toCharArray(s);
			float length = 0f;
			float maxLength = -1f;
			for (int i = 0; i < chars.Length; i++)
			{
				int c = chars[i];
				// Any character above code 255 ends the scan at once and returns -1.
				if (c < 0 || c > 255)
				{
					return -1f;
				}

				if (c == 'I' || c == 'f' || c == 'i' || c == 'j' || c == 'l' || c == 'r' || c == 't' || c == ' ')
				{
					length = (float)(length + 0.5);
					continue;
				}

				// A carriage return adds nothing. A line feed compares the current line with the
				// widest so far and starts a new line at 0.
				if (c != 13)
				{
					if (c == 10)
					{
						if (maxLength < length)
						{
							maxLength = length;
						}

						length = 0f;
					}
					else if (isWideCharacterLanguage((char)c))
					{
						length = (float)(length + 1.1);
					}
					else
					{
						length = (float)(length + 1f);
					}
				}
			}

			// The last line has no line feed after it, so it is compared here; an empty string
			// returns 0.
			if (maxLength < length)
			{
				return length;
			}

			return maxLength;
		}

		/// <summary>
		/// Tests three ranges, in hex U+30A0–U+30FF, U+4E00–U+9FCF and U+FF00–U+FFEF: Katakana, CJK
		/// unified ideographs, and halfwidth and fullwidth forms.
		/// </summary>
		public static bool isWideCharacterLanguage(char c)
		{
			int code = c;
			if (code >= 12448 && code <= 12543 || code >= 19968 && code <= 40911 || code >= 65280 && code <= 65519)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// True as soon as any single character falls in one of the wide ranges; an empty string
		/// gives false.
		/// </summary>
		public static bool isWideCharacterLanguage(string text)
		{
			char[] chars = String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++)
			{
				if (isWideCharacterLanguage(chars[i]))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Builds the bit set on the first call and returns the cached set after that.
		/// </summary>
		private static BitSet getDontNeedURLEncoding()
		{
			if (dontNeedURLEncoding == null)
			{
				try
				{
					// Loads these classes first; if loading fails the error is wrapped in
					// BIBaseRuntimeException and the field stays null.
					Class.forName("java.net.URLEncoder");
					Class.forName("java.net.URLDecoder");
					Class.forName("java.lang.String");
				}
				catch (System.Exception ex)
				{
					Exception exception = (Exception)Throwable.__map(ex, typeof(Exception), true);
					if (exception == null)
					{
						throw;
					}

					BIBaseRuntimeException.ne();
					throw Throwable.__unmap(new BIBaseRuntimeException(exception));
				}

				// Sets the bits for a–z, A–Z, 0–9 and the four marks '-', '_', '.' and '*'.
				dontNeedURLEncoding = new BitSet(256);
				for (int i = 97; i <= 122; i++)
				{
					dontNeedURLEncoding.set(i);
				}

				for (int i = 65; i <= 90; i++)
				{
					dontNeedURLEncoding.set(i);
				}

				for (int i = 48; i <= 57; i++)
				{
					dontNeedURLEncoding.set(i);
				}

				dontNeedURLEncoding.set(45);
				dontNeedURLEncoding.set(95);
				dontNeedURLEncoding.set(46);
				dontNeedURLEncoding.set(42);
			}

			return dontNeedURLEncoding;
		}

		/// <summary>
		/// Returns a new array holding s1's elements followed by s2's, for example ["a"] and
		/// ["b","c"] give ["a","b","c"]; neither input is changed.
		/// </summary>
		public static string[] add(string[] s1, string[] s2)
		{
			int length1 = s1.Length;
			int length2 = s2.Length;
			string[] result = new string[length1 + length2];
			for (int i = 0; i < length1; i++)
			{
				result[i] = s1[i];
			}

			for (int i = 0; i < length2; i++)
			{
				result[length1 + i] = s2[i];
			}

			return result;
		}

		public static string[] add(string[] strings, string @string)
		{
			int length = strings.Length;
			string[] result = new string[length + 1];
			for (int i = 0; i < length; i++)
			{
				result[i] = strings[i];
			}

			result[length] = @string;
			return result;
		}

		/// <summary>
		/// Applies the pairs in order, each working on the result of the one before it. For
		/// example, with patterns ["a","b"] and replacements ["b","c"], "a" becomes "b" and then
		/// "c".
		/// </summary>
		public static string replaceInString(string source, string[] patternList, string[] replacementList)
		{
			string result = source;
			for (int i = 0; i < patternList.Length; i++)
			{
				string pattern = patternList[i];
				string replacement = replacementList[i];
				result = replaceInString(result, pattern, replacement);
			}

			return result;
		}

		/// <summary>
		/// Puts indent spaces before the text and after every line feed, for example indent 2 on
		/// "x\ny" gives "  x\n  y".
		/// </summary>
		public static string indent(string source, int indent)
		{
			string indentString = getIndentString(indent);
			string result = new StringBuilder().append(indentString).append(replaceInString(source, "\n", new StringBuilder().append("\n").append(indentString).ToString())).ToString();
			return result;
		}

		/// <summary>
		/// Same as the string overload, for a char array: null or empty gives a fresh zero-length
		/// byte array.
		/// </summary>
		public static byte[] decodeBase64(char[] encoded)
		{
			if (encoded == null)
			{
				return new byte[0];
			}

			if (encoded.Length == 0)
			{
				return new byte[0];
			}

			byte[] decoded = Base64.decode(encoded);
			return decoded;
		}

		/// <summary>
		/// Unlike encodeBase64, a single zero byte is encoded here; only null or empty input gives
		/// an empty array.
		/// </summary>
		public static char[] encodeBase64AsArray(byte[] toEncodeBytes)
		{
			if (toEncodeBytes == null || toEncodeBytes.Length == 0)
			{
				return new char[0];
			}

			return Base64.encodeAsArray(toEncodeBytes);
		}

		/// <summary>
		/// Encodes the UTF-8 bytes of the text. Null or empty input comes back unchanged, so null
		/// stays null.
		/// </summary>
		public static string encodeBase64String(string toEncode)
		{
			if (toEncode == null || String.instancehelper_length(toEncode) == 0)
			{
				return toEncode;
			}

			try
			{
				byte[] bytes = String.instancehelper_getBytes(toEncode, "UTF-8");
				string result = Base64.encode(bytes);
				return result;
			}
			catch (UnsupportedEncodingException exception)
			{
				BIBaseRuntimeException.ne();
				throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle), "0003", exception));
			}
		}

		/// <summary>
		/// Same as encodeBase64String but returns characters; null or empty input gives a
		/// zero-length char array.
		/// </summary>
		public static char[] encodeBase64StringAsArray(string toEncode)
		{
			if (toEncode == null || String.instancehelper_length(toEncode) == 0)
			{
				return new char[0];
			}

			try
			{
				byte[] bytes = String.instancehelper_getBytes(toEncode, "UTF-8");
				char[] result = Base64.encodeAsArray(bytes);
				return result;
			}
			catch (UnsupportedEncodingException exception)
			{
				BIBaseRuntimeException.ne();
				throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle), "0003", exception));
			}
		}

		/// <summary>
		/// Replaces "&amp;#NN;" and "&amp;#xNN;" entities with the characters they name and copies
		/// all other text unchanged.
		/// </summary>
		public static string unEscapeUnicodeNumberEntities(string source)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			string entityPrefix = "&#";
			int length = String.instancehelper_length(source);
			int position = 0;
			// position marks the end of text already copied to the builder; searchFrom is where
			// the next "&#" search begins.
			int searchFrom = 0;
			while (true)
			{
				int entityStart = String.instancehelper_indexOf(source, entityPrefix, searchFrom);
				if (entityStart == -1)
				{
					break;
				}

				// index now points just past "&#", at either an 'x'/'X' marker or the first
				// decimal digit.
				int index = entityStart + 2;
				if (index < length && (String.instancehelper_charAt(source, index) == 'x' || String.instancehelper_charAt(source, index) == 'X'))
				{
					index++;
					int digitsStart = index;
					// Takes at most 6 hex digits, upper or lower case.
					while (index < length && index - digitsStart < 6 && (Character.isDigit(String.instancehelper_charAt(source, index)) || String.instancehelper_charAt(source, index) >= 'A' && String.instancehelper_charAt(source, index) <= 'F' || String.instancehelper_charAt(source, index) >= 'a' && String.instancehelper_charAt(source, index) <= 'f'))
					{
						index++;
					}

					// Needs at least two digits and a closing ';'. So "&#x9;" and "&#7;" stay
					// undecoded, while "&#x41;" becomes 'A'.
					if (index - digitsStart > 1 && index < length && String.instancehelper_charAt(source, index) == ';')
					{
						string hexCharString = String.instancehelper_substring(source, digitsStart, index);
						// The code is split into a high and a low byte and decoded as UTF-16BE,
						// for example 0x41 gives bytes 00 41 and decodes to 'A'.
						long code = Long.parseLong(hexCharString, 16);
						byte[] bytes = new byte[2];
						bytes[0] = (byte)(code >> 8);
						bytes[1] = (byte)(code & 255L);
						string decoded;
						try
						{
							decoded = String.newhelper(bytes, "UTF-16BE");
						}
						catch (UnsupportedEncodingException)
						{
							// If the UTF-16BE charset is unavailable, "#" is used in place of the
							// decoded text.
							decoded = "#";
						}

						char decodedChar = String.instancehelper_charAt(decoded, 0);
						// Only a non-empty stretch of text before the entity is appended.
						if (entityStart - position > 0)
						{
							nextAvailable.append(String.instancehelper_substring(source, position, entityStart));
						}

						nextAvailable.append(decodedChar);
						// Copying and searching both resume just past the ';'.
						position = index + 1;
						searchFrom = position;
					}
					else
					{
						// Not a valid entity, so the search restarts one character past '&' and
						// the text stays for the final copy.
						searchFrom = entityStart + 1;
					}
				}
				else
				{
					int digitsStart = index;
					// Decimal form, also capped at 6 digits. "&#65;" becomes 'A'.
					while (index < length && (index - digitsStart < 6 && Character.isDigit(String.instancehelper_charAt(source, index))))
					{
						index++;
					}

					if (index - digitsStart > 1 && index < length && String.instancehelper_charAt(source, index) == ';')
					{
						string decimalCharString = String.instancehelper_substring(source, digitsStart, index);
						long code = Long.parseLong(decimalCharString);
						byte[] bytes = new byte[2];
						bytes[0] = (byte)(code >> 8);
						bytes[1] = (byte)(code & 255L);
						string decoded;
						try
						{
							decoded = String.newhelper(bytes, "UTF-16BE");
						}
						catch (UnsupportedEncodingException)
						{
							decoded = "#";
						}

						char decodedChar = String.instancehelper_charAt(decoded, 0);
						nextAvailable.append(String.instancehelper_substring(source, position, entityStart));
						nextAvailable.append(decodedChar);
						position = index + 1;
						searchFrom = position;
					}
					else
					{
						searchFrom = entityStart + 1;
					}
				}
			}

			// Appends whatever follows the last decoded entity, which is the whole input when
			// nothing was decoded.
			nextAvailable.append(String.instancehelper_substring(source, position));
			return nextAvailable.resolveAndRelease();
		}

		/// <summary>
		/// Copies runs of plain characters unchanged and writes "&amp;#" plus a decimal code for
		/// other characters; a surrogate char causes IllegalArgumentException.
		/// </summary>
		public static string escapeUnicodeNumberEntities(string source)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle), String.instancehelper_length(source));
			int length = String.instancehelper_length(source);
			int copiedUpTo = 0;
			int i;
			for (i = 0; i < length; i++)
			{
				char c = String.instancehelper_charAt(source, i);
				if (CharisSurrogate(c))
				{
					throw Throwable.__unmap(new IllegalArgumentException(new StringBuilder().append("Surrogate Character in String at ").append(String.valueOf(i)).append(" Not supported!").ToString()));
				}

				long code = CharAscW(c);
				// Codes 9–13, 32–47 and 48–125 count as plain; any other code, for example 126 for
				// '~' or 233, is written as an entity.
				if ((9L > code || code > 13L) && (32L > code || code > 47L) && (48L > code || code > 125L))
				{
					if (i - copiedUpTo > 0)
					{
						nextAvailable.append(String.instancehelper_substring(source, copiedUpTo, i));
					}

					string s = new StringBuilder().append("&#").append(String.valueOf(CharAscW(c))).ToString();
					nextAvailable.append(s);
					copiedUpTo = i + 1;
				}
			}

			if (i - copiedUpTo > 0)
			{
				nextAvailable.append(String.instancehelper_substring(source, copiedUpTo, i));
			}

			return nextAvailable.resolveAndRelease();
		}

		private static bool CharisSurrogate(char c)
		{
			throw new NoClassDefFoundError("java.lang.Character$UnicodeBlock");
		}

		/// <summary>
		/// Gets the 16-bit code of c from its Java "utf-16" bytes and returns it as an unsigned
		/// value.
		/// </summary>
		private static long CharAscW(char c)
		{
			string charString = String.valueOf(c);
			byte[] bytes;
			try
			{
				bytes = String.instancehelper_getBytes(charString, "utf-16");
			}
			catch (UnsupportedEncodingException exception)
			{
				BIBaseRuntimeException.ne();
				throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle), "StringUtils_0002", exception));
			}

			// One byte is returned as its unsigned value.
			if (bytes.Length == 1)
			{
				long result = byte2longMemcopy(bytes[0]);
				return result;
			}

			// Two bytes are read as a big-endian pair.
			if (bytes.Length == 2)
			{
				return byte2longMemcopy(bytes[0]) * 256L + byte2longMemcopy(bytes[1]);
			}

			// Four bytes that start with the FE FF byte-order mark hold a big-endian pair after
			// it, for example 'A' gives FE FF 00 41, which is 0*256+65=65.
			if (bytes.Length == 4 && bytes[0] == 0xFE && bytes[1] == 0xFF)
			{
				return byte2longMemcopy(bytes[2]) * 256L + byte2longMemcopy(bytes[3]);
			}

			throw Throwable.__unmap(new RuntimeException("character too large for 32Bit-Codepoint representation (UCS-2) in utf-16!"));
		}

		/// <summary>
		/// Reads the byte as signed and adds 256 when negative, for example 0xFE is -2 and becomes
		/// 254, so the result is always 0–255.
		/// </summary>
		private static long byte2longMemcopy(byte b)
		{
			int value = (sbyte)b;
			long result = (value >= 0) ? ((long)value) : (256L + value);
			return result;
		}

		/// <summary>
		/// Turns each CR LF pair into a single LF; carriage returns standing alone are kept.
		/// </summary>
		public static string convertToStandardUnixLF(string iString)
		{
			return StringUtils.replaceInString(iString, "\r\n", "\n");
		}

		/// <summary>
		/// Normalizes to LF first, so existing CR LF pairs do not become CR CR LF. For example,
		/// "a\r\nb\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc".
		/// </summary>
		public static string convertToStandardWindowsCRLF(string iString)
		{
			return StringUtils.replaceInString(StringUtils.convertToStandardUnixLF(iString), "\n", "\r\n");
		}

		/// <summary>
		/// Removes a single leading U+FEFF byte-order mark if one is there; null and empty input
		/// come back unchanged.
		/// </summary>
		public static string stripBOM(string iString)
		{
			if (iString == null || String.instancehelper_length(iString) == 0)
			{
				return iString;
			}

			if (StringUtils.CharAscW(String.instancehelper_charAt(iString, 0)) == 65279L)
			{
				return String.instancehelper_substring(iString, 1);
			}

			return iString;
		}

		/// <summary>
		/// Text that, after removing a BOM, starts with '&lt;' or whitespace is taken as XML and
		/// returned. Anything else is decoded as Base64 UTF-8 text, and a BOM in the decoded result
		/// is removed too.
		/// </summary>
		public static string decodeXMLBase64IfRequired(string iString)
		{
			if (iString == null || String.instancehelper_length(iString) == 0)
			{
				return iString;
			}

			iString = StringUtils.stripBOM(iString);
			char c = String.instancehelper_charAt(iString, 0);
			if (c == '<' || Character.isWhitespace(String.instancehelper_charAt(iString, 0)))
			{
				return iString;
			}

			return StringUtils.stripBOM(StringUtils.decodeBase64String(iString));
		}

		public static bool matchStar(string source, string pattern, bool wildcardEnd)
		{
			throw new IllegalAccessError("Try to access method java.util.StringTokenizer.<init>(Ljava.lang.String;Ljava.lang.String;Z)V from class dramevel.ip.bi.util.StringUtils");
		}

		/// <summary>
		/// Form-encodes as UTF-8 with java.net.URLEncoder, so a space becomes '+'; null returns
		/// null.
		/// </summary>
		public static string encodeUrl(string @string)
		{
			if (@string == null)
			{
				return null;
			}

			return java.net.URLEncoder.encode(@string, "UTF-8");
		}

		/// <summary>
		/// Reverses encodeUrl with java.net.URLDecoder using UTF-8; '+' becomes a space and null
		/// returns null.
		/// </summary>
		public static string decodeUrl(string @string)
		{
			if (@string == null)
			{
				return null;
			}

			return java.net.URLDecoder.decode(@string, "UTF-8");
		}

		/// <summary>
		/// Deflates at level 9, the highest compression level. Null returns null and empty returns
		/// a fresh empty array.
		/// </summary>
		public static byte[] compress(byte[] bytes)
		{
			if (bytes == null)
			{
				return null;
			}

			if (bytes.Length == 0)
			{
				return new byte[0];
			}

			ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
			Deflater deflater = new Deflater(9);
			DeflaterOutputStream deflaterOutputStream = new DeflaterOutputStream(byteArrayOutputStream, deflater);
			try
			{
				deflaterOutputStream.write(bytes);
				deflaterOutputStream.flush();
				// Closing finishes the deflate stream, and it has to happen before toByteArray or
				// the compressed data would be incomplete.
				deflaterOutputStream.close();
			}
			catch (IOException exception)
			{
				BIBaseRuntimeException.ne();
				throw Throwable.__unmap(new BIBaseRuntimeException(exception));
			}

			byte[] result = byteArrayOutputStream.toByteArray();
			return result;
		}

		/// <summary>
		/// Inflates into a list of buffers whose sizes double each round (1024, 2048, 4096, …).
		/// Null returns null and empty returns a fresh empty array.
		/// </summary>
		public static byte[] decompress(byte[] bytes)
		{
			if (bytes == null)
			{
				return null;
			}

			if (bytes.Length == 0)
			{
				return new byte[0];
			}

			ByteArrayInputStream byteArrayInputStream = new ByteArrayInputStream(bytes);
			InflaterInputStream inflaterInputStream = new InflaterInputStream(byteArrayInputStream);
			ArrayList buffers = new ArrayList();
			int bufferSize = 1024;
			int totalLength = 0;
			try
			{
				while (true)
				{
					byte[] buffer = new byte[bufferSize];
					((List)buffers).add(buffer);
					int read = -1;
					int offset = 0;
					while (true)
					{
						// Fills the current buffer until it is full or the stream reports end with
						// -1.
						int remaining = bufferSize - offset;
						if (remaining == 0)
						{
							break;
						}

						read = inflaterInputStream.read(buffer, offset, remaining);
						if (read == -1)
						{
							break;
						}

						totalLength += read;
						offset += read;
					}

					if (read == -1)
					{
						break;
					}

					// The buffer was filled without reaching the end, so the next one is twice as
					// large.
					bufferSize *= 2;
				}
			}
			catch (IOException exception)
			{
				exception.printStackTrace();
			}

			// Joins the buffers into one array of exactly totalLength bytes. Example with 3000
			// inflated bytes: the 1024-byte buffer is copied whole, then 1976 of the 2048 bytes.
			byte[] result = new byte[totalLength];
			int position = 0;
			for (int i = 0; i < ((List)buffers).size(); i++)
			{
				byte[] part = (byte[])((List)buffers).get(i);
				int partLength = part.Length;
				// Only the last, partly filled buffer is shortened here; it may be empty when the
				// previous buffer ended exactly at the end of the data.
				if (position + partLength > totalLength)
				{
					partLength = totalLength - position;
				}

				System2.arraycopy(part, 0, result, position, partLength);
				position += partLength;
			}

			return result;
		}

		/// <summary>
		/// Decodes Base64 and reads the bytes as UTF-8 text; null or empty input comes back
		/// unchanged.
		/// </summary>
		public static string decodeBase64String(string toDecode)
		{
			if (toDecode == null || String.instancehelper_length(toDecode) == 0)
			{
				return toDecode;
			}

			try
			{
				byte[] bytes = Base64.decode(toDecode);
				string result = String.newhelper(bytes, "UTF-8");
				return result;
			}
			catch (UnsupportedEncodingException exception)
			{
				BIBaseRuntimeException.ne();
				throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle), "0003", exception));
			}
		}

		/// <summary>
		/// Reads a resource found relative to clazz as UTF-8 text; a missing resource or a read
		/// error gives null.
		/// </summary>
		public static string resource2String(Class clazz, string resourceName)
		{
			InputStream resourceAsStream = clazz.getResourceAsStream(resourceName);
			if (resourceAsStream != null)
			{
				try
				{
					byte[] bytes = StreamUtils.readInputStream(resourceAsStream);
					string result = String.newhelper(bytes, "UTF-8");
					return result;
				}
				catch (IOException)
				{
				}
				return null;
			}

			return null;
		}

		/// <summary>
		/// Returns indent spaces, or "" when indent is zero or negative.
		/// </summary>
		private static string getIndentString(int indent)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle), indent);
			for (int i = 0; i < indent; i++)
			{
				nextAvailable.append(' ');
			}

			return nextAvailable.resolveAndRelease();
		}

		/// <summary>
		/// Treats null as zero length, for example addLength(3, null) is 3 and addLength(3, "ab")
		/// is 5.
		/// </summary>
		private static int addLength(int length, string s)
		{
			if (s == null)
			{
				return length;
			}

			return length + String.instancehelper_length(s);
		}

		/// <summary>
		/// Copies s into target at offset and returns the next free offset; null copies nothing and
		/// returns offset unchanged.
		/// </summary>
		private static int copyToCharArray(char[] target, int offset, string s)
		{
			if (s == null)
			{
				return offset;
			}

			int length = String.instancehelper_length(s);
			String.instancehelper_getChars(s, 0, length, target, offset);
			return offset + length;
		}

		public static string concatenate(string s1, string s2, string s3)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			nextAvailable.append(s1);
			nextAvailable.append(s2);
			nextAvailable.append(s3);
			return nextAvailable.resolveAndRelease();
		}

		/// <summary>
		/// Same build-and-resolve pattern as the shorter overloads, with seven parts.
		/// </summary>
		public static string concatenate(string s1, string s2, string s3, string s4, string s5, string s6, string s7)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			nextAvailable.append(s1);
			nextAvailable.append(s2);
			nextAvailable.append(s3);
			nextAvailable.append(s4);
			nextAvailable.append(s5);
			nextAvailable.append(s6);
			nextAvailable.append(s7);
			return nextAvailable.resolveAndRelease();
		}

		public static string concatenate(string s1, string s2, string s3, string s4, string s5, string s6)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			nextAvailable.append(s1);
			nextAvailable.append(s2);
			nextAvailable.append(s3);
			nextAvailable.append(s4);
			nextAvailable.append(s5);
			nextAvailable.append(s6);
			return nextAvailable.resolveAndRelease();
		}

		public static string concatenate(string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			nextAvailable.append(s1);
			nextAvailable.append(s2);
			nextAvailable.append(s3);
			nextAvailable.append(s4);
			nextAvailable.append(s5);
			nextAvailable.append(s6);
			nextAvailable.append(s7);
			nextAvailable.append(s8);
			return nextAvailable.resolveAndRelease();
		}

		public static string concatenate(string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, string s9)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			nextAvailable.append(s1);
			nextAvailable.append(s2);
			nextAvailable.append(s3);
			nextAvailable.append(s4);
			nextAvailable.append(s5);
			nextAvailable.append(s6);
			nextAvailable.append(s7);
			nextAvailable.append(s8);
			nextAvailable.append(s9);
			return nextAvailable.resolveAndRelease();
		}

		public static string concatenate(string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, string s9, string s10)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			nextAvailable.append(s1);
			nextAvailable.append(s2);
			nextAvailable.append(s3);
			nextAvailable.append(s4);
			nextAvailable.append(s5);
			nextAvailable.append(s6);
			nextAvailable.append(s7);
			nextAvailable.append(s8);
			nextAvailable.append(s9);
			nextAvailable.append(s10);
			return nextAvailable.resolveAndRelease();
		}

		/// <summary>
		/// BufferedReader.readLine ends lines at LF, CR or CR LF and drops the terminators, so
		/// "a\r\nb\n" gives ["a","b"] with no empty last element.
		/// </summary>
		public static string[] splitByLines(string content)
		{
			StringReader stringReader = new StringReader(content);
			BufferedReader bufferedReader = new BufferedReader(stringReader);
			ArrayList arrayList = new ArrayList();
			try
			{
				string line;
				while ((line = bufferedReader.readLine()) != null)
				{
					((List)arrayList).add(line);
				}
			}
			catch (IOException exception)
			{
				throw Throwable.__unmap(new RuntimeException(exception));
			}

			return (string[])((List)arrayList).toArray(new string[0]);
		}

		/// <summary>
		/// Cuts s into pieces of l characters with a shorter last piece, for example "abcdefg" with
		/// l=3 gives ["abc","def","g"]. An empty s gives an empty array, and l below 1 gives [s].
		/// </summary>
		public static string[] split(string s, int l)
		{
			if (s == null)
			{
				return null;
			}

			if (l < 1)
			{
				return new string[] { s };
			}

			int length = String.instancehelper_length(s);
			// Used only as the list's starting capacity, for example length 7 and l=3 gives 3.
			int partCount = length / l + 1;
			ArrayList arrayList = new ArrayList(partCount);
			int start = 0;
			int end = l;
			while (start < length)
			{
				if (end > length)
				{
					string item = String.instancehelper_substring(s, start, length);
					((List)arrayList).add(item);
					break;
				}

				string item2 = String.instancehelper_substring(s, start, end);
				((List)arrayList).add(item2);
				start = end;
				end += l;
			}

			string[] result = new string[((List)arrayList).size()];
			result = (string[])((List)arrayList).toArray(result);
			return result;
		}

		/// <summary>
		/// Splits each element by l and flattens the pieces in order; null elements add nothing
		/// because split returns null for them.
		/// </summary>
		public static string[] split(string[] strings, int l)
		{
			if (strings == null)
			{
				return null;
			}

			ArrayList arrayList = new ArrayList();
			for (int i = 0; i < strings.Length; i++)
			{
				string[] pieces = split(strings[i], l);
				if (pieces == null)
				{
					continue;
				}

				for (int j = 0; j < pieces.Length; j++)
				{
					string piece = pieces[j];
					if (piece == null)
					{
						continue;
					}

					((List)arrayList).add(piece);
				}
			}

			string[] result = new string[((List)arrayList).size()];
			result = (string[])((List)arrayList).toArray(result);
			return result;
		}

		/// <summary>
		/// Wraps the text in double quotes and backslash-escapes tab, LF, CR, '"' and '\', for
		/// example a"b becomes "a\"b".
		/// </summary>
		public static string createEscapedString(string @string)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			nextAvailable.append("\"");
			char[] chars = String.instancehelper_toCharArray(@string);
			for (int i = 0; i < chars.Length; i++)
			{
				char c = chars[i];
				if (c == '\t')
				{
					nextAvailable.append("\\t");
				}
				else if (c == '\n')
				{
					nextAvailable.append("\\n");
				}
				else if (c == '\r')
				{
					nextAvailable.append("\\r");
				}
				else if (c == '"')
				{
					nextAvailable.append("\\\"");
				}
				else if (c == '\\')
				{
					nextAvailable.append("\\\\");
				}
				else
				{
					nextAvailable.append(c);
				}
			}

			nextAvailable.append("\"");
			return nextAvailable.resolveAndRelease();
		}

		/// <summary>
		/// Quotes every field and joins them with delimiter. A quote inside a field is doubled, for
		/// example a"b becomes "a""b", which splitCsv reads back.
		/// </summary>
		public static string createCsv(string[] objects, char delimiter)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			for (int i = 0; i < objects.Length; i++)
			{
				if (i > 0)
				{
					nextAvailable.append(delimiter);
				}

				char[] chars = String.instancehelper_toCharArray(objects[i]);
				nextAvailable.append('"');
				for (int j = 0; j < chars.Length; j++)
				{
					char c = chars[j];
					if (c == '"')
					{
						// Writes one extra quote before the original one appended below, which
						// doubles it.
						nextAvailable.append("\"");
					}

					nextAvailable.append(c);
				}

				nextAvailable.append('"');
			}

			return nextAvailable.resolveAndRelease();
		}

		/// <summary>
		/// Normalizes the name and writes the text as UTF-8, replacing any earlier content, then
		/// returns the normalized name in every case.
		/// </summary>
		public static string string2File(string iFileName, string iText)
		{
			iFileName = StringUtils.fixFileName(iFileName);
			FileOutputStream fileOutputStream = null;
			BufferedWriter bufferedWriter = null;
			try
			{
				File file = new File(iFileName);
				if (!file.exists())
				{
					// Creates missing parent directories before opening the stream, so a new file
					// can be written into a new folder.
					file.getParentFile().mkdirs();
				}

				// A read-only existing file is left untouched; a message goes to BiConsole.err and
				// the name is returned.
				if (file.exists() && !file.canWrite())
				{
					BiConsole.err.println(new StringBuilder().append("Read Only. File: ").append(file.getAbsolutePath()).append(" cannot be actualized. ").ToString());
					return iFileName;
				}

				fileOutputStream = new FileOutputStream(iFileName);
				bufferedWriter = new BufferedWriter(new OutputStreamWriter(fileOutputStream, "UTF-8"));
				bufferedWriter.write(iText);
				fileOutputStream.flush();
				bufferedWriter.flush();
				bufferedWriter.close();
				fileOutputStream.close();
			}
			catch (System.Exception ex)
			{
				if (Throwable.__map(ex, typeof(Exception), true) == null)
				{
					throw;
				}
			}
			finally
			{
				try
				{
					if (bufferedWriter != null)
					{
						bufferedWriter.close();
					}
				}
				catch (System.Exception ex)
				{
					if (Throwable.__map(ex, typeof(Exception), true) == null)
					{
						throw;
					}
				}

				try
				{
					if (fileOutputStream != null)
					{
						fileOutputStream.close();
					}
				}
				catch (System.Exception ex)
				{
					if (Throwable.__map(ex, typeof(Exception), true) == null)
					{
						throw;
					}
				}
			}

			return iFileName;
		}

		/// <summary>
		/// Replaces '\' and '/' with File.separator, then replaces doubled separators with single
		/// ones.
		/// </summary>
		private static string fixFileName(string fileName)
		{
			CharSequence target;
			CharSequence replacement;
			replacement.__ref = File.separator;
			target.__ref = "\\";
			fileName = String.instancehelper_replace(fileName, target, replacement);
			target.__ref = "/";
			fileName = String.instancehelper_replace(fileName, target, replacement);
			target.__ref = new StringBuilder().append(String.valueOf(File.separator)).append(File.separator).ToString();
			fileName = String.instancehelper_replace(fileName, target, replacement);
			// A name that begins with a separator gets a second one prepended; with a backslash
			// separator, "\\server\share" first shrinks to "\server\share" and then regains its
			// double prefix.
			if (String.instancehelper_startsWith(fileName, File.separator))
			{
				fileName = new StringBuilder().append(String.valueOf(File.separator)).append(fileName).ToString();
			}

			return fileName;
		}

		/// <summary>
		/// Normalizes the name with fixFileName before reading it through the File overload.
		/// </summary>
		public static string file2String(string iFileName)
		{
			iFileName = StringUtils.fixFileName(iFileName);
			string result = StringUtils.file2String(new File(iFileName));
			return result;
		}

		/// <summary>
		/// Reads the whole file as UTF-8; a missing file or a read error gives null.
		/// </summary>
		public static string file2String(File file)
		{
			InputStream inputStream = StringUtils.file2Stream(file);
			if (inputStream != null)
			{
				try
				{
					byte[] bytes = StreamUtils.readInputStream(inputStream);
					string result = String.newhelper(bytes, "UTF-8");
					return result;
				}
				catch (IOException)
				{
				}
				return null;
			}

			return null;
		}

		/// <summary>
		/// The caller receives an open stream and must close it; a file that is not found gives
		/// null.
		/// </summary>
		public static InputStream file2Stream(File file)
		{
			try
			{
				FileInputStream result = new FileInputStream(file);
				return result;
			}
			catch (FileNotFoundException)
			{
			}
			return null;
		}

		/// <summary>
		/// Appends suffixChar until the length is at least length, so a longer suffix may
		/// overshoot. For example ("7","ab",4) becomes "7ab" at 3 characters and then "7abab".
		/// </summary>
		public static string addSuffix(string content, string suffixChar, int length)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			nextAvailable.append(content);
			while (nextAvailable.length() < length)
			{
				nextAvailable.append(suffixChar);
			}

			return nextAvailable.resolveAndRelease();
		}

		/// <summary>
		/// Puts prefixChar in front until builder plus content reaches length, for example
		/// ("7","0",3) gives "007"; content already long enough is returned as is.
		/// </summary>
		public static string addPrefix(string content, string prefixChar, int length)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			while (nextAvailable.length() + String.instancehelper_length(content) < length)
			{
				nextAvailable.append(prefixChar);
			}

			nextAvailable.append(content);
			return nextAvailable.resolveAndRelease();
		}

		/// <summary>
		/// True only for tab, LF, CR and space.
		/// </summary>
		public static bool isXmlWhiteSpaceForHtml(char c)
		{
			int code = c;
			if (code == 9 || code == 10 || code == 13 || code == 32)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Quotes every field and backslash-escapes '"', '\', CR, LF and tab, the format that
		/// splitExtendedCsv reads back.
		/// </summary>
		public static string createExtendedCsv(string[] objects, char delimiter)
		{
			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
			for (int i = 0; i < objects.Length; i++)
			{
				if (i > 0)
				{
					nextAvailable.append(delimiter);
				}

				char[] chars = String.instancehelper_toCharArray(objects[i]);
				nextAvailable.append('"');
				for (int j = 0; j < chars.Length; j++)
				{
					char c = chars[j];
					if (c == '"')
					{
						nextAvailable.append("\\\"");
					}
					else if (c == '\\')
					{
						nextAvailable.append("\\\\");
					}
					else if (c == '\r')
					{
						nextAvailable.append("\\r");
					}
					else if (c == '\n')
					{
						nextAvailable.append("\\n");
					}
					else if (c == '\t')
					{
						nextAvailable.append("\\t");
					}
					else
					{
						nextAvailable.append(c);
					}
				}

				nextAvailable.append('"');
			}

			return nextAvailable.resolveAndRelease();
		}

		/// <summary>
		/// Splits text made by createExtendedCsv. Delimiters inside quotes are kept as text, and
		/// backslash escapes are decoded only inside quotes. For example "\"a,b\",c" gives
		/// ["a,b","c"].
		/// </summary>
		public static string[] splitExtendedCsv(string stringObject, char delimiter, bool doTrim)
		{
			if (stringObject == null)
			{
				return null;
			}

			ArrayList arrayList = new ArrayList();
			char[] chars = String.instancehelper_toCharArray(stringObject);
			// start is where the current field's text begins; -1 means a quoted field has just
			// closed and nothing is pending.
			int start = 0;
			bool inQuotes = false;
			BiStringBuilder biStringBuilder = null;
			for (int i = 0; i < chars.Length; i++)
			{
				char c = chars[i];
				string field;
				if (inQuotes)
				{
					if (c == '"')
					{
						field = String.instancehelper_substring(stringObject, start, i);
						if (biStringBuilder != null)
						{
							biStringBuilder.append(field);
							field = biStringBuilder.resolve();
							biStringBuilder.release();
							biStringBuilder = null;
						}

						if (doTrim)
						{
							((List)arrayList).add(String.instancehelper_trim(field));
						}
						else
						{
							((List)arrayList).add(field);
						}

						// Any text after the closing quote up to the next delimiter is ignored,
						// for example "\"a\"x,b" gives ["a","b"].
						start = -1;
						inQuotes = false;
					}
					else if (c == '\\')
					{
						// The text before the backslash goes to the builder, which then receives
						// the decoded escape.
						field = String.instancehelper_substring(stringObject, start, i);
						if (biStringBuilder == null)
						{
							biStringBuilder = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
						}

						// A backslash as the last character, or one followed by anything other
						// than " \ n r t, throws IllegalArgumentException.
						if (i + 1 >= chars.Length)
						{
							throw Throwable.__unmap(new IllegalArgumentException());
						}

						biStringBuilder.append(field);
						char escaped = chars[i + 1];
						if (escaped == '"')
						{
							biStringBuilder.append('"');
						}
						else if (escaped == '\\')
						{
							biStringBuilder.append('\\');
						}
						else if (escaped == 'n')
						{
							biStringBuilder.append('\n');
						}
						else if (escaped == 'r')
						{
							biStringBuilder.append('\r');
						}
						else if (escaped == 't')
						{
							biStringBuilder.append('\t');
						}
						else
						{
							throw Throwable.__unmap(new IllegalArgumentException());
						}

						// Skips the escape letter, and the field continues after it.
						i++;
						start = i + 1;
					}
				}
				else if (c == delimiter)
				{
					// A field is added at a delimiter only if one is pending, so a closed quoted
					// field is not added twice.
					if (start >= 0)
					{
						field = String.instancehelper_substring(stringObject, start, i);
						if (biStringBuilder != null)
						{
							biStringBuilder.append(field);
							field = biStringBuilder.resolve();
							biStringBuilder.release();
							biStringBuilder = null;
						}

						if (doTrim)
						{
							((List)arrayList).add(String.instancehelper_trim(field));
						}
						else
						{
							((List)arrayList).add(field);
						}
					}

					start = i + 1;
				}
				else if (c == '"')
				{
					inQuotes = true;
					start = i + 1;
				}
			}

			// An opening quote without a closing one causes RuntimeException carrying the whole
			// input.
			if (inQuotes)
			{
				throw Throwable.__unmap(new RuntimeException(new StringBuilder().append("Format error, string does not close: ").append(stringObject).ToString()));
			}

			// Adds the final field; "a," therefore gives ["a",""], while input ending in a closing
			// quote adds nothing more.
			if (start >= 0)
			{
				string field = String.instancehelper_substring(stringObject, start);
				if (biStringBuilder != null)
				{
					biStringBuilder.append(field);
					field = biStringBuilder.resolve();
					biStringBuilder.release();
				}

				if (doTrim)
				{
					((List)arrayList).add(String.instancehelper_trim(field));
				}
				else
				{
					((List)arrayList).add(field);
				}
			}

			return (string[])((List)arrayList).toArray(new string[0]);
		}

		/// <summary>
		/// Same parsing as splitCsv, but each field comes back as a char array.
		/// </summary>
		public static char[][] splitCsvToCharArray(string stringObject, char delimiter, bool doTrim)
		{
			if (stringObject == null)
			{
				return null;
			}

			ArrayList arrayList = new ArrayList();
			int start = 0;
			bool inQuotes = false;
			BiStringBuilder biStringBuilder = null;
			for (int i = 0; i < String.instancehelper_length(stringObject); i++)
			{
				char c = String.instancehelper_charAt(stringObject, i);
				if (c == '"')
				{
					if (inQuotes)
					{
						string field = String.instancehelper_substring(stringObject, start, i);
						// Inside quotes, two quotes in a row stand for one literal quote and the
						// field continues.
						if (i + 1 < String.instancehelper_length(stringObject) && String.instancehelper_charAt(stringObject, i + 1) == '"')
						{
							if (biStringBuilder == null)
							{
								biStringBuilder = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
							}

							biStringBuilder.append(field);
							biStringBuilder.append("\"");
							i++;
							start = i + 1;
						}
						else
						{
							if (biStringBuilder != null)
							{
								biStringBuilder.append(field);
								field = biStringBuilder.resolveAndRelease();
								biStringBuilder = null;
							}

							if (doTrim)
							{
								((List)arrayList).add(String.instancehelper_toCharArray(String.instancehelper_trim(field)));
							}
							else
							{
								((List)arrayList).add(String.instancehelper_toCharArray(field));
							}

							// A closed quoted field ignores any text before the next delimiter,
							// just as in splitCsv.
							start = -1;
							inQuotes = false;
						}
					}
					else
					{
						inQuotes = true;
						start = i + 1;
					}
				}
				else if (c == delimiter && !inQuotes)
				{
					if (start >= 0)
					{
						string field = String.instancehelper_substring(stringObject, start, i);
						if (biStringBuilder != null)
						{
							biStringBuilder.append(field);
							field = biStringBuilder.resolveAndRelease();
							biStringBuilder = null;
						}

						if (doTrim)
						{
							((List)arrayList).add(String.instancehelper_toCharArray(String.instancehelper_trim(field)));
						}
						else
						{
							((List)arrayList).add(String.instancehelper_toCharArray(field));
						}
					}

					start = i + 1;
				}
			}

			if (inQuotes)
			{
				throw Throwable.__unmap(new RuntimeException(new StringBuilder().append("Format error, string does not close: ").append(stringObject).ToString()));
			}

			if (start >= 0)
			{
				string field = String.instancehelper_substring(stringObject, start);
				if (biStringBuilder != null)
				{
					biStringBuilder.append(field);
					field = biStringBuilder.resolve();
					biStringBuilder.release();
				}

				if (doTrim)
				{
					((List)arrayList).add(String.instancehelper_toCharArray(String.instancehelper_trim(field)));
				}
				else
				{
					((List)arrayList).add(String.instancehelper_toCharArray(field));
				}
			}

			char[][] result = new char[((List)arrayList).size()][];
			return (char[][])((List)arrayList).toArray(result);
		}

		/// <summary>
		/// Parses standard CSV in which a doubled quote inside quotes means one quote, for example
		/// "\"a\"\"b\",c" gives ["a\"b","c"]. Delimiters inside quotes are kept as text, and an
		/// unclosed quote causes RuntimeException.
		/// </summary>
		public static string[] splitCsv(string stringObject, char delimiter, bool doTrim)
		{
			if (stringObject == null)
			{
				return null;
			}

			ArrayList arrayList = new ArrayList();
			int start = 0;
			bool inQuotes = false;
			BiStringBuilder biStringBuilder = null;
			for (int i = 0; i < String.instancehelper_length(stringObject); i++)
			{
				char c = String.instancehelper_charAt(stringObject, i);
				if (c == '"')
				{
					if (inQuotes)
					{
						string field = String.instancehelper_substring(stringObject, start, i);
						if (i + 1 < String.instancehelper_length(stringObject) && String.instancehelper_charAt(stringObject, i + 1) == '"')
						{
							if (biStringBuilder == null)
							{
								biStringBuilder = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));
							}

							biStringBuilder.append(field);
							biStringBuilder.append("\"");
							i++;
							start = i + 1;
						}
						else
						{
							if (biStringBuilder != null)
							{
								biStringBuilder.append(field);
								field = biStringBuilder.resolveAndRelease();
								biStringBuilder = null;
							}

							if (doTrim)
							{
								((List)arrayList).add(String.instancehelper_trim(field));
							}
							else
							{
								((List)arrayList).add(field);
							}

							start = -1;
							inQuotes = false;
						}
					}
					else
					{
						inQuotes = true;
						start = i + 1;
					}
				}
				else if (c == delimiter && !inQuotes)
				{
					if (start >= 0)
					{
						string field = String.instancehelper_substring(stringObject, start, i);
						if (biStringBuilder != null)
						{
							biStringBuilder.append(field);
							field = biStringBuilder.resolveAndRelease();
							biStringBuilder = null;
						}

						if (doTrim)
						{
							((List)arrayList).add(String.instancehelper_trim(field));
						}
						else
						{
							((List)arrayList).add(field);
						}
					}

					start = i + 1;
				}
			}

			if (inQuotes)
			{
				throw Throwable.__unmap(new RuntimeException(new StringBuilder().append("Format error, string does not close: ").append(stringObject).ToString()));
			}

			if (start >= 0)
			{
				string field = String.instancehelper_substring(stringObject, start);
				if (biStringBuilder != null)
				{
					biStringBuilder.append(field);
					field = biStringBuilder.resolve();
					biStringBuilder.release();
				}

				if (doTrim)
				{
					((List)arrayList).add(String.instancehelper_trim(field));
				}
				else
				{
					((List)arrayList).add(field);
				}
			}

			return (string[])((List)arrayList).toArray(new string[0]);
		}

		/// <summary>
		/// True when s1 contains '&gt;' or '&lt;'.
		/// </summary>
		public static bool containsLtOrGt(string s1)
		{
			CharSequence charSequence;
			charSequence.__ref = ">";
			if (!String.instancehelper_contains(s1, charSequence))
			{
				charSequence.__ref = "<";
				if (!String.instancehelper_contains(s1, charSequence))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// string2File passes this path through fixFileName, so the "\bex\" backslashes become the
		/// platform separator.
		/// </summary>
		public static string string2FileTemp(string iFileName, string iText)
		{
			return StringUtils.string2File(new StringBuilder().append(String.valueOf(System2.getProperty("java.io.tmpdir"))).append("\\bex\\").append(iFileName).ToString(), iText);
		}

		/// <summary>
		/// Round-trips the text through UTF-8 and returns the new string only when it differs, that
		/// is, when some char did not survive encoding; otherwise the original instance comes back.
		/// </summary>
		public static string fixToUtf8(string iText)
		{
			if (iText == null)
			{
				return null;
			}

			string result;
			try
			{
				byte[] bytes = String.instancehelper_getBytes(iText, "UTF-8");
				result = String.newhelper(bytes, "UTF-8");
			}
			catch (UnsupportedEncodingException)
			{
				return iText;
			}

			if (!String.instancehelper_equals(iText, result))
			{
				return result;
			}

			return iText;
		}

		/// <summary>
		/// Reads the file under the bex folder of the temp directory, the same place
		/// string2FileTemp writes to.
		/// </summary>
		public static string file2StringTemp(string iFileName)
		{
			return StringUtils.file2String(new StringBuilder().append(String.valueOf(System2.getProperty("java.io.tmpdir"))).append(File.separator).append("bex").append(File.separator).append(iFileName).ToString());
		}

		/// <summary>
		/// Reads the file as UTF-8 and returns its lines; a missing or unreadable file gives an
		/// immutable empty list.
		/// </summary>
		public static List file2List(string iFileName)
		{
			iFileName = StringUtils.fixFileName(iFileName);
			File file = new File(iFileName);
			string content = StringUtils.file2String(file);
			if (content == null)
			{
				List result = Collections.emptyList();
				return result;
			}

			CharSequence target;
			target.__ref = "\r";
			CharSequence replacement;
			replacement.__ref = "";
			// Every CR is removed, so CR LF and LF line endings both split on LF.
			content = String.instancehelper_replace(content, target, replacement);
			// Java's split drops trailing empty strings, so "a\nb\n\n" gives only ["a","b"].
			string[] lines = String.instancehelper_split(content, "\n");
			ArrayList arrayList = new ArrayList();
			for (int i = 0; i < lines.Length; i++)
			{
				string item = lines[i];
				((List)arrayList).add(item);
			}

			return (List)arrayList;
		}

		/// <summary>
		/// Pads on the right with spaces to at least length characters.
		/// </summary>
		public static string fillBlankSuffix(string content, int length)
		{
			return StringUtils.addSuffix(content, " ", length);
		}

		/// <summary>
		/// Pads on the left with spaces to at least length characters.
		/// </summary>
		public static string fillBlank(string content, int length)
		{
			return StringUtils.addPrefix(content, " ", length);
		}

		/// <summary>
		/// Pads the decimal number on the left with zeros, for example (7,3) gives "007".
		/// </summary>
		public static string fillZero(int number, int length)
		{
			return StringUtils.addPrefix(new StringBuilder().append(number).ToString(), "0", length);
		}

		/// <summary>
		/// Same flow as string2File, but it appends to the file and the name is not normalized.
		/// </summary>
		public static string updateFile(string iFileName, string iText)
		{
			FileOutputStream fileOutputStream = null;
			BufferedWriter bufferedWriter = null;
			try
			{
				File file = new File(iFileName);
				if (!file.exists())
				{
					file.getParentFile().mkdirs();
				}

				if (file.exists() && !file.canWrite())
				{
					BiConsole.err.println(new StringBuilder().append("Read Only. File: ").append(file.getAbsolutePath()).append(" cannot be actualized. ").ToString());
					return iFileName;
				}

				fileOutputStream = new FileOutputStream(iFileName, true);
				bufferedWriter = new BufferedWriter(new OutputStreamWriter(fileOutputStream, "UTF-8"));
				bufferedWriter.write(iText);
				fileOutputStream.flush();
				bufferedWriter.flush();
				bufferedWriter.close();
				fileOutputStream.close();
			}
			catch (System.Exception ex)
			{
				if (Throwable.__map(ex, typeof(Exception), true) == null)
				{
					throw;
				}
			}
			finally
			{
				try
				{
					if (bufferedWriter != null)
					{
						bufferedWriter.close();
					}
				}
				catch (System.Exception ex)
				{
					if (Throwable.__map(ex, typeof(Exception), true) == null)
					{
						throw;
					}
				}

				try
				{
					if (fileOutputStream != null)
					{
						fileOutputStream.close();
					}
				}
				catch (System.Exception ex)
				{
					if (Throwable.__map(ex, typeof(Exception), true) == null)
					{
						throw;
					}
				}
			}

			return iFileName;
		}

		/// <summary>
		/// Creates the parent directories and an empty file when the path does not exist; an
		/// exception that maps to java.lang.Exception is dropped.
		/// </summary>
		public static void assureFileCreated(string iFileName)
		{
			try
			{
				File file = new File(iFileName);
				if (!file.exists())
				{
					file.getParentFile().mkdirs();
					file.createNewFile();
				}
			}
			catch (System.Exception ex)
			{
				if (Throwable.__map(ex, typeof(Exception), true) == null)
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Keeps the first substringFromBegin characters, then separatorString, then enough of the
		/// end to reach exactly maxLength. For example "abcdefghij", 7, 2, ".." gives "ab.." plus
		/// "hij", which is "ab..hij".
		/// </summary>
		public static string getMaxSubstring(string stringToCut, int maxLength, int substringFromBegin, string separatorString)
		{
			if (stringToCut == null)
			{
				return null;
			}

			if (String.instancehelper_length(stringToCut) <= maxLength)
			{
				return stringToCut;
			}

			string result = String.instancehelper_substring(stringToCut, 0, substringFromBegin);
			result = new StringBuilder().append(result).append(separatorString).ToString();
			int remaining = maxLength - String.instancehelper_length(result);
			result = new StringBuilder().append(result).append(String.instancehelper_substring(stringToCut, String.instancehelper_length(stringToCut) - remaining)).ToString();
			return result;
		}

		/// <summary>
		/// Trims tab, LF, CR and space from both ends and puts back one space on each side that had
		/// any. For example "  a b \n" gives " a b ", and text made only of whitespace gives "".
		/// </summary>
		public static string encodeAsTextAndTrimToOneLeadingTraillingSpace(string iString)
		{
			if (iString == null)
			{
				return iString;
			}

			int length = String.instancehelper_length(iString);
			if (length == 0)
			{
				return iString;
			}

			int start = 0;
			int end = length - 1;
			while (start < length && StringUtils.isXmlWhiteSpaceForHtml(String.instancehelper_charAt(iString, start)))
			{
				start++;
			}

			if (start == length)
			{
				return "";
			}

			while (end >= 0 && StringUtils.isXmlWhiteSpaceForHtml(String.instancehelper_charAt(iString, end)))
			{
				end--;
			}

			if (start == 0 && end == length - 1)
			{
				return iString;
			}

			string result = String.instancehelper_substring(iString, start, end + 1);
			if (start != 0)
			{
				result = new StringBuilder().append(" ").append(result).ToString();
			}

			if (end != length - 1)
			{
				result = new StringBuilder().append(String.valueOf(result)).append(" ").ToString();
			}

			return result;
		}

		/// <summary>
		/// True for null and for text whose Java trim is empty; trim removes every char with code
		/// up to space.
		/// </summary>
		public static bool isEmpty(string name)
		{
			if (name == null)
			{
				return true;
			}

			if (String.instancehelper_length(String.instancehelper_trim(name)) == 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Joins the list with separator between elements and writes it through string2File. For
		/// example ["a","b"] with "," writes "a,b", and an empty list writes an empty file.
		/// </summary>
		public static void list2File(string absolutePath, List contentOut, string separator)
		{
			if (((Collection)contentOut).size() == 0)
			{
				StringUtils.string2File(absolutePath, "");
				return;
			}

			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle), ((Collection)contentOut).size() - 1);
			int count = 1;
			Iterator iterator = contentOut.iterator();
			while (iterator.hasNext())
			{
				string str = (string)iterator.next();
				if (count > 1)
				{
					nextAvailable.append(separator);
				}

				nextAvailable.append(str);
				count++;
			}

			StringUtils.string2File(absolutePath, nextAvailable.resolveAndRelease());
		}

		/// <summary>
		/// Round-trips a value holding CR, LF and tab through createExtendedCsv and
		/// splitExtendedCsv and prints the resulting array object.
		/// </summary>
		public static void main(string[] args)
		{
			string s = StringUtils.createExtendedCsv(new string[]
			{
				"a\rb\nc\td"
			}, ',');
			string[] obj = StringUtils.splitExtendedCsv(s, ',', true);
			BiConsole.@out.println((object)obj);
		}

		/// <summary>
		/// Joins the elements with separator between them, for example ["a","b","c"] with "," gives
		/// "a,b,c"; an empty array gives "".
		/// </summary>
		public static string array2String(string[] contentOut, string separator)
		{
			if (contentOut.Length == 0)
			{
				return "";
			}

			BiStringBuilder nextAvailable = UtilsExclusiveStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle), contentOut.Length - 1);
			int count = 1;
			for (int i = 0; i < contentOut.Length; i++)
			{
				string str = contentOut[i];
				if (count > 1)
				{
					nextAvailable.append(separator);
				}

				nextAvailable.append(str);
				count++;
			}

			return nextAvailable.resolveAndRelease();
		}

		/// <summary>
		/// Serializes obj with Java object serialization into a GZIP stream held in memory.
		/// </summary>
		public static byte[] compressObject(object obj)
		{
			ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
			ObjectOutputStream objectOutputStream = new ObjectOutputStream(new GZIPOutputStream(byteArrayOutputStream));
			objectOutputStream.writeObject(obj);
			// Closing writes the GZIP trailer, so it must happen before toByteArray.
			objectOutputStream.close();
			return byteArrayOutputStream.toByteArray();
		}

		/// <summary>
		/// Reverses compressObject: un-GZIPs the bytes and reads back a single serialized object.
		/// </summary>
		public static object decompressObject(byte[] bytes)
		{
			ObjectInputStream objectInputStream = new ObjectInputStream(new GZIPInputStream(new ByteArrayInputStream(bytes)));
			object result = objectInputStream.readObject();
			objectInputStream.close();
			return result;
		}

		/// <summary>
		/// Lower-cases language and upper-cases country, cuts each to two letters and matches them
		/// against the ISO lists. For example ("FRA","fr") gives "fr" and "FR", so the locale is
		/// fr_FR.
		/// </summary>
		public static Locale resolveLocale(string language, string country)
		{
			if (language != null && String.instancehelper_length(language) > 0)
			{
				language = String.instancehelper_toLowerCase(language, Locale.ENGLISH);
				if (String.instancehelper_length(language) > 2)
				{
					language = String.instancehelper_substring(language, 0, 2);
				}

				string[] isoLanguages = Locale.getISOLanguages();
				bool found = false;
				for (int i = 0; i < isoLanguages.Length; i++)
				{
					string isoCode = isoLanguages[i];
					if (String.instancehelper_equals(String.instancehelper_toLowerCase(isoCode, Locale.ENGLISH), language))
					{
						language = isoCode;
						found = true;
						break;
					}
				}

				// An unknown language becomes "en", for example "xx".
				if (!found)
				{
					language = "en";
				}
			}

			if (country != null && String.instancehelper_length(country) > 0)
			{
				country = String.instancehelper_toUpperCase(country, Locale.ENGLISH);
				if (String.instancehelper_length(country) > 2)
				{
					country = String.instancehelper_substring(country, 0, 2);
				}

				string[] isoCountries = Locale.getISOCountries();
				bool found = false;
				for (int i = 0; i < isoCountries.Length; i++)
				{
					string isoCode = isoCountries[i];
					if (String.instancehelper_equals(String.instancehelper_toUpperCase(isoCode, Locale.ENGLISH), country))
					{
						country = isoCode;
						found = true;
						break;
					}
				}

				// An unknown country is dropped, which leaves a language-only locale.
				if (!found)
				{
					country = null;
				}
			}

			Locale result;
			// With neither a language nor a country, the result is Locale.ENGLISH.
			if (language == null && country == null)
			{
				result = Locale.ENGLISH;
			}
			else if (country == null || String.instancehelper_length(country) == 0)
			{
				result = new Locale(language);
			}
			else
			{
				result = new Locale(language, country);
			}

			return result;
		}
	}
}
