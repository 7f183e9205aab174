/*
 * A SocketException subtype with an optional message, passed unchanged to its base class.
 */
namespace java.net
{
    using java.lang;
    using java.text;

	public class BindException : SocketException
	{
        public BindException() : base()
        {
        }

        public BindException(string msg) : base(msg)
		{
		}
    }
}
