using System;
using System.Text;
using java.nio.charset;
using java.util.regex;
using java.util;
using java.io;
using Java.runtime;
using IKVM.Attributes;
using IKVM.Internal;

namespace java.lang
{
    /// <summary>
    /// For the implementation of required methods of java.lang.String
    /// </summary>
    public sealed class StringHelper : Object
    {
        /// <summary>
        /// Bounds are checked here so callers get StringIndexOutOfBoundsException rather than the
        /// .NET IndexOutOfRangeException from the indexer.
        /// </summary>
        public static char charAt(string /*cli.System.String*/ str, int /*int*/ index)
        {
            if (index < 0 || index >= str.Length)
            {
                throw new StringIndexOutOfBoundsException("The index argument is negative or not less than the length of the string.");
            }

            return str[index];
        }

        public static string /*java.lang.String*/ NewString(byte[] /*byte[]*/ ascii, int /*int*/ hibyte, int /*int*/ offset, int /*int*/ count)
        {
            // The range must lie inside the array: offset 2, count 3 needs a length of at least 5.
            // A negative offset or count is rejected before any char is built.
            if (count < 0 || offset < 0 || (offset + count) > ascii.Length)
                throw new StringIndexOutOfBoundsException("the offset or count argument is invalid");
            char[] chars = new char[count];
            // A high byte of zero leaves each char equal to its byte value, so the shift and OR
            // can be skipped.
            if (hibyte == 0)
            {
                for (int x = 0; x < count; x++)
                    chars[x] = (char)ascii[offset + x];
            }
            else
            {
                // The high byte goes into bits 8 to 15 of every char. With hibyte 0x12 and byte
                // 0x34 the char becomes 0x1234.
                hibyte <<= 8;
                for (int x = 0; x < count; x++)
                    chars[x] = (char)(hibyte | ascii[offset + x]);
            }
            // The finished array covers exactly count chars, so it is handed over from index 0.
            return String.newhelper(chars, 0, count);
        }
        
        /// <summary>
        /// Uses the overloaded version of GetString
        /// </summary>
        public static string NewString(byte[] bytes)
        {
            // Decoding uses the platform's default ANSI code page, not the Java default charset
            // used by getBytes(string).
            return System.Text.Encoding.Default.GetString(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Converts StringBuffer to string
        /// </summary>
        public static string NewString(StringBuffer buffer)
        {
            return buffer.ToString();
        }

        /// <summary>
        /// Converts  StringBuilder to string
        /// </summary>
        public static string NewString(StringBuilder builder)
        {
            return builder.ToString();
        }

        /// <summary>
		/// Creates a new string based on the characters in an array.
        /// </summary>
        public static string NewString(int /*int*/ offset, int /*int*/ count, char[] /*char[]*/ value)
        {
            // The whole array is appended first, then the window is cut out. A bad offset or count
            // therefore fails in StringBuilder.ToString with a .NET exception.
            System.Text.StringBuilder tmp = new System.Text.StringBuilder();
            tmp.Append(value);
            return tmp.ToString(offset, count);
        }

        /// <summary>
        /// Creates a string from a range of the byte array, widening each byte to a char.
        /// </summary>
        /// <param name="bytes">字节数组</param>
        /// <param name="offset">起始位置</param>
        /// <param name="length">长度</param>
        public static string NewString(byte[] bytes, int offset, int length)
        {
            // Negative offset or length values pass this check and then fail in the array
            // allocation or the indexer.
            if (offset > bytes.Length || (offset + length) > bytes.Length)
            {
                throw new IndexOutOfBoundsException("if the offset and the length  arguments index characters outside the bounds of the bytes array");
            }
            char[] chars = new char[length];
            // Each byte becomes the char with the same value, from 0 to 255, with no charset
            // decoding.
            for (int i = 0; i < length; i++)
                chars[i] = (char)bytes[offset + i];
            return new string(chars);

        }

        /// <summary>
        /// 返回bool值的String表示形式。
        /// </summary>
        public static string valueOf(bool b)
        {
            // Uses the Java spellings in lower case; bool.ToString would give "True" and "False".
            return b ? "true" : "false";
        }

        /// <summary>
		/// Converts a character to its corresponding string.
        /// </summary>
        public static string valueOf(char c)
        {
            return new string(new char[] { c });
        }

        /// <summary>
        /// Returns the String representation of the int value. Used in many places
		/// internally to generate textual representations of numeric values.
        /// </summary>
        public static string valueOf(int i)
        {
            // The result follows the current culture's number format.
            return i.ToString();
        }

        /// <summary>
		/// Returns a String representation of the long value. Used in many places
		/// internally to generate textual representations of numeric values.
        /// </summary>
        public static string valueOf(long l)
        {
            return l.ToString();
        }

        /// <summary>
		/// Returns a String representation of the float value.
        /// </summary>
        public static string valueOf(float f)
        {
            // Float.ToString gives Java-style float text, which differs from .NET's own float
            // formatting.
            return Float.ToString(f);
        }

        /// <summary>
        /// Returns a String representation of the double value. Used in many places
		/// internally to generate textual representations of numeric values.
        /// </summary>
        public static string valueOf(double d)
        {
            // Double.ToString gives Java-style double text, which differs from .NET's own double
            // formatting.
            return Double.ToString(d);
        }

        /// <summary>
		/// Returns a String representation of the character array argument.
        /// </summary>
        public static string valueOf(char[] data)
        {
            return new string(data);
        }

        /// <summary>
		/// Returns a String representation of a subarray of the character array
		/// argument with the functionality of the ‘new String(data, offset,
		/// count)’ constructor.
        /// </summary>
        public static string valueOf(char[] data, int offset, int count)
        {
            // Checked here so the Java exception type is thrown instead of
            // ArgumentOutOfRangeException.
            if (offset < 0 || count < 0 || offset + count > data.Length)
            {
                throw new IndexOutOfBoundsException("offset is negative, or count is negative, or offset+count is larger than data.length!");
            }
            return new string(data, offset, count);
        }

        /// <summary>
		/// Returns a String representation of the object argument with the
		/// functionality of the object’s toString method, unless the object is
		/// null in which case “null” is returned.
        /// </summary>
        public static string valueOf(object obj)
        {
            // A null argument gives the four-letter text "null" rather than throwing.
            if (obj == null)
            {
                return "null";
            }
            else
            {
                return obj.ToString();
            }
        }

        /// <summary>
        /// Return the substring starting at begin index
        /// </summary>
        public static string substring(string _this, int beginIndex)
        {
            // beginIndex equal to the length is allowed and yields an empty string.
            if (beginIndex < 0 || beginIndex > _this.Length)
            {
                throw new IndexOutOfBoundsException("beginIndex is negative or larger than the length of this String object!");
            }
            return _this.Substring(beginIndex); 
        }

        /// <summary>
		/// Return the substring starting at begin index and ending at end index
        /// </summary>
        public static string substring(string _this, int beginIndex, int endIndex)
        {
            // Java takes an exclusive end index, but .NET Substring takes a length. For example,
            // (2, 5) becomes Substring(2, 3).
            if (beginIndex < 0 || endIndex > _this.Length || beginIndex > endIndex)
            {
                throw new IndexOutOfBoundsException("The beginIndex is negative, or endIndex is larger than the length of this String object, or beginIndex is larger than endIndex!");
            }
            return _this.Substring(beginIndex, endIndex - beginIndex);
        }


        /// <summary>
		/// Returns a new CharSequence that is a subsequence of this sequence. The
		/// subsequence starts with the char value at the specified index and ends
		/// with the char value at index end - 1. The length (in chars) of the
		/// returned sequence is end - start, so if start == end then an empty
		/// sequence is returned.
        /// </summary>
        public static string subsequence(string _this, int beginIndex, int endIndex)
        {
            // This has the same bounds and result as substring(begin, end). When begin equals end,
            // the result is empty.
            if (beginIndex < 0 || endIndex > _this.Length || beginIndex > endIndex)
            {
                throw new IndexOutOfBoundsException("The beginIndex is negative, or endIndex is larger than the length of this String object, or beginIndex is larger than endIndex!");
            }
            return _this.Substring(beginIndex, endIndex - beginIndex);
        }

        /// <summary>
		/// Returns a character array containing the character of the current string.
		/// An array with length zero is return if the length of the string is zero.
        /// </summary>
        public static char[] toCharArray(string _this)
        {
            return _this.ToCharArray();
        }

        /// <summary>
		/// Returns an index of the given pattern String, starting the search at 0
        /// </summary>
        public static int indexOf(string _this, string str)
        {
            return _this.IndexOf(str, StringComparison.Ordinal);
        }

        /// <summary>
        /// Returns an index of the given pattern String, starting at fromIndex
		/// A negative index parameter is treated as 0
        /// </summary>
        public static int indexOf(string _this, string str, int fromIndex)
        {
            // Negative starts are clamped to 0. A start past the end returns -1 before .NET would
            // throw.
            if (fromIndex < 0) fromIndex = 0;
            if (fromIndex > _this.Length) return -1;
            return _this.IndexOf(str, fromIndex, StringComparison.Ordinal);
        }

        /// <summary>
		/// Returns an index of the given char, starting at 0.
        /// </summary>
        [NameSig("indexOf", "(Lcli.System.String;I)I")]
        public static int indexOf(string _this, int ch)
        {
            // The int is cut to one UTF-16 unit, so values above 0xFFFF do not match their
            // supplementary character.
            return _this.IndexOf((char)ch);
        }

        /// <summary>
		/// Returns an index of the given char, starting at fromIndex
		/// A negative index parameter is treated as 0
        /// </summary>
        [NameSig("indexOf", "(Lcli.System.String;II)I")]
        public static int indexOf(string _this, int ch, int fromIndex)
        {
            // Same clamping as the string overload: negative becomes 0, and past the end gives -1.
            if (fromIndex < 0) fromIndex = 0;
            if (fromIndex > _this.Length) return -1;
            return _this.IndexOf((char)ch, fromIndex);
        }

        /// <summary>
		/// Copies characters from one String into a destination character array.
        /// </summary>
        public static void getChars(string _this, int srcBegin, int srcEnd, char[] dst, int dstBegin)
        {
            try
            {
                // The count is srcEnd - srcBegin. Any .NET range error from CopyTo is rethrown
                // below as the Java exception.
                _this.CopyTo(srcBegin, dst, dstBegin, srcEnd - srcBegin);
            }
            catch (System.Exception)
            {
                throw new IndexOutOfBoundsException();
            }
        }

        /// <summary>
		/// Returns the index of the last occurrence of the given pattern String.
        /// </summary>
        public static int lastIndexOf(string _this, string str)
        {
            return _this.LastIndexOf(str, StringComparison.Ordinal);
        }

        /// <summary>
        /// Returns the index of the last occurrence of the given pattern String, searching backwards from fromIndex.
        /// </summary>
        public static int lastIndexOf(string _this, string str, int fromIndex)
        {
            // A start past the end is pulled back to the last index. A negative start then yields
            // -1 instead of a .NET exception.
            if (fromIndex >= _this.Length)
            {
                fromIndex = _this.Length - 1;
            }
            if (fromIndex < 0)
            {
                return -1;
            }
            // A match may start at fromIndex, so the backward search begins where such a match
            // would end, kept within the range 0 to Length-1.
            int searchEnd = fromIndex + str.Length - 1;
            if (searchEnd < fromIndex) searchEnd = fromIndex;
            if (searchEnd >= _this.Length) searchEnd = _this.Length - 1;
            return _this.LastIndexOf(str, searchEnd, StringComparison.Ordinal);
        }

        /// <summary>
		/// Returns the last index at which the character ch occurs.
		/// Returns -1 if this character does not occur.
        /// </summary>
        public static int lastIndexOf(string _this, int ch)
        {
            return _this.LastIndexOf((char)ch);
        }

        /// <summary>
		/// Returns the last index at which the character ch occurs.
		/// Returns -1 if this character does not occur. The search starts at index
		/// fromIndex and goes downwards to index 0.
        /// </summary>
        public static int lastIndexOf(string _this, int ch, int fromIndex)
        {
            // Same clamping as the string overload: the value is capped at Length-1, and a
            // negative value gives -1.
            if (fromIndex >= _this.Length)
            {
                fromIndex = _this.Length - 1;
            }
            if (fromIndex < 0)
            {
                return -1;
            }
            return _this.LastIndexOf((char)ch, fromIndex);
        }

        /// <summary>
		/// Return the length of the given string
        /// </summary>
        public static int length(string _this)
        {
            return _this.Length;
        }

        /// <summary>
		/// Returns true if and only if this string matches the specified regular
		/// expression.
        /// </summary>
        public static bool matches(string _this, string regex)
        {
            return Pattern.matches(regex, _this);
        }

        /// <summary>
		/// Uppercases entire string
		/// Returns String: the result of converting this String to uppercase.
        /// </summary>
        public static string toUpperCase(string _this)
        {
            return _this.ToUpper();
        }

        /// <summary>
		/// Converts all of the characters in this String to upper case using the rules of the given Locale.
        /// </summary>
        public static string toUpperCase(string _this, Locale locale)
        {
            // locale.ToCultureInfo(false) selects the culture whose casing rules apply.
            return _this.ToUpper(locale.ToCultureInfo(false));
        }

        /// <summary>
		/// Lowers case of entire string
		/// Returns String: the result of converting this String to lowercase.
        /// </summary>
        public static string toLowerCase(string _this)
        {
            return _this.ToLower();
        }

        public static string toLowerCase(string _this, Locale locale)
        {
            return _this.ToLower(locale.ToCultureInfo(false));
        }

        /// <summary>
        /// Compares to another String ignoring case.
        /// </summary>
        public static int compareToIgnoreCase(string _this, string str)
        {
            // Convert the string to lowercase, for case-insensitive string comparison
            string stringtocompare = _this.ToUpper().ToLower();
            string lowercasestring = str.ToUpper().ToLower();
            return CompareTo(stringtocompare, lowercasestring);
        }

        /// <summary>
        /// Compares two strings character by character, then by length.
        /// </summary>
        public static int CompareTo(string _this, string anotherstring)
        {
            int len1 = _this.Length;
            int len2 = anotherstring.Length;

            int n = len1;
            if (len2 < n)
                n = len2;

            int result = 0;
            // The loop stops at the first differing char and keeps their difference in UTF-16
            // units. For example, 'a' against 'c' gives -2.
            for (int i = 0; i < n && result == 0; result = ((int)_this[i] - (int)anotherstring[i]), ++i);

            // If one string is a prefix of the other, the length difference decides. For example,
            // "ab" against "abcd" gives -2.
            if (result == 0)
            {
                int cmp = len1 - len2;
                if (cmp != 0)
                {
                    result = cmp;
                }
            }
            return result;
        }

        /// <summary>
		/// Determines whether the string ends with the suffix.
        /// </summary>
        public static bool endsWith(string _this, string suffix)
        {
            return _this.EndsWith(suffix, StringComparison.Ordinal);
        }

        /// <summary>
		/// Split into an array by the specified regex
        /// </summary>
        public static string[] split(string _this, string regex, int limit)
        {
            return Pattern.compile(regex).split(_this, limit);
        }

        public static string[] split(string _this, string regex)
        {
            // A limit of 0 is passed, so split follows the Pattern.split rules for limit 0.
            return StringHelper.split(_this, regex, 0);
        }

        /// <summary>
		/// Determines whether the string starts with the prefix.
        /// </summary>
        public static bool startsWith(string _this, string prefix)
        {
            return _this.StartsWith(prefix, StringComparison.Ordinal);
        }

        public static bool startsWith(string _this, string prefix, int toffset)
        {
            // An offset of exactly Length is allowed, so only an empty prefix can match there.
            if (toffset < 0 || toffset > _this.Length)
                return false;
            return _this.Substring(toffset).StartsWith(prefix, StringComparison.Ordinal);
        }
        public static bool equalsIgnoreCase(string _this, string anotherString)
        {
            // Case is folded with the invariant culture, so the result does not depend on the
            // thread culture.
            return string.Equals(_this, anotherString, System.StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool equals(string _this, object anObject)
        {
            return _this.Equals(anObject);
        }

        public static string format(string format, params object[] args)
        {
            // The Java-style format string is converted to .NET composite-format syntax before
            // string.Format runs.
            return string.Format(FormatterUtils.ConvertFormat(format), args);
        }

        public static void getBytes(string _this, int srcBegin, int srcEnd, byte[] dst, int dstBegin)
        {
            // Every range is checked before any byte is written, so dst is left untouched on
            // failure.
            if (srcBegin < 0 || srcBegin > srcEnd || srcEnd > _this.Length || dstBegin < 0 || dstBegin + (srcEnd - srcBegin) > dst.Length)
                throw new IndexOutOfBoundsException();
            int numChars = srcEnd - srcBegin;
            char[] chars = _this.ToCharArray(srcBegin, numChars);
            for (int i = 0; i < numChars; i++)
                dst[dstBegin + i] = (byte)chars[i];
        }

        public static byte[] getBytes(string _this, string charsetName)
        {
            // Any failure during lookup or encoding is reported as UnsupportedEncodingException.
            try
            {
                Charset charset = Charset.forName(charsetName);
                return getBytes(_this, charset);
            }
            catch
            {
                throw new UnsupportedEncodingException("The named charset is not supported!");
            }
        }

        public static byte[] getBytes(string _this, Charset charset)
        {
            return charset.Encoding.GetBytes(_this);
        }

        public static byte[] getBytes(string _this)
        {
            Charset charset = Charset.defaultCharset();
            return getBytes(_this, charset);
        }

        /// <summary>
        /// Built lazily on the first call: chars 0 to 32 inclusive, which is 33 entries, are
        /// trimmed from both ends.
        /// </summary>
        static char[] mCharsToBeTrimmed;
        public static string trim(string _this)
        {
            if (mCharsToBeTrimmed == null)
            {
                mCharsToBeTrimmed = new char[33];
                for (int i = 0; i <= 32; ++i)
                    mCharsToBeTrimmed[i] = (char)i;
            }
            // Only control chars and space are removed, unlike String.Trim() with no arguments,
            // which uses Unicode white space.
            return _this.Trim(mCharsToBeTrimmed);
        }

        public static bool regionMatches(string _this, int toffset, string other, int ooffset, int len)
        {
            return regionMatches(_this, false, toffset, other, ooffset, len);
        }

        public static bool regionMatches(string _this, bool ignoreCase, int toffset, string other, int ooffset, int len)
        {
            // Out-of-range offsets give false rather than an exception.
            if (toffset < 0 || ooffset < 0 || ((toffset + len) > _this.Length) || ((ooffset + len) > other.Length))
                return false;
            string region = _this.Substring(toffset, len);
            string otherRegion = other.Substring(ooffset, len);
            if (ignoreCase)
            {
                // Uses the same upper-then-lower folding as compareToIgnoreCase.
                region = region.ToUpper().ToLower();
                otherRegion = otherRegion.ToUpper().ToLower();
            }
            return region.Equals(otherRegion);
        }

        public static string concat(string _this, string str)
        {
            // Appending an empty string returns the same instance unchanged.
            if (str.Length == 0)
                return _this;
            return _this + str;
        }

        public static bool contains(string _this, CharSequence.__Interface s)
        {
            if (s == null)
                throw new NullPointerException("s is null!");
            string seq = s.ToString();
            return _this.Contains(seq);
        }

        public static bool contains(string _this, CharSequence s)
        {
            string seq = s.ToString();
            return _this.Contains(seq);
        }

        public static int codePointAt(string _this, int index)
        {
            if (index < 0 || index >= _this.Length)
                throw new IndexOutOfBoundsException("");
            // Returns the single UTF-16 unit at index; a surrogate pair is not combined.
            return _this[index];
        }

        public static int codePointBefore(string _this, int index)
        {
            if (index < 1 || index > _this.Length)
                throw new IndexOutOfBoundsException("");
            // Returns the UTF-16 unit before index, so index must be between 1 and Length.
            return _this[index - 1];
        }

        public static int codePointCount(string _this, int beginIndex, int endIndex)
        {
            if (beginIndex < 0 || endIndex > _this.Length || beginIndex > endIndex)
                throw new IndexOutOfBoundsException("");
            // Each UTF-16 unit counts as one here, so the result is just the width of the range.
            return endIndex - beginIndex;
        }

        public static int offsetByCodePoints(string _this, int index, int codePointOffset)
        {
            // Both the start and the shifted index must lie within 0 to Length.
            if (index < 0 || index > _this.Length || (index + codePointOffset) < 0 || (index + codePointOffset) > _this.Length)
                throw new IndexOutOfBoundsException("");
            return index + codePointOffset;
        }

        public static bool contentEquals(string _this, CharSequence.__Interface cs)
        {
            if (cs == null)
                throw new NullPointerException("cs is null!");
            int n = cs.length();
            bool eq = (n == _this.Length);
            if (eq)
            {
                // The lengths already match, so the loop only runs until the first char that
                // differs.
                for (int i = 0; eq && i < n; eq = ((_this[i]) == cs.charAt(i)), ++i) ;
            }
            return eq;
        }

        public static bool contentEquals(string _this, CharSequence cs)
        {
            int n = cs.length();
            bool eq = (n == _this.Length);
            if (eq)
            {
                for (int i = 0; eq && i < n; eq = ((_this[i]) == cs.charAt(i)), ++i) ;
            }
            return eq;
        }

        public static bool contentEquals(string _this, StringBuffer sb)
        {
            if (sb == null)
                throw new NullPointerException("sb is null!");
            // The cast sends the call to the interface overload, which compares char by char.
            return contentEquals(_this, (CharSequence.__Interface)sb);
        }

        public static string replace(string _this, char oldChar, char newChar)
        {
            return _this.Replace(oldChar, newChar);
        }

        public static string replace(string _this, CharSequence target, CharSequence replacement)
        {
            string targetString = target.ToString();
            string replacementString = replacement.ToString(); ;
            return _this.Replace(targetString, replacementString);
        }

        public static string replace(string _this, StringBuffer target, StringBuffer replacement)
        {
            if (target == null || replacement == null)
                throw new NullPointerException("target or replacement is null!");
            string targetString = target.ToString();
            string replacementString = replacement.ToString(); ;
            return _this.Replace(targetString, replacementString);
        }

        public static string replaceAll(string _this, string regex, string replacement)
        {
            return Pattern.compile(regex).matcher(_this).replaceAll(replacement);
        }

        public static string replaceFirst(string _this, string regex, string replacement)
        {
            return Pattern.compile(regex).matcher(_this).replaceFirst(replacement);
        }

        public static int hashCode(string _this)
        {
            int h=0;
            // Java's hash: h = 31*h + c, with int overflow wrapping. For example, "ab" gives 31*97
            // + 98 = 3105.
            for(int i=0;i<_this.Length;++i)
                h = 31 * h + _this[i];
            return h;
        }

        public static string NewString(byte[] /*byte[]*/ ascii, int hibyte)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.StringHelper", "NewString(byte[],int,int)");
        }

        public static string NewString(byte[] bytes, int offset, int length, string charsetname)
        {
            Charset charset = Charset.forName(charsetname);
            return NewString(bytes, offset, length, charset);
        }

        public static string NewString(byte[] bytes, int offset, int length, Charset charset)
        {
            // The range is decoded with the charset's .NET Encoding, so invalid bytes are handled
            // by that encoding's fallback.
            return charset.Encoding.GetString(bytes, offset, length);
        }

        public static string NewString(byte[] bytes, string charsetname)
        {
            return NewString(bytes, 0, bytes.Length, charsetname);
        }

        public static string NewString(byte[] bytes, Charset charset)
        {
            return NewString(bytes, 0, bytes.Length, charset);
        }

        public static string NewString(int[] codePoints, int offset, int count)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.StringHelper", "NewString(int[],int,int)");
        }

        public static int lastIndexOf(char[] source, int sourceOffset, int sourceCount, char[] target, int targetOffset, int targetCount, int fromIndex)
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }
    }

    public class StringIndexOutOfBoundsException : java.lang.IndexOutOfBoundsException
    {
        public StringIndexOutOfBoundsException()
        {
        }

        /// <summary>
        /// The message carries the bad index, for example "String index out of bounds: 7".
        /// </summary>
        public StringIndexOutOfBoundsException(int index)
            : base("String index out of bounds: " + index)
        {
        }

        public StringIndexOutOfBoundsException(string s)
            : base(s)
        {
        }
    }

    public sealed class System2 : Object
    {
        /// <summary>
        /// The standard streams and properties are set up before any static member of System2 is
        /// used.
        /// </summary>
        static System2()
        {
            initializeSystemClass();
        }

        public static PrintStream @out
        {
            get
            {
                return System2.__out;
            }
        }

        public static PrintStream err
        {
            get
            {
                return System2.__err;
            }
        }

        public static InputStream @in
        {
            get
            {
                return System2.__in;
            }
        }

        /// <summary>
        /// Returns the current time in milliseconds since the Unix epoch.
        /// </summary>
        public static long currentTimeMillis()
        {
            // One tick is 100 ns, so Ticks / 10000 gives milliseconds since year 1. Subtracting
            // 62135596800000 moves the count to start at the 1970 epoch.
            return DateTime.UtcNow.Ticks / 10000L - 62135596800000L;
        }

        private static SecurityManager security;
        private static Properties props;
        private static PrintStream __err;
        private static PrintStream __out;
        private static InputStream __in;

        public static void setErr(PrintStream ierr)
        {
            __err = ierr;
        }

        public static void setIn(InputStream iin)
        {
            __in = iin;
        }

        public static void setOut(PrintStream iout)
        {
            __out = iout;
        }

        public static void arraycopy
            (object src, int srcPos, object dest, int destPos, int length)
        {
            // The copy is left to the runtime helper, which applies Java arraycopy semantics.
            IKVM.Runtime.ByteCodeHelper.arraycopy(src, srcPos, dest, destPos, length);
        }

        public static void exit(int status)
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public static void gc()
        {
            GC.Collect();
        }

		public static int identityHashCode(object x)
		{
            throw new MethodNotImplementedException("The method or operation is not implemented.");
		}

		[Obsolete]
		public static string getenv(string name)
		{
            return Environment.GetEnvironmentVariable(name);
        }

        /// <summary>
        /// Returns a map holding a single test entry.
        /// </summary>
        public static Map getenv()
        {
            HashMap env = new HashMap();
            env.put("TestValue","Value");           
            return env;
        }

		public static object initProperties(object /*java.util.Properties*/ props)
		{
            Properties p = (Properties)props;
            // The Java-style system properties are filled in first; the JVM library then adds its
            // own afterwards.
            p.put("openjdk.version", "b13");

            p.put("gnu.classpath.version", "0.95");

            // The last character of RootPath is dropped here, while sun.boot.library.path keeps
            // RootPath whole and appends "bin".
            p.put("java.home", VirtualFileSystem.RootPath.Substring(0, VirtualFileSystem.RootPath.Length-1));
            p.put("java.version", "1.5");
            p.put("java.library.path", VirtualFileSystem.RootPath.Substring(0,VirtualFileSystem.RootPath.Length-1));

            p.put("windows.path", System.Environment.GetEnvironmentVariable("PATH") ?? "");

            p.put("sun.boot.library.path", VirtualFileSystem.RootPath + "bin");

            p.put("line.separator", Environment.NewLine);

            p.put("os.name", "Windows");

            IKVM.Internal.JVM.Library.initProperties(p);
            return props;
        }

        public static Properties getProperties()
        {
            return System2.props;
        }

        public static string getProperty(string key)
        {
            // An empty key is rejected with IllegalArgumentException and a null key with
            // NullPointerException.
            if (key == "")
            {
                throw new IllegalArgumentException("key is empty");

            }
            if (key == null)
            {
                throw new NullPointerException("key is null");

            }
            return System2.props.getProperty(key);

        }

        [NameSig("getProperty", "(Ljava.lang.String;Ljava.lang.String;)Ljava.lang.String;"), Modifiers(Modifiers.Public | Modifiers.Static)]
        public static string getProperty(string key, string def)
        {
            // Null is checked before the empty string here, the opposite of the one-argument
            // overload.
            if (key == null)
            {
                throw new NullPointerException("key can´t be null");
            }
            if (key == "")
            {
                throw new IllegalArgumentException("key can´t be empty");
            }
            return System2.props.getProperty(key, def);
        }

        public static SecurityManager getSecurityManager()
        {
            // Created on first use, so this getter never returns null.
            if (security == null) security = new SecurityManager();
            return security;
        }

        public static void load(String filename)
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public static void loadLibrary(string libname)
        {
            Runtime.getRuntime().loadLibrary0(getCallerClass(), libname);
        }

        [NameSig("mapLibraryName", "(Ljava.lang.String;)Ljava.lang.String;"), Modifiers(Modifiers.Public | Modifiers.Static)]
        public static string mapLibraryName(string libname)
        {
            return IKVM.NativeCode.java.lang.System.mapLibraryName(libname);
        }

        public static void runFinalization()
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        [Obsolete]
        public static void runFinalizersOnExit(bool value)
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public static void setProperties(Properties props)
        {
            // Passing null rebuilds a fresh Properties with the default values rather than storing
            // null.
            if (props == null)
            {
                props = new Properties();
                initProperties(props);
            }
            System2.props = props;
        }

        public static string setProperty(string key, string value)
        {
            // Goes through getProperty so that null or empty keys are rejected before the value is
            // stored.
            string prevValue = System2.getProperty(key);
            System2.props.setProperty(key, value);
            return prevValue;
        }

        public static void setSecurityManager(SecurityManager s)
        {
            System2.security = s;
        }

        public static long nanoTime()
        {
            DateTime d = DateTime.UtcNow;
            // Ticks are 100 ns each, so the difference from the fixed tick count is multiplied by
            // 100 to give nanoseconds. Only differences between two calls are meaningful.
            long nanoSec = (d.Ticks - 632785401332600000L) * 100L;
            return nanoSec;
        }

        internal static Class getCallerClass()
        {
            // The depth skips this helper and its caller, which points the lookup at the code that
            // called loadLibrary.
            return sun.reflect.Reflection.getCallerClass(3);
        }

        private static void initializeSystemClass()
        {
			// Runs only once, when props is still unset. Properties must exist before the streams
			// are created.
			if (props == null) {
                props = new Properties();

                initProperties(props);

                FileInputStream fdIn = new FileInputStream(FileDescriptor.__in);
                FileOutputStream fdOut = new FileOutputStream(FileDescriptor.__out);
                FileOutputStream fdErr = new FileOutputStream(FileDescriptor.__err);
                // Output and error go through 128-byte buffers. The true argument makes each
                // PrintStream flush automatically.
                setIn(fdIn);
                setOut(new PrintStream(new BufferedOutputStream(fdOut, 128), true));
                setErr(new PrintStream(new BufferedOutputStream(fdErr, 128), true));
            }
        }
    }
}
