namespace pritatix.security
{
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Carries only an optional message; no cause is stored with it.
	/// </summary>
	public class ProviderException : pritatix.lang.RuntimeException
	{
        public ProviderException() : base()
        {
        }

        public ProviderException(string s) : base(s)
        {
        }
    }
}
