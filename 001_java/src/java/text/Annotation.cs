/*
 * Wraps a single value of any type; getValue returns it, and ToString writes the class name
 * followed by "[value=...]".
 */
using Java.runtime;
using java.lang;
using IKVM.Attributes;
using IKVM.Internal;

namespace java.text
{
	public class Annotation : java.lang.Object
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
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// A null value prints as nothing, because C# concatenation treats null as empty.
			return getClass().getName() + "[value=" + this.mValue + "]";
		}
	}
}
