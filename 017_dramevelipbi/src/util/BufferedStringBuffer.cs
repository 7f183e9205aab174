/*
 * Collects appended text as separate strings in a list and joins them only when ToString is
 * called, tracking the total character count so the result is built in one exactly sized char
 * array. Every append overload converts its argument to a string and goes through append(string),
 * which skips null, grows the list capacity in steps and updates the count and total length.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.util
{
	public class BufferedStringBuffer : Object
	{
		/// <summary>
		/// Current capacity target for the list; starts at the constructor value and rises by
		/// increment each time the stored count reaches it.
		/// </summary>
		private int numberOfStrings;

		[Signature("Ljava/util/ArrayList<Ljava/lang/String;>;"), Modifiers(Modifiers.Private | Modifiers.Final)]
		private ArrayList list;

		/// <summary>
		/// Sum of the lengths of all stored strings, used to size the array in ToString.
		/// </summary>
		private int length;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int increment;

		private int size;

		[LineNumberTable(new byte[]
		{
			159, 166, 104, 110, 
			144, 103, 103, 113
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public BufferedStringBuffer(int numberOfStrings, int increment)
		{
			// Zero strings is allowed: the first append then finds size equal to 0 and raises the
			// target to increment.
			if (numberOfStrings < 0 || increment < 1)
			{
				throw Throwable.__unmap(new RuntimeException("numberOfStrings or increment invalid"));
			}
			this.numberOfStrings = numberOfStrings;
			this.increment = increment;
			this.list = new ArrayList(this.numberOfStrings);
		}

		[LineNumberTable(new byte[]
		{
			31, 102, 162, 134, 
			109, 115, 142
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BufferedStringBuffer append(string s)
		{
			if (s == null)
			{
				return this;
			}
			// Example with numberOfStrings 2 and increment 10: the third append sees size 2,
			// raises the target to 12 and reserves room for 12 entries. Empty strings are stored
			// and counted but add nothing to length.
			this.ensureCapacity();
			this.list.add(s);
			this.length += String.instancehelper_length(s);
			this.size++;
			return this;
		}

		[LineNumberTable(new byte[]
		{
			159, 187, 102, 130, 
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BufferedStringBuffer append(char[] c)
		{
			if (c == null)
			{
				return this;
			}
			string s = new string(c);
			return this.append(s);
		}

		[LineNumberTable(new byte[]
		{
			45, 113, 115, 145
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private void ensureCapacity()
		{
			if (this.size == this.numberOfStrings)
			{
				this.numberOfStrings += this.increment;
				this.list.ensureCapacity(this.numberOfStrings);
			}
		}

		[LineNumberTable(new byte[]
		{
			117, 102, 162, 103, 
			138
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private int copyToCharArray(char[] a, int offset, string s)
		{
			// Returns the offset just past the copied characters, so successive calls fill the
			// array end to end; null leaves the offset unchanged.
			if (s == null)
			{
				return offset;
			}
			int length = String.instancehelper_length(s);
			String.instancehelper_getChars(s, 0, length, a, offset);
			return offset + length;
		}

		[LineNumberTable(new byte[]
		{
			159, 179, 105
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public BufferedStringBuffer(int numberOfStrings) : this(numberOfStrings, 10)
		{
		}

		[LineNumberTable(new byte[]
		{
			9, 102, 130, 103, 
			106
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BufferedStringBuffer append(char[] c, int offset, int len)
		{
			if (c == null)
			{
				return this;
			}
			// Copies the len characters starting at offset into a new array, which append(char[])
			// turns into one string.
			char[] c2 = new char[len];
			System2.arraycopy((object)c, offset, (object)c2, 0, len);
			return this.append(c2);
		}

		[LineNumberTable(new byte[]
		{
			159, 124, 67, 108
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BufferedStringBuffer append(char c)
		{
			int code = (int)c;
			string s = new Character((char)code).ToString();
			return this.append(s);
		}

		[LineNumberTable(new byte[]
		{
			58, 102, 130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BufferedStringBuffer append(string s, int offset, int len)
		{
			if (s == null)
			{
				return this;
			}
			// The substring runs from offset up to, but not including, offset plus len.
			return this.append(String.instancehelper_substring(s, offset, offset + len));
		}

		[LineNumberTable(new byte[]
		{
			69, 135
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BufferedStringBuffer append(int i)
		{
			string s = Integer.ToString(i);
			return this.append(s);
		}

		[LineNumberTable(new byte[]
		{
			159, 110, 99, 135
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BufferedStringBuffer append(bool b)
		{
			int value = (!b) ? 0 : 1;
			string string2 = BooleanUtils.toString(value != 0);
			return this.append(string2);
		}

		[LineNumberTable(new byte[]
		{
			89, 135
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BufferedStringBuffer append(long l)
		{
			string s = Long.ToString(l);
			return this.append(s);
		}

		[LineNumberTable(new byte[]
		{
			99, 107, 166, 140, 
			98, 103, 114, 10, 
			237, 69, 136
		}), MethodImpl(MethodImplOptions.NoInlining), NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			if (this.size == 0)
			{
				return "";
			}
			// For "ab" then "cde", length is 5; the loop copies to positions 0 and 2 and returns
			// "abcde".
			char[] array = new char[this.length];
			int arrayIndex = 0;
			for (int i = 0; i < this.size; i++)
			{
				string s = (string)this.list.get(i);
				arrayIndex = this.copyToCharArray(array, arrayIndex, s);
			}
			return new string(array);
		}
	}
}
