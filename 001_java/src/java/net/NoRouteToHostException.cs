/*
 * SocketException subtype; the message constructor forwards its text to SocketException.
 */
namespace java.net
{
    using java.lang;
    using java.text;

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
