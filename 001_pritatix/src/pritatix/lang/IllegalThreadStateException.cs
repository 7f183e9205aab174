namespace pritatix.lang {

	// Referenced classes of package pritatix.lang:
	//            IllegalArgumentException

	public class IllegalThreadStateException : pritatix.lang.IllegalArgumentException
	{

		/// <summary>
		/// Derives from IllegalArgumentException, so handlers for that type catch it too.
		/// </summary>
		public IllegalThreadStateException()
		{
		}

		/// <summary>
		/// Passes the message unchanged to the base class.
		/// </summary>
		public IllegalThreadStateException(string s) : base(s)
		{
		}
	}
}
