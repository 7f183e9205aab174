namespace pritatix.net
{
    using pritatix.lang;
    using pritatix.text;
    using pritatix.io;

	/// <summary>
	/// An IOException with an optional message; it stores no cause.
	/// </summary>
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
