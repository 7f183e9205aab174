namespace java.lang {

	// Referenced classes of package java.lang:
	//            IllegalArgumentException

	public class IllegalThreadStateException : java.lang.IllegalArgumentException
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
