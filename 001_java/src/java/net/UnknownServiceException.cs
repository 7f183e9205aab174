/*
 * IOException subtype with an optional message forwarded to the base class.
 */
namespace java.net
{
    using java.lang;
    using java.text;
    using java.io;

	public class UnknownServiceException : IOException
    {
        public UnknownServiceException() 
		{
		}

        public UnknownServiceException(string msg) : base(msg)
		{
		}
    }
}
