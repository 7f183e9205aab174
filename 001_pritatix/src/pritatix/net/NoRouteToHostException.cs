namespace pritatix.net
{
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// A SocketException subtype that carries an optional message only.
	/// </summary>
	public class NoRouteToHostException : SocketException
	{
        public NoRouteToHostException() 
        {
        }

        public NoRouteToHostException(string msg) : base(msg)
        {
        }
    }
}
