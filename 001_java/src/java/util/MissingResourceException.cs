/*
 * Exception that carries the class name and key of a failed resource lookup, which getClassName
 * and getKey return.
 */
using java.lang;

namespace java.util
{
	public class MissingResourceException : RuntimeException
	{
		private string className;

		private string key;

		public MissingResourceException(string s, string className, string key)
			: base(s)
		{
			this.className = className;
			this.key = key;
		}

		public virtual string getClassName ()
		{
			return className;
		}

		public virtual string getKey ()
		{
			return key;
		}
	}
}
