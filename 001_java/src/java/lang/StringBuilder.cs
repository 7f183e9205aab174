/*
 * Provides a Java-style string builder that keeps its text in one private .NET StringBuilder and
 * delegates each operation to it. Methods check arguments by Java rules, throw java.lang exception
 * types, then mutate the inner builder and return this for chaining. Null handling is per
 * overload: appends of objects, strings, StringBuffer and CharSequence write "null", while
 * insert(object), replace and char-array methods throw NullPointerException. Most inserts share
 * CheckOffset, which raises ArrayIndexOutOfBoundsException, while insert(bool) and several other
 * methods raise StringIndexOutOfBoundsException from inline checks. Searches and substrings read a
 * string snapshot of the current content.
 */
#pragma warning disable 1718

namespace java.lang
{
    [global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable", "java.lang.CharSequence" })]
    [global::IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/io/Serializable;Ljava/lang/CharSequence;")]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final)]
    sealed public class StringBuilder : Object         
        , CharSequence.__Interface
    {
        // Only storage for the text; readonly, so methods change its content rather than replacing
        // it.
        private readonly global::System.Text.StringBuilder mStringBuilder;
        
        // Chains to the int constructor, so a new builder starts empty with capacity 16.
        public StringBuilder()
            : this(16)
        {
        }
        public StringBuilder(int capacity)
        {
            // Negative capacity is reported as the Java exception before the .NET constructor,
            // which would throw ArgumentOutOfRangeException.
            if (capacity<0)
            {
                throw new NegativeArraySizeException("The capacity argument is less than 0.");
            }
            mStringBuilder=new global::System.Text.StringBuilder(capacity);
        }
        // This constructor does not chain to the int one; it assigns the field itself so that the
        // null test runs before seq.length() is called.
        public StringBuilder(CharSequence.__Interface seq)
            :base()
        {
            if (seq==null)
            {
                throw new NullPointerException("sequence is null");
            }
            // Capacity is the sequence length plus 16; a 10-char sequence gives 26.
            mStringBuilder=new global::System.Text.StringBuilder(seq.length()+16);
            mStringBuilder.Append(seq.ToString());
        }
        // Begins at capacity 16 and lets Append grow the builder for longer strings.
        public StringBuilder(string str)
            : this(16)
        {
            if (str==null)
            {
                throw new NullPointerException();
            }
            mStringBuilder.Append(str);
        }

        public StringBuilder append(bool b)
        {
            // Booleans are written through String.valueOf instead of .NET Append(bool), whose form
            // is capitalized.
            mStringBuilder.Append(String.valueOf(b));
            return (this);
        }
        public StringBuilder append(char c)
        {
            mStringBuilder.Append(c);
            return (this);
        }
        public StringBuilder append(char[] str)
        {
            if (str==null)
            {
                throw new NullPointerException();
            }
            mStringBuilder.Append(str);
            return (this);
        }
        public StringBuilder append(char[] str, int offset, int len)
        {
            if (str==null)
            {
                throw new NullPointerException();
            }
            // offset+len is the exclusive end of the slice and must stay within the array; offset
            // 3 and len 3 on a 5-char array throw.
            if (offset<0||len<0||offset+len> str.Length)
            {
                throw new StringIndexOutOfBoundsException();
            }
            mStringBuilder.Append(str, offset, len);
            return (this);
        }
        [global::IKVM.Attributes.NameSig("append", "(Ljava.lang.CharSequence;)Ljava.lang.StringBuilder;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
        public StringBuilder append(CharSequence.__Interface s)
        {
            // Null is forwarded with length 0 so the three-argument overload can write "null".
            return (append(s, 0, s==null ? 0 : s.length()));
        }
        [global::IKVM.Attributes.NameSig("append", "(Ljava.lang.CharSequence;II)Ljava.lang.StringBuilder;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
        public StringBuilder append(CharSequence.__Interface s, int start, int end)
        {
            // A null sequence writes "null" and ignores start and end.
            if (s==null)
            {
                mStringBuilder.Append("null");
                return (this);
            }
            // end is exclusive: "hello" with start 1 and end 4 appends "ell".
            if (start<0||end<0||start>end||end>s.length())
            {
                throw new IndexOutOfBoundsException("start or end are negative, or start is greater than end or end is greater than s.length()");
            }
            // Substring takes a length, hence end-start.
            mStringBuilder.Append(s.ToString().Substring(start, end-start));
            return (this);
        }
        public StringBuilder append(double d)
        {
            // Floating-point values take their text from String.valueOf rather than .NET
            // formatting.
            mStringBuilder.Append(String.valueOf(d));
            return (this);
        }
        public StringBuilder append(float f)
        {
            mStringBuilder.Append(String.valueOf(f));
            return (this);
        }
        public StringBuilder append(int i)
        {
            mStringBuilder.Append(i);
            return (this);
        }
        public StringBuilder append(long lng)
        {
            mStringBuilder.Append(lng);
            return (this);
        }
        public StringBuilder append(object obj)
        {
            // Null objects are written as "null"; others through StringBuilder.Append(object),
            // which uses their ToString.
            if (obj==null)
            {
                mStringBuilder.Append("null");
            }
            else
            {
                mStringBuilder.Append(obj);
            }
            return (this);
        }
        public StringBuilder append(string str)
        {
            if (str==null)
            {
                mStringBuilder.Append("null");
            }
            else
            {
                mStringBuilder.Append(str);
            }
            return (this);
        }
        public StringBuilder append(StringBuffer sb)
        {
            if (sb==null)
            {
                mStringBuilder.Append("null");
            }
            else
            {
                // The StringBuffer's content is copied as a string at the time of the call.
                mStringBuilder.Append(sb.ToString());
            }
            return (this);
        }
        // A code point above 0xFFFF is appended as a surrogate pair, otherwise one char is appended.
        public StringBuilder appendCodePoint(int codePoint)
        {
            // For example 0x1F600 is written as two chars; Char.ConvertFromUtf32 throws
            // ArgumentOutOfRangeException above 0x10FFFF.
            if (codePoint>=0x10000)
            {
                mStringBuilder.Append(global::System.Char.ConvertFromUtf32(codePoint));
                return (this);
            }
            char c=(char) codePoint;
            mStringBuilder.Append(c);
            return (this);
        }
        public int capacity()
        {
            // Reflects the inner builder's Capacity, which it enlarges by its own policy.
            return (mStringBuilder.Capacity);
        }
        public char charAt(int index)
        {
            // Valid indices are 0 through length()-1.
            if (index<0||index>= length())
            {
                throw new IndexOutOfBoundsException("index is negative or greater than or equal to length().");
            }
            return (mStringBuilder[index]);
        }
        public StringBuilder delete(int start, int end)
        {
            // start is checked against the end as passed, before clamping: delete(2, 100) on
            // "abcde" passes, while delete(7, 100) throws because 7 exceeds the length.
            if (start<0||start> length()||start>end)
            {
                throw new StringIndexOutOfBoundsException("start  is negative, greater than length(), or greater than end");
            }
            // An end past the content is clamped, so delete(2, 100) on "abcde" removes "cde".
            if (end> length())
            {
                end=length();
            }
            // Remove takes a count; start equal to end removes nothing.
            mStringBuilder.Remove(start, end-start);
            return (this);
        }
        public StringBuilder deleteCharAt(int index)
        {
            if (index<0||index>= length())
            {
                throw new StringIndexOutOfBoundsException("the index  is negative or greater than or equal to length().");
            }
            mStringBuilder.Remove(index, 1);
            return (this);
        }
        public void ensureCapacity(int minimumCapacity)
        {
            // Non-positive values are ignored because EnsureCapacity throws on negatives.
            if (minimumCapacity>0)
            {
                mStringBuilder.EnsureCapacity(minimumCapacity);
            }
        }
        public void getChars(int srcBegin, int srcEnd, char[] dst, int dstBegin)
        {
            if (dst==null)
            {
                throw new NullPointerException("dst is null. ");
            }
            // dstBegin plus the copied count must fit in dst; 3 chars at dstBegin 8 of a 10-char
            // array throw.
            if (srcBegin<0||dstBegin<0||srcBegin>srcEnd||srcEnd> length()||dstBegin+srcEnd-srcBegin> dst.Length)
            {
                throw new IndexOutOfBoundsException(" srcBegin is negative or dstBegin is negative or the srcBegin argument is greater than the srcEnd argument or srcEnd is greater than this.length(). or dstBegin+srcEnd-srcBegin is greater than dst.length ");
            }
            // srcEnd is exclusive: srcEnd-srcBegin chars are copied.
            mStringBuilder.CopyTo(srcBegin, dst, dstBegin, srcEnd-srcBegin);
        }
        public int indexOf(string str)
        {
            return (indexOf(str, 0));
        }
        public int indexOf(string str, int fromIndex)
        {
            if (str==null)
            {
                throw new NullPointerException("str is null.");
            }
            // A negative start becomes 0; a start past the length returns -1 without searching. A
            // start equal to length() still searches, so an empty str returns length().
            if (fromIndex<0)
            {
                fromIndex=0;
            }
            else if (fromIndex> length())
            {
                return (-1);
            }
            // Ordinal matching compares raw chars, with no culture rules.
            return (mStringBuilder.ToString().IndexOf(str, fromIndex, global::System.StringComparison.Ordinal));
        }

        // Shared by most insert overloads; offset equal to length() is valid and inserts at the
        // end. Its exception type differs from the inline checks in insert(bool) and the slice
        // overloads.
        private void CheckOffset(int iOffset)
        {
            if (iOffset<0||iOffset> length())
            {
                throw new ArrayIndexOutOfBoundsException("the offset is invalid.");
            }
        }
        public StringBuilder insert(int offset, bool b)
        {
            // Same range as CheckOffset but raising StringIndexOutOfBoundsException.
            if (offset<0||offset> length())
            {
                throw new StringIndexOutOfBoundsException("the offset is invalid.");
            }
            mStringBuilder.Insert(offset, String.valueOf(b));            
            return (this);
        }
        public StringBuilder insert(int offset, char c)
        {
            CheckOffset(offset);
            mStringBuilder.Insert(offset, c);            
            return (this);
        }
        public StringBuilder insert(int offset, char[] str)
        {
            // Here the null test comes before the offset check, so a null array throws
            // NullPointerException even with a bad offset.
            if (str==null)
            {
                throw new NullPointerException("char array is null");
            }
            CheckOffset(offset);
            mStringBuilder.Insert(offset, str);
            return (this);
        }
        public StringBuilder insert(int index, char[] str, int offset, int len)
        {
            // Inline check: the inserted slice runs from str[offset] for len chars and is placed
            // at index.
            if (index<0||index> length()||offset<0||len<0||offset+len> str.Length)
            {
                throw new StringIndexOutOfBoundsException("index  is negative or greater than length(), or offset or len are negative, or (offset+len) is greater than str.length.");
            }
            mStringBuilder.Insert(index, str, offset, len);            
            return (this);
        }
        [global::IKVM.Attributes.NameSig("insert", "(ILjava.lang.CharSequence;)Ljava.lang.StringBuilder;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
        public StringBuilder insert(int dstOffset, CharSequence.__Interface s)
        {
            CheckOffset(dstOffset);
            // The whole sequence is inserted as its ToString text.
            mStringBuilder.Insert(dstOffset, s.ToString());            
            return (this);
        }
        [global::IKVM.Attributes.NameSig("insert", "(ILjava.lang.CharSequence;II)Ljava.lang.StringBuilder;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
        public StringBuilder insert(int dstOffset, CharSequence.__Interface s, int start, int end)
        {
            // One test covers the destination offset and the exclusive source range start to end.
            if (dstOffset<0||dstOffset> length()||start<0||end<0||start>end||end>s.length())
            {
                throw new IndexOutOfBoundsException("dstOffset  is negative or greater than this.length(), or start or end are negative, or start is greater than end or end is greater than s.length()");
            }
            // Substring length is end-start, as in append.
            mStringBuilder.Insert(dstOffset, s.ToString().Substring(start, end-start));            
            return (this);
        }
        public StringBuilder insert(int offset, double d)
        {
            CheckOffset(offset);
            mStringBuilder.Insert(offset, String.valueOf(d));
            return (this);
        }
        public StringBuilder insert(int offset, float f)
        {
            CheckOffset(offset);
            mStringBuilder.Insert(offset, String.valueOf(f));
            return (this);
        }
        public StringBuilder insert(int offset, int i)
        {
            CheckOffset(offset);
            mStringBuilder.Insert(offset, i);            
            return (this);
        }
        public StringBuilder insert(int offset, long l)
        {
            CheckOffset(offset);
            mStringBuilder.Insert(offset, l);            
            return (this);
        }
        public StringBuilder insert(int offset, object obj)
        {
            CheckOffset(offset);
            // The offset is checked first, then a null object throws instead of being inserted as
            // "null" as append(object) does.
            if (obj==null)
            {
                throw new NullPointerException();
            }
            mStringBuilder.Insert(offset, obj);                        
            return (this);
        }
        public StringBuilder insert(int offset, string str)
        {
            CheckOffset(offset);
            mStringBuilder.Insert(offset, str);            
            return (this);
        }
        public int lastIndexOf(string str)
        {
            if (str==null)
            {
                throw new NullPointerException("str is null.");
            }
            // Ordinal search of the whole content from the end.
            return (mStringBuilder.ToString().LastIndexOf(str, global::System.StringComparison.Ordinal));
        }
        // A negative fromIndex returns -1. Larger values are clamped to the last possible match
        // start before searching backward.
        public int lastIndexOf(string str, int fromIndex)
        {
            if (str==null)
            {
                throw new NullPointerException("str is null.");
            }
            if (fromIndex<0)
            {
                return (-1);
            }
            else if (fromIndex> length()-str.Length)
            {
                // For example, with length 10 and str length 3, fromIndex 9 starts the scan at 7.
                // A str longer than the text makes the start negative, the loop never runs, and -1
                // is returned.
                fromIndex=length()-str.Length;
            }
            string text=mStringBuilder.ToString();
            for (int i=fromIndex;i>=0;i--)
            {
                // Compares str.Length chars of text at i with all of str.
                if (string.CompareOrdinal(text, i, str, 0, str.Length)==0)
                {
                    return (i);
                }
            }
            return (-1);
        }
        public int length()
        {
            return (mStringBuilder.Length);
        }
        public StringBuilder replace(int start, int end, string str)
        {
            // A null replacement is rejected before anything is deleted, so the content stays
            // unchanged.
            if (str==null)
            {
                throw new NullPointerException("string is null");
            }
            // end is not checked against the length here; delete clamps it, so replace(1, 100,
            // "X") on "abc" gives "aX".
            if (start<0||start> length()||start>end)
            {
                throw new StringIndexOutOfBoundsException("start  is negative, greater than length(), or greater than end.");
            }
            // Delete first, then insert at the same start, so the new text takes the place of the
            // removed range.
            delete(start, end);
            insert(start, str);
            return (this);
        }
        public StringBuilder reverse()
        {
            string str=mStringBuilder.ToString();
            int nLength=str.Length;
            // Builds the reversed copy separately, then clears and refills the readonly field's
            // builder in place.
            global::System.Text.StringBuilder newString=new global::System.Text.StringBuilder(nLength+16);
            for (int i=0;i<nLength;i++)
            {
                newString.Append(str[(nLength-i-1)]);
            }
            mStringBuilder.Remove(0, mStringBuilder.Length);
            mStringBuilder.Append(newString.ToString());
            return (this);
        }
        public void setCharAt(int index, char ch)
        {
            // Only indices 0 through length()-1 can be written; the exception is built from the
            // bad index.
            if (0>index||index>= length())
            {
                throw new StringIndexOutOfBoundsException(index);
            }
            mStringBuilder[index]=ch;
        }
        public void setLength(int newLength)
        {
            // Negative lengths are rejected; the .NET Length setter truncates longer content and
            // pads with '\0' when growing. setLength(2) on "abcde" leaves "ab".
            if (newLength<0)
            {
                throw new IndexOutOfBoundsException("the newLength argument is negative.");
            }
            mStringBuilder.Length=newLength;
        }
        public CharSequence subSequence(int start, int end)
        {
            if (start<0||end> length()||start>end)
            {
                throw new IndexOutOfBoundsException("start or end are negative, if end is greater than length(), or if start is greater than end");
            }
            // The returned CharSequence carries a copy of the range, so later edits here do not
            // change it.
            return (new global::java.lang.CharSequence() {__ref=substring(start, end)});
        }
        public string substring(int start)
        {
            // start equal to length() yields an empty string.
            if (start<0||start> length())
            {
                throw new StringIndexOutOfBoundsException("start is less than zero, or greater than the length of this object.");
            }
            return (substring(start, length()));
        }
        public string substring(int start, int end)
        {
            if (start<0||end> length()||start>end)
            {
                throw new StringIndexOutOfBoundsException("start or end are negative, if end is greater than length(), or if start is greater than end");
            }
            // ToString(start, length) copies only the requested range.
            return (mStringBuilder.ToString(start, end-start));
        }
        [global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
        public override string ToString()
        {
            // Returns a new string of the current content on each call.
            return (mStringBuilder.ToString());
        }
        public void trimToSize()
        {
            // Shrinks capacity to the current length; later appends grow it again.
            mStringBuilder.Capacity= mStringBuilder.Length;
        }
    }
}
