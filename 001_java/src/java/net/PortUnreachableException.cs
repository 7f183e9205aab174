/*
 * SocketException subtype with both a no-argument constructor and a message constructor forwarding
 * to the base.
 */
namespace java.net
{
    using java.lang;
    using java.text;

	public class PortUnreachableException : SocketException
    {
        public PortUnreachableException() : base()
        {
        }

        public PortUnreachableException(string msg) : base(msg)
        {
        }
    }
}
