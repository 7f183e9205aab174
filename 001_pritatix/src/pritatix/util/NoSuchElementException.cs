using Bali.runtime;

using pritatix.lang;


namespace pritatix.util
{
	/// <summary>
	/// The parameterless constructor leaves the message unset.
	/// </summary>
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
