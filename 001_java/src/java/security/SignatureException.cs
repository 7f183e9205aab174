namespace java.security
{
    using java.lang;
    using java.text;

	/// <summary>
	/// GeneralSecurityException subtype with an optional message forwarded to the base class.
	/// </summary>
	public class SignatureException : GeneralSecurityException
	{
        public  SignatureException() 
        {
        }

        public  SignatureException(string msg) : base(msg)
        {
        }
    }
}
