/*
 * Wraps a java.lang.StringBuilder, forwarding edit, search and length calls to it, and append
 * returns this so calls can be chained. Each builder belongs to a factory: resolveAndRelease() and
 * release() hand it back through factory.release(), while resolve() keeps it and reports
 * requestingClassName to factory.updateWhoDoesNotReuse(). As ToString() warns, a released builder
 * is not to be used again.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.util.builder.bi
{
	/// <summary>
	/// Extension of the default IStringBuilder. Has a default size of 100 if not reused for performance optimizations. </summary>

	public class BiStringBuilder : BaseStringBuilder
	{


		/// <summary>
		/// Whether to check memory on close. A bit expensive, so has to be switched off. </summary>
		private bool memoryCheckAllowed;

	  private const int DEFAULT_INITIAL_SIZE_NO_REUSE = 100;

	    /// <summary>
	    /// Get length
	    /// </summary>
		/// <returns> the length </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int length()
		{
			return internalBuilder.length();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BiStringBuilder append(string s)
		{
			internalBuilder.append(s);
			return this;
		}

	    /// <summary>
	    /// Resolve content and release
	    /// </summary>
		/// <returns> the string </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string resolveAndRelease()
		{
			// The content is read before factory.release(), because the builder must not be
			// touched once it is released.
			string str = internalBuilder.ToString();
			factory.release(this);
			return str;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BiStringBuilder append(object obj)
		{
			// String.valueOf turns a null object into the text "null" rather than failing.
			append(java.lang.String.valueOf(obj));
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BiStringBuilder append(int i)
		{
			internalBuilder.append(i);
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BiStringBuilder append(char c)
		{
			int ic = c;
			internalBuilder.append((char)ic);
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BiStringBuilder append(char[] chars, int i, int numRead)
		{
			internalBuilder.append(chars, i, numRead);
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void release()
		{
			factory.release(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BiStringBuilder append(long l)
		{
			internalBuilder.append(l);
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BiStringBuilder append(bool b)
		{
			int ib = b ? 1 : 0;
			// Appends the text true or false.
			internalBuilder.append(ib != 0);
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void insert(int i, char c)
		{
			int ic = c;
			internalBuilder.insert(i, (char)ic);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void deleteCharAt(int i)
		{
			internalBuilder.deleteCharAt(i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string resolve()
		{
			// Counts one non-reusing use for the requesting class. The builder is not released, so
			// it stays usable afterwards.
			factory.updateWhoDoesNotReuse(requestingClassName, 1);
			return internalBuilder.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BiStringBuilder(int capacity, bool reuse, string cName, BaseInternalStringBuilderFactory factory)
		{
			int ireuse = reuse ? 1 : 0;
			memoryCheckAllowed = true;
			requestingClassName = cName;
			// The inner builder can grow beyond capacity, so startingCapacity keeps the size that
			// was first requested.
			internalBuilder = new java.lang.StringBuilder(capacity);
			this.reuse = ireuse != 0;
			inUse = true;
			startingCapacity = capacity;
			this.factory = factory;
		}

		/// <summary>
		/// Only clears the flag that the constructor set to true.
		/// </summary>
		public virtual void deactivateMemoryCheck()
		{
			memoryCheckAllowed = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual BiStringBuilder append(BiStringBuilder sb)
		{
			// The branch follows this builder's reuse flag, not that of sb. When it is set, sb is
			// resolved and handed back to its factory; otherwise sb is only resolved and is
			// counted as not reused.
			if (reuse)
			{
				internalBuilder.append(sb.resolveAndRelease());
			}
			else
			{
				internalBuilder.append(sb.resolve());
			}
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void insert(int i, string s)
		{
			internalBuilder.insert(i, s);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual char charAt(int i)
		{
			return internalBuilder.charAt(i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void delete(int pos, int i)
		{
			// The end index is exclusive, so delete(1, 3) on "abcdef" leaves "adef".
			internalBuilder.delete(pos, i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int indexOf(string str)
		{
			return internalBuilder.indexOf(str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int indexOf(string str, int fromIndex)
		{
			return internalBuilder.indexOf(str, fromIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void insert(int i, char[] cha)
		{
			internalBuilder.insert(i, cha);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int lastIndexOf(string str)
		{
			return internalBuilder.lastIndexOf(str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void replace(int i, int j, string str)
		{
			// Replaces the characters from i up to, but not including, j. For example, replace(1,
			// 3, "X") on "abcdef" gives "aXdef".
			internalBuilder.replace(i, j, str);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCharAt(int i, char c)
		{
			int ic = c;
			internalBuilder.setCharAt(i, (char)ic);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setLength(int i)
		{
			internalBuilder.setLength(i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.lang.CharSequence subSequence(int start, int end)
		{
			java.lang.CharSequence csq = internalBuilder.subSequence(start,end);
			return csq;

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string substring(int i, int e)
		{
			// The end index is exclusive: substring(1, 3) on "abcdef" returns "bc".
			return internalBuilder.substring(i, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// The warning line is put in front of the content so that debug output cannot be
			// mistaken for the real text. Use resolveAndRelease() or resolve() to get the content.
			return new java.lang.StringBuilder("<only debug> - Use 'resolveAndRelease()' for getting content and releasing. Object cannot be used any more.\n").append(internalBuilder.ToString()).ToString();

		}

		/// <summary>
		/// Retrieve builder capacity
		/// </summary>
		/// <returns> the capacity </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int capacity()
		{
			// This can exceed startingCapacity once appends have made the inner builder grow.
			return internalBuilder.capacity();
		}

	}

}
