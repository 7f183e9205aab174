/*
 * Unchecked exception, with or without a message, raised when a requested element is absent.
 */
using Java.runtime;

using java.lang;


namespace java.util
{
	public class NoSuchElementException : RuntimeException
	{
		public NoSuchElementException ()
		{
		}

		public NoSuchElementException (string s)
			: base(s)
		{
		}
	}
}
