namespace pritatix.security
{
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Adds nothing to ClassLoader; construction runs only the base constructor.
	/// </summary>
	public class SecureClassLoader : pritatix.lang.ClassLoader
	{
        public SecureClassLoader() : base()
          
        {
        }
    }
}
