/*
 * Implements a Java-style mutable character buffer on top of one private .NET StringBuilder, to
 * which every method forwards its work. Mutators check their arguments against Java rules first,
 * throw java.lang exception types, then call the matching StringBuilder operation and return this
 * so calls can be chained. Null arguments are handled per overload: the object, string,
 * StringBuffer and CharSequence appends write the text "null", while char arrays and search
 * strings raise NullPointerException. Searches and substring copies work on a fresh string taken
 * from the builder at call time. The capacity methods read and set the builder's own Capacity.
 */
#pragma warning disable 1718

namespace java.lang
{
    [global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable", "java.lang.CharSequence" })]
    [global::IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/io/Serializable;Ljava/lang/CharSequence;")]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final)]
    sealed public class StringBuffer : global::java.io.Serializable
        , CharSequence.__Interface
    {
        // Holds all content and capacity; length() and capacity() read it directly. It is readonly
        // and created only in the int constructor, which every other constructor reaches by
        // chaining.
        private readonly global::System.Text.StringBuilder mStringBuilder;
        // Chains to the int constructor, so a new buffer starts empty with capacity 16.
        public StringBuffer()
            : this(16)
        {
        }
        public StringBuffer(int capacity)
        {
            // A negative capacity is rejected with the Java exception before the .NET constructor,
            // which would otherwise throw ArgumentOutOfRangeException.
            if (capacity<0)
            {
                throw new NegativeArraySizeException("The capacity  argument is less than 0.");
            }
            mStringBuilder=new global::System.Text.StringBuilder(capacity);
        }
        // The starting capacity is the sequence length plus 16 spare chars; a 10-char sequence
        // gives capacity 26.
        public StringBuffer(CharSequence.__Interface seq)
            : this(seq.length() + 16)
        {
            if (seq==null)
            {
                throw new NullPointerException("sequence is null");
            }
            // The sequence is copied as text through its ToString, not referenced.
            mStringBuilder.Append(seq.ToString());
        }
        // Starts at capacity 16 whatever the string length; Append grows the builder when needed.
        public StringBuffer(string str)
            : this(16)
        {
            if (str==null)
            {
                throw new NullPointerException();
            }
            mStringBuilder.Append(str);
        }

        public StringBuffer append(bool b)
        {
            // Text comes from String.valueOf rather than StringBuilder.Append(bool), whose .NET
            // form is capitalized.
            mStringBuilder.Append(String.valueOf(b));
            return (this);
        }
        public StringBuffer append(char c)
        {
            mStringBuilder.Append(c);
            return (this);
        }
        public StringBuffer append(char[] str)
        {
            if (str==null)
            {
                throw new NullPointerException();
            }
            mStringBuilder.Append(str);
            return (this);
        }
        public StringBuffer append(char[] str, int offset, int len)
        {
            if (str==null)
            {
                throw new NullPointerException();
            }
            // The end of the slice is offset+len and must not pass the array end; with a 5-char
            // array, offset 3 and len 3 reach 6 and throw.
            if (offset<0||len<0||offset+len>str.Length)
            {
                throw new StringIndexOutOfBoundsException();
            }
            mStringBuilder.Append(str, offset, len);
            return (this);
        }
        [global::IKVM.Attributes.NameSig("append", "(Ljava.lang.CharSequence;)Ljava.lang.StringBuffer;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
        public StringBuffer append(CharSequence.__Interface s)
        {
            // A null sequence is passed on with length 0, and the three-argument overload then
            // writes "null".
            return (append(s, 0, s==null ? 0 : s.length()));
        }
        [global::IKVM.Attributes.NameSig("append", "(Ljava.lang.CharSequence;II)Ljava.lang.StringBuffer;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
        public StringBuffer append(CharSequence.__Interface s, int start, int end)
        {
            // A null sequence appends the four chars "null" and skips all range checks, so any
            // start and end are accepted.
            if (s==null)
            {
                mStringBuilder.Append("null");
                return (this);
            }
            // end is exclusive: for s "hello", start 1 and end 4 append "ell"; start equal to end
            // appends nothing.
            if (start<0||end<0||start>end||end>s.length())
            {
                throw new IndexOutOfBoundsException("start or end are negative, or start is greater than end or end is greater than s.length()");
            }
            // Substring takes a length, hence end-start rather than end.
            mStringBuilder.Append(s.ToString().Substring(start, end-start));
            return (this);
        }
        public StringBuffer append(double d)
        {
            // Doubles and floats go through String.valueOf for their text instead of .NET number
            // formatting.
            mStringBuilder.Append(String.valueOf(d));
            return (this);
        }
        public StringBuffer append(float f)
        {
            mStringBuilder.Append(String.valueOf(f));
            return (this);
        }
        public StringBuffer append(int i)
        {
            // Integers use the builder's own Append overloads for their decimal text.
            mStringBuilder.Append(i);
            return (this);
        }
        public StringBuffer append(long lng)
        {
            mStringBuilder.Append(lng);
            return (this);
        }
        public StringBuffer append(object obj)
        {
            // Null becomes the text "null"; any other object is appended through
            // StringBuilder.Append(object), which uses its ToString.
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
        public StringBuffer append(string str)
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
        public StringBuffer append(StringBuffer sb)
        {
            if (sb==null)
            {
                mStringBuilder.Append("null");
            }
            else
            {
                // The other buffer's content is copied as a string at this moment; later changes
                // to it do not show here.
                mStringBuilder.Append(sb.ToString());
            }
            return (this);
        }
        // A code point in the basic plane is appended as a single char. One above it is appended
        // as a surrogate pair.
        public StringBuffer appendCodePoint(int codePoint)
        {
            // For example, 0x1F600 becomes two chars. char.ConvertFromUtf32 throws
            // ArgumentOutOfRangeException for values above 0x10FFFF.
            if (codePoint>=0x10000)
            {
                mStringBuilder.Append(char.ConvertFromUtf32(codePoint));
                return (this);
            }
            char c=(char) codePoint;
            mStringBuilder.Append(c);
            return (this);
        }
        public int capacity()
        {
            // Reports the .NET builder's Capacity, which grows by its own policy as text is added.
            return (mStringBuilder.Capacity);
        }
        public char charAt(int index)
        {
            // Valid indices run from 0 to length()-1.
            if (index<0||index>=length())
            {
                throw new IndexOutOfBoundsException("index is negative or greater than or equal to length().");
            }
            return (mStringBuilder[index]);
        }
        public StringBuffer delete(int start, int end)
        {
            // end is clamped to the length before validation, so delete(2, 100) on "abcde" removes
            // "cde" and leaves "ab".
            if (end>length())
            {
                end=length();
            }
            // start is then checked against the clamped end, so a start beyond the length still
            // throws.
            if (start<0||start>length()||start>end)
            {
                throw new StringIndexOutOfBoundsException("start  is negative, greater than length(), or greater than end.");
            }
            // Remove takes a count; start equal to end removes nothing.
            mStringBuilder.Remove(start, end-start);
            return (this);
        }
        public StringBuffer deleteCharAt(int index)
        {
            if (index<0||index>=length())
            {
                throw new StringIndexOutOfBoundsException("the index  is negative or greater than or equal to length().");
            }
            mStringBuilder.Remove(index, 1);
            return (this);
        }
        public void ensureCapacity(int minimumCapacity)
        {
            // Zero or negative requests are ignored, since EnsureCapacity throws on a negative
            // value.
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
            // The destination check needs dstBegin plus the copied count to fit in dst; copying 3
            // chars to dstBegin 8 of a 10-char array throws.
            if (srcBegin<0||dstBegin<0||srcBegin>srcEnd||srcEnd>length()||dstBegin+srcEnd-srcBegin>dst.Length)
            {
                throw new IndexOutOfBoundsException(" srcBegin is negative or dstBegin is negative or the srcBegin argument is greater than the srcEnd argument or srcEnd is greater than this.length(). or dstBegin+srcEnd-srcBegin is greater than dst.length ");
            }
            // The count is srcEnd-srcBegin, so srcEnd itself is not copied.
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
            // A negative fromIndex searches from 0; one beyond the length returns -1 at once.
            // fromIndex equal to length still searches, so an empty str then returns length().
            if (fromIndex<0)
            {
                fromIndex=0;
            }
            else if (fromIndex>length())
            {
                return (-1);
            }
            // Ordinal comparison matches char by char with no culture rules.
            return (mStringBuilder.ToString().IndexOf(str, fromIndex, global::System.StringComparison.Ordinal));
        }
        // Shared bounds check for most insert overloads; an offset equal to length() is allowed
        // and inserts at the end.
        private void CheckOffset(int iOffset)
        {
            if (iOffset<0||iOffset>length())
            {
                throw new StringIndexOutOfBoundsException("the offset is invalid.");
            }
        }
        public StringBuffer insert(int offset, bool b)
        {
            CheckOffset(offset);
            mStringBuilder.Insert(offset, String.valueOf(b));            
            return (this);
        }
        public StringBuffer insert(int offset, char c)
        {
            CheckOffset(offset);
            mStringBuilder.Insert(offset, c);            
            return (this);
        }
        public StringBuffer insert(int offset, char[] str)
        {
            // The offset is checked before the null test, so a bad offset throws the index
            // exception even for a null array.
            CheckOffset(offset);
            if (str==null)
            {
                throw new NullPointerException();
            }
            mStringBuilder.Insert(offset, str);            
            return (this);
        }
        public StringBuffer insert(int index, char[] str, int offset, int len)
        {
            // Range checks are inline here; the inserted slice is str[offset] to
            // str[offset+len-1], placed at index.
            if (index<0||index>length()||offset<0||len<0||offset+len>str.Length)
            {
                throw new StringIndexOutOfBoundsException("index  is negative or greater than length(), or offset or len are negative, or (offset+len) is greater than str.length.");
            }
            mStringBuilder.Insert(index, str, offset, len);            
            return (this);
        }
        [global::IKVM.Attributes.NameSig("insert", "(ILjava.lang.CharSequence;)Ljava.lang.StringBuffer;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
        public StringBuffer insert(int dstOffset, CharSequence.__Interface s)
        {
            CheckOffset(dstOffset);
            // The whole sequence is inserted as its ToString text.
            mStringBuilder.Insert(dstOffset, s.ToString());            
            return (this);
        }
        [global::IKVM.Attributes.NameSig("insert", "(ILjava.lang.CharSequence;II)Ljava.lang.StringBuffer;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
        public StringBuffer insert(int dstOffset, CharSequence.__Interface s, int start, int end)
        {
            // One combined check covers the destination offset and the exclusive source range.
            if (dstOffset<0||dstOffset>length()||start<0||end<0||start>end||end>s.length())
            {
                throw new IndexOutOfBoundsException("dstOffset  is negative or greater than this.length(), or start or end are negative, or start is greater than end or end is greater than s.length()");
            }
            // As in append, Substring takes the length end-start.
            mStringBuilder.Insert(dstOffset, s.ToString().Substring(start, end-start));            
            return (this);
        }
        public StringBuffer insert(int offset, double d)
        {
            CheckOffset(offset);
            mStringBuilder.Insert(offset, String.valueOf(d));
            return (this);
        }
        public StringBuffer insert(int offset, float f)
        {
            CheckOffset(offset);
            mStringBuilder.Insert(offset, String.valueOf(f));
            return (this);
        }
        public StringBuffer insert(int offset, int i)
        {
            CheckOffset(offset);
            mStringBuilder.Insert(offset, i);            
            return (this);
        }
        public StringBuffer insert(int offset, long l)
        {
            CheckOffset(offset);
            mStringBuilder.Insert(offset, l);            
            return (this);
        }
        public StringBuffer insert(int offset, object obj)
        {
            CheckOffset(offset);
            // A null object is inserted as the text "null", matching append(object).
            if (obj==null)
            {
                mStringBuilder.Insert(offset, "null");
            }
            else
            {
                mStringBuilder.Insert(offset, obj);
            }
            return (this);
        }
        public StringBuffer insert(int offset, string str)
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
            // Ordinal search over the whole content; no start index is applied.
            return (mStringBuilder.ToString().LastIndexOf(str, global::System.StringComparison.Ordinal));
        }
        public int lastIndexOf(string str, int fromIndex)
        {
            if (str==null)
            {
                throw new NullPointerException("str is null.");
            }
            // A negative fromIndex finds nothing; one beyond the length is reduced to length().
            if (fromIndex<0)
            {
                return (-1);
            }
            else if (fromIndex>length())
            {
                fromIndex=length();
            }
            string text=mStringBuilder.ToString();
            // The scan starts at the last position where str still fits: text length 10, str
            // length 3 and fromIndex 9 start at 7. If str is longer than the text the start is
            // negative and the loop never runs, giving -1.
            for (int i=global::System.Math.Min(fromIndex, text.Length-str.Length);i>=0;i--)
            {
                // Compares str.Length chars of text at position i with all of str.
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
        public StringBuffer replace(int start, int end, string str)
        {
            // Validation uses the caller's end, so an end past the length is accepted here and
            // delete then clamps it: replace(1, 100, "X") on "abc" gives "aX".
            if (start<0||start>length()||start>end)
            {
                throw new StringIndexOutOfBoundsException("start  is negative, greater than length(), or greater than end.");
            }
            // Deleting first and then inserting at the same start puts the new text exactly where
            // the removed range was.
            delete(start, end);
            insert(start, str);
            return (this);
        }
        public StringBuffer reverse()
        {
            string str=mStringBuilder.ToString();
            int nLength=str.Length;
            // The reversed text is built in a separate builder; the field is readonly, so its
            // content is then cleared and refilled instead of the builder being replaced.
            global::System.Text.StringBuilder newString=new global::System.Text.StringBuilder(nLength+16);
            for (int i=0;i<nLength;i++)
            {
                newString.Append(str[(nLength-i-1)]);
            }
            // Clearing with Remove keeps the same builder instance and its capacity.
            mStringBuilder.Remove(0, mStringBuilder.Length);
            mStringBuilder.Append(newString.ToString());
            return (this);
        }
        public void setCharAt(int index, char ch)
        {
            mStringBuilder[index]=ch;
        }
        public void setLength(int newLength)
        {
            // Only negatives are rejected; the .NET Length setter cuts longer content and pads
            // shorter content with '\0'. setLength(2) on "abcde" leaves "ab".
            if (newLength<0)
            {
                throw new IndexOutOfBoundsException("the newLength argument is negative.");
            }
            mStringBuilder.Length=newLength;
        }
        public CharSequence subSequence(int start, int end)
        {
            if (start<0||end>length()||start>end)
            {
                throw new IndexOutOfBoundsException("start or end are negative, if end is greater than length(), or if start is greater than end");
            }
            // The returned CharSequence carries a copy of the range, so later changes to this
            // buffer do not affect it.
            return (new global::java.lang.CharSequence() {__ref=substring(start, end)});
        }
        public string substring(int start)
        {
            // start equal to length() is allowed and yields an empty string.
            if (start<0||start> length())
            {
                throw new StringIndexOutOfBoundsException("start is less than zero, or greater than the length of this object.");
            }
            return (substring(start, this.length()));
        }
        public string substring(int start, int end)
        {
            if (start<0||end>length()||start>end)
            {
                throw new IndexOutOfBoundsException("start or end are negative, if end is greater than length(), or if start is greater than end");
            }
            // ToString(start, length) copies only the requested range.
            return (mStringBuilder.ToString(start, end-start));
        }
        [global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
        public override string ToString()
        {
            // Each call makes a new string from the current content.
            return (mStringBuilder.ToString());
        }
        public void trimToSize()
        {
            // Lowers the capacity to the current length; the builder grows again on the next
            // append.
            mStringBuilder.Capacity=mStringBuilder.Length;
        }
    }
}
