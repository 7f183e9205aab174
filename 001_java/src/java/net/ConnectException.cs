namespace java.net
{
    using java.lang;
    using java.text;

	/// <summary>
	/// Distinct from java.rmi.ConnectException; this one derives from SocketException.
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
