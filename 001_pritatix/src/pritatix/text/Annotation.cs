using Bali.runtime;
using pritatix.lang;
using IKVM.Attributes;
using IKVM.Internal;

namespace pritatix.text
{
	/// <summary>
	/// Wraps one value; the value may be null and is then printed as empty text by ToString.
	/// </summary>
	public class Annotation : pritatix.lang.Object
	{
		private object mValue = null;

		public Annotation(object value)
		{
			this.mValue = value;
		}

		public virtual object getValue()
		{
			return mValue;
		}

		[Modifiers(Modifiers.Public)]
		[NameSig("toString", "()Lbali.lang.String;")]
		public override string ToString()
		{
			return getClass().getName() + "[value=" + this.mValue + "]";
		}
	}
}
