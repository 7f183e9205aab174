/*
 * Declares an IOException subtype with a no-argument constructor and one that takes a message.
 */
namespace java.net
{
    using java.lang;
    using java.text;
	using java.io;

	public class UnknownHostException : java.io.IOException
    {
        public UnknownHostException() 
        {
        }

        public UnknownHostException(string msg) : base(msg)
        {
		}
    }
}
