namespace pritatix.net
{
    using pritatix.lang;
    using pritatix.text;

	using pritatix.io;

	/// <summary>
	/// Derives from IOException directly, not from SocketException.
	/// </summary>
	public class ProtocolException : IOException
    {
      public ProtocolException() 
        {
        }

      public ProtocolException(string msg) : base(msg)
        {
        }

    }
}
