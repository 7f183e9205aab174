/*
 * Keeps text in a growable char array: `value` is the storage and `count` is how many of its
 * leading chars are in use, so the array length is the capacity. Each append works out the new
 * count, calls expandCapacity when that exceeds the array length, copies chars in at position
 * count, then raises count and returns this for chaining. expandCapacity replaces `value` with a
 * larger copy, so any array obtained earlier from getValue stops tracking later writes once growth
 * happens. charAt, setCharAt, getChars, delete, replace and substring check their indexes against
 * count, not against the array length. Subclasses supply ToString.
 */
using System;
using Java.runtime;
using IKVM.Attributes;
namespace java.lang
{
	public abstract class AbstractStringBuilder : Object, CharSequence.__Interface
	{
		/// <summary>
		/// Backing storage: its length is the capacity, and only the first count entries hold
		/// content.
		/// </summary>
		internal char[] value;

		/// <summary>
		/// Number of chars in use; the growing methods here enlarge value before they raise count
		/// past its length.
		/// </summary>
		internal int count;

		[NameSig("toString", "()Ljava.lang.String;"), Modifiers(Modifiers.Public)]
		public abstract override System.String ToString ();

		/// <summary>
		/// Leaves value null, so a subclass using this constructor must assign value before
		/// capacity(), append or any other member reads it.
		/// </summary>
		internal AbstractStringBuilder()
		{
		}
		
		internal AbstractStringBuilder(int capacity)
		{
			// A negative capacity raises NegativeArraySizeException with a message before new
			// char[] is reached.
			if(capacity < 0)
			{
				throw new NegativeArraySizeException("capacity is negative");
			}
			
			value = new char[capacity];
		}

		public int capacity()
        {
            return value.Length;
        }

		/// <summary>
		/// Only grows: a minimum at or below the current length, including zero or a negative
		/// number, does nothing.
		/// </summary>
		public virtual void ensureCapacity(int minimumCapacity)
		{
			if(minimumCapacity > value.Length)
			{
				expandCapacity(minimumCapacity);
			}
		}

		/// <summary>
		/// Growth policy example: length 16 gives (16 + 1) * 2 = 34; a request for 50 then takes
		/// 50, while a request for 20 still gets 34.
		/// </summary>
		internal virtual void expandCapacity(int minimumCapacity)
		{
			int newCapacity = (value.Length + 1) * 2;
			// When (length + 1) * 2 overflows int, the product wraps negative, so capacity is
			// pinned at int.MaxValue and the minimum is not compared.
			if(newCapacity < 0)
			{
				newCapacity = int.MaxValue; 
			}
			else if(minimumCapacity > newCapacity)
			{
				newCapacity = minimumCapacity;
			}

			// Existing contents are carried into an array of newCapacity, and value now refers to
			// that new array.
			value = java.util.Arrays.copyOf(value, newCapacity);
		}

		/// <summary>
		/// Shrinks capacity to exactly count by copying into a new array; when count already equals
		/// the length, nothing is allocated.
		/// </summary>
		public virtual void trimToSize()
		{
			if(count < value.Length)
			{
				char[] valArr = new char[count];
				
				System2.arraycopy(value, 0, valArr, 0, count);

				value = valArr;
			}
		}

		/// <summary>
		/// Example: with count 3, newLength 5 zero-fills indexes 3 and 4; newLength 1 only lowers
		/// count to 1 and leaves the old chars in the array past count.
		/// </summary>
		public virtual void setLength(int newLength)
		{
			if(newLength < 0)
			{
				throw new StringIndexOutOfBoundsException(newLength);
			}

			// Capacity grows before the zero-fill loop writes past the old length.
			if(newLength > value.Length)
			{
				expandCapacity(newLength);
			}

			if(count < newLength)
			{
				while(count < newLength)
				{
					value[count] = '\x0000';
					count++;
				}
			}
			else
			{
				count = newLength;
			}
		}

		public virtual int length()
        {
            return count;
        }

		/// <summary>
		/// The index is checked against count, so the spare slots past count are never returned.
		/// </summary>
		public virtual char charAt(int index)
		{
			if((index < 0) || (index >= count))
			{
				throw new StringIndexOutOfBoundsException(index);
			}

			return value[index];
		}

		public virtual int codePointAt(int index)
        {
            if ((index < 0) || (index >= count))
            {
                throw new StringIndexOutOfBoundsException(index);
            }

			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "codePointAt(int)", "The method or operation is not implemented.");
        }

		public virtual int codePointBefore(int index)
		{
			int checkedIndex = index - 1;
            if ((checkedIndex < 0) || (checkedIndex >= count))
            {
                throw new StringIndexOutOfBoundsException(index);
            }

			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "codePointBefore(int)", "The method or operation is not implemented.");
		}

		public virtual int codePointCount(int beginIndex, int endIndex)
        {
            if ((beginIndex < 0) || (endIndex > count) || (beginIndex > endIndex))
            {
                throw new IndexOutOfBoundsException();
            }

			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "codePointCount(int,int)", "The method or operation is not implemented.");
        }

		public virtual int offsetByCodePoints(int index, int codePointOffset)
		{
			if ((index < 0) || (index > count))
            {
                throw new IndexOutOfBoundsException();
            }
			
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "offsetByCodePoints(int,int)", "The method or operation is not implemented.");
		}

		/// <summary>
		/// Copies chars from srcBegin up to but not including srcEnd into dst at dstBegin; srcBegin
		/// equal to srcEnd copies nothing. Bounds on dst are left to arraycopy.
		/// </summary>
		public virtual void getChars(int srcBegin, int srcEnd, char[] dst, int dstBegin)
		{
			if(srcBegin < 0)
			{
				throw new StringIndexOutOfBoundsException(srcBegin);
			}

			if((srcEnd < 0) || (srcEnd > count))
			{
				throw new StringIndexOutOfBoundsException(srcEnd);
			}

			if(srcBegin > srcEnd)
			{
				throw new StringIndexOutOfBoundsException("srcBegin > srcEnd");
			}

			System2.arraycopy(value, srcBegin, dst, dstBegin, (srcEnd - srcBegin));
		}

		public virtual void setCharAt(int index, char ch)
		{
			if((index < 0) || (index >= count))
			{
				throw new StringIndexOutOfBoundsException(index);
			}

			value[index] = ch;
		} 

		/// <summary>
		/// The object's text from String.valueOf goes through the string overload below.
		/// </summary>
		public virtual AbstractStringBuilder append(System.Object obj)
        {
            return this.append(String.valueOf(obj));
        }

		public virtual AbstractStringBuilder append(System.String str)
		{
			// A null string appends the four characters "null" instead of throwing.
			if(str is null)
			{
				str = "null";
			}
	
			int length = str.Length;
			// An empty string skips the capacity check and the copy and returns this unchanged.
			if(length != 0)
			{
				int newCount = count + length;
				
				if(newCount > value.Length)
				{
					expandCapacity(newCount);
				}

				// Capacity is ensured before the copy, so value has room for count + length chars.
				String.instancehelper_getChars(str, 0, length, value, count);
				
				// count advances only after the copy, so an exception while copying leaves the
				// length as it was.
				count = newCount;
			}

			return this;
		}

		/// <summary>
		/// A null buffer appends "null"; otherwise the buffer's chars are copied straight into
		/// value at count by its getChars.
		/// </summary>
		public virtual AbstractStringBuilder append(StringBuffer sb)
		{
			if(sb is null)
			{
				return this.append("null");
			}

			int length = sb.length();
			int newCount = count + length;
			
			if(newCount > value.Length)
			{
				expandCapacity(newCount);
			}

			// The buffer writes directly into this builder's array starting at count, into the
			// room reserved just above.
			sb.getChars(0, length, value, count);

			count = newCount;

			return this;
		}

		public virtual AbstractStringBuilder append(CharSequence.__Interface s)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "append(CharSequence)", "The method or operation is not implemented.");
		}

		public virtual AbstractStringBuilder append(CharSequence.__Interface s, int start, int end)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "append(CharSequenceInterface,int,int)");
		}

		/// <summary>
		/// Copies all of str after the current content; an empty array leaves count unchanged.
		/// </summary>
		public virtual AbstractStringBuilder append(char[] str)
		{
			int newCount = count + str.Length;
			
			if(newCount > value.Length)
			{
				expandCapacity(newCount);
			}
			
			System2.arraycopy(str, 0, value, count, str.Length);

			count = newCount;

			return this;
		}

		/// <summary>
		/// Example: with count 2, offset 1 and len 3, str[1..3] lands in value[2..4] and count
		/// becomes 5.
		/// </summary>
		public virtual AbstractStringBuilder append(char[] str, int offset, int len)
		{
			int newCount = count + len;
			
			if(newCount > value.Length)
			{
				expandCapacity(newCount);
			}

			System2.arraycopy(str, offset, value, count, len);

			count = newCount;

			return this;
		}

		/// <summary>
		/// Reserves 4 chars for true or 5 for false, then writes the letters one at a time.
		/// </summary>
		public virtual AbstractStringBuilder append(bool b)
		{
 			if(b)
			{
				int newCount = count + 4;
				
				if(newCount > value.Length)
				{
					expandCapacity(newCount);
				}
				
				value[count++] = 't';
				value[count++] = 'r';
				value[count++] = 'u';
				value[count++] = 'e';
			}
			else
			{
				int newCount = count + 5;
				
				if(newCount > value.Length)
				{
					expandCapacity(newCount);
				}
				
				value[count++] = 'f';
				value[count++] = 'a';
				value[count++] = 'l';
				value[count++] = 's';
				value[count++] = 'e';
			}

			return this;
		}

		public virtual AbstractStringBuilder append(char c)
		{
			int newCount = count + 1;
			
			if(newCount > value.Length)
			{
				expandCapacity(newCount);
			}

			// Post-increment stores c at the old count, then advances count.
			value[count++] = c;

			return this;
		}

		public virtual AbstractStringBuilder append(int i)
		{
			// int.MinValue is appended from a fixed literal; every other value goes through its
			// ToString text.
			if(i == int.MinValue)
            {
                append("-2147483648");
                return this;
            }
			
			return this.append(i.ToString());
			
		}

		public virtual AbstractStringBuilder append(long l)
        {
            // long.MinValue is appended from a fixed literal; every other value goes through its
            // ToString text.
            if (l == long.MinValue)
            {
                append("-9223372036854775808");
                return this;
            }

            return this.append(l.ToString());
        }

		public virtual AbstractStringBuilder append(float f)
        {
            throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "append(float)", "The method or operation is not implemented.");
        }

		public virtual AbstractStringBuilder append(double d)
        {
            this.append(d.ToString());
            return this;
        }

		/// <summary>
		/// end past count is clamped to count, so delete(2, 100) on "hello" gives end 5, removes 3
		/// chars and leaves "he".
		/// </summary>
		public virtual AbstractStringBuilder delete(int start, int end)
        {
            if (start < 0)
            {
                throw new StringIndexOutOfBoundsException(start);
            }

            if (end > count)
            {
                end = count;
            }

            if (start > end)
            {
                throw new StringIndexOutOfBoundsException();
            }

            int removed = end - start;
            
			if (removed > 0)
			{
				// Shifts the tail after end left to start; for "abcdef", delete(1, 3) moves "def"
				// from index 3 to index 1 and count goes from 6 to 4, giving "adef".
				System2.arraycopy(value, start + removed, value, start, count - end);

				count -= removed;
			}

            return this;
        }

		public virtual AbstractStringBuilder appendCodePoint(int codePoint)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "appendCodePoint(int)");
        }

		/// <summary>
		/// Shifts everything after index left by one and lowers count; deleteCharAt(0) on "abc"
		/// gives "bc".
		/// </summary>
		public virtual AbstractStringBuilder deleteCharAt(int index)
        {
            if ((index < 0) || (index >= count))
            {
                throw new StringIndexOutOfBoundsException(index);
            }

            System2.arraycopy(value, index + 1, value, index, count - index - 1);
            
			count--;

            return this;
        }

        
		/// <summary>
		/// Replaces chars start through end - 1 with str, with end clamped to count. Example:
		/// "hello" with replace(1, 3, "XYZW") gives newCount 5 + 4 - 2 = 7, moves "lo" from index 3
		/// to index 5, then writes XYZW at index 1, giving "hXYZWlo".
		/// </summary>
		public virtual AbstractStringBuilder replace(int start, int end, System.String str)
        {
            if (start < 0)
            {
                throw new StringIndexOutOfBoundsException(start);
            }

            if (start > count)
            {
                throw new StringIndexOutOfBoundsException("start > length()");
            }

            if (start > end)
            {
                throw new StringIndexOutOfBoundsException("start > end");
            }

            if (end > count)
            {
                end = count;
            }

            int strLength = str.Length;
            int newCount = count + strLength - (end - start);

            if (newCount > value.Length)
            {
                this.expandCapacity(newCount);
            }

            // The tail moves before str is written; writing first would overwrite tail chars not
            // yet moved whenever str is longer than the replaced range.
            System2.arraycopy(value, end, value, start + strLength, this.count - end);
 
			String.instancehelper_getChars(str.ToString(), 0, str.Length, value, start);

			count = newCount;

            return this;
        }

		/// <summary>
		/// Runs to the current end of the content, count.
		/// </summary>
		public virtual System.String substring(int start)
        {
            return this.substring(start, count);
        }

		public virtual CharSequence subSequence(int start, int end)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "subSequence(int,int)", "The method or operation is not implemented.");
		}

		/// <summary>
		/// Builds a new string from value[start..end); the string constructor copies, so later
		/// edits to the builder do not change it.
		/// </summary>
		public virtual System.String substring(int start, int end)
        {
            if (start < 0)
            {
                throw new StringIndexOutOfBoundsException(start);
            }
            if (end > count)
            {
                throw new StringIndexOutOfBoundsException(end);
            }
            if (start > end)
            {
                // The exception carries end - start, which is negative here.
                throw new StringIndexOutOfBoundsException(end - start);
            }
			
			return new System.String(value, start, end - start);
        }

		public virtual AbstractStringBuilder insert(int index, char[] str, int offset, int len)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "insert(int,char[],int,int)");
		}

		public virtual AbstractStringBuilder insert(int offset, System.Object obj)
        {
            return this.insert(offset, String.valueOf(obj));
        }

		public virtual AbstractStringBuilder insert(int offset, System.String str)
		{
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "insert(int,string)");
		}

		public virtual AbstractStringBuilder insert(int offset, char[] str)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "insert(int,char[])");
		}

		public virtual AbstractStringBuilder insert(int dstOffset, CharSequence.__Interface s)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "insert(int,CharSequenceInterface)");
		}

		public virtual AbstractStringBuilder insert(int dstOffset, CharSequence.__Interface s, int start, int end)
		{
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "insert(int,CharSequenceInterface,int,int)");
		}

		public virtual AbstractStringBuilder insert(int offset, Boolean b)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "insert(int,bool)");
		}

		public virtual AbstractStringBuilder insert(int offset, char c)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "insert(int,char)");
		}

		public virtual AbstractStringBuilder insert(int offset, int i)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "insert(int,int)");
		}

		public virtual AbstractStringBuilder insert(int offset, long l)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "insert(int,long)");
		}

		public virtual AbstractStringBuilder insert(int offset, float f)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "insert(int,float)");
		}

		public virtual AbstractStringBuilder insert(int offset, double d)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "insert(int,double)");
        }

		private static readonly int[] sizeTable = new[] {9, 99, 999, 9999, 99999, 999999, 9999999, 99999999, 999999999, 0};

		public virtual int indexOf(String str)
        {
            return this.indexOf(str, 0);
        }

		public virtual int indexOf(String str, int fromIndex)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "indexof(string,int)");
        }

		public virtual int lastIndexOf(String str)
        {
            return this.lastIndexOf(str, this.count);
        }

		public virtual int lastIndexOf(String str, int fromIndex)
        {
			throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "lastIndexOf(string,int)");
        }

		public virtual AbstractStringBuilder reverse()
        {
            throw new MethodNotImplementedException("java.lang.AbstractStringBuilder", "reverse");
        }

		/// <summary>
		/// Returns the backing array itself; its length is the capacity, so callers must use count
		/// to know how much is content.
		/// </summary>
		internal char[] getValue()
		{
			return value;
		}
	}
}
