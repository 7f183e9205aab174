/*
 * Mutable cursor for parse methods: the index marks where parsing starts and, after a success,
 * where it stopped, while the error index stays -1 until a parser records a failure offset.
 */
namespace java.text
{
	using java.lang;
	using IKVM.Attributes;

	public class ParsePosition : Object
	{
		private int mIndex;
		private int errorIndex = -1;

		public ParsePosition(int index)
		{
			mIndex = index;
		}

		public virtual int getIndex()
		{
			return mIndex;
		}

		public virtual void setIndex(int index)
		{
			mIndex = index;
		}

		public virtual void setErrorIndex(int ei)
		{
			errorIndex = ei;
		}

		public virtual int getErrorIndex()
		{
			return errorIndex;
		}

		[NameSig("equals", "(Ljava.lang.Object;)Z")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// Requires an exact type match, so an instance of a subclass never equals a
			// ParsePosition.
			if (!obj.GetType().Equals(typeof(ParsePosition)))
				return false;
			ParsePosition other = (ParsePosition)obj;
			return (mIndex == other.mIndex && errorIndex == other.errorIndex);

		}

		[NameSig("hashCode", "()I")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		public override int GetHashCode()
		{
			// Shifts the error index into the high 16 bits and ORs in the index, e.g. index 5 with
			// error -1 gives -65536 | 5 = -65531.
			return (errorIndex << 16 | mIndex);
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		public override string ToString()
		{
			// Produces the runtime class name followed by text such as [index=5,errorIndex=-1].
			return (new StringBuilder()).append(getClass().getName()).append("[index=").append(mIndex).append(",errorIndex=").append(errorIndex).append(']').ToString();
		}
	}
}
