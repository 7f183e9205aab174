/*
 * IOException subtype that BindException, NoRouteToHostException and PortUnreachableException
 * extend; carries an optional message.
 */
namespace java.net
{
    using java.lang;
    using java.text;

    using java.io;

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
