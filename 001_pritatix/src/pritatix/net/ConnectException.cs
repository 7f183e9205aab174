namespace pritatix.net
{
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Distinct from bali.rmi.ConnectException; this one derives from SocketException.
	/// </summary>
	public class ConnectException : SocketException
    {
      public ConnectException() : base()
        {
        }

      public ConnectException(string msg) : base(msg)
        {
        }
    }
}
