/*
 * IOException subtype for a malformed URI; the message constructor forwards its text to the base.
 */
namespace java.net
{
    using java.lang;
    using java.text;
    using java.io;

	public class MalformedURIException : IOException
	{
        public MalformedURIException() 
        {
        }

        public MalformedURIException(string msg) : base(msg)
        {
        }
    }
}
