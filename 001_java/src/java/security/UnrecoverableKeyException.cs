namespace java.security
{
    using java.lang;
    using java.io;

	/// <summary>
	/// GeneralSecurityException subtype with an optional message forwarded to the base constructor.
	/// </summary>
	public class UnrecoverableKeyException : GeneralSecurityException
	{
        public UnrecoverableKeyException() : base()
        {
        }

        public UnrecoverableKeyException(string msg) : base(msg)
		{
		}
    }
}
