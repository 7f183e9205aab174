namespace pritatix.net
{
    using pritatix.lang;
    using pritatix.text;
    using pritatix.io;

	/// <summary>
	/// Derives from IOException, so it is caught alongside other I/O failures.
	/// </summary>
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
