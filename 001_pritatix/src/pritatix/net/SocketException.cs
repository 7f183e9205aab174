namespace pritatix.net
{
    using pritatix.lang;
    using pritatix.text;

    using pritatix.io;

	/// <summary>
	/// Base for BindException, ConnectException and the other socket errors here; an IOException
	/// subtype.
	/// </summary>
	public class SocketException : IOException
    {
        public SocketException() 
        {
        }

        public SocketException(string msg) : base(msg)
        {
        }
    }
}
