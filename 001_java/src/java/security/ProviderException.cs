namespace java.security
{
    using java.lang;
    using java.text;

	/// <summary>
	/// RuntimeException subtype with an optional message passed unchanged to the base.
	/// </summary>
	public class ProviderException : java.lang.RuntimeException
	{
        public ProviderException() : base()
        {
        }

        public ProviderException(string s) : base(s)
        {
        }
    }
}
