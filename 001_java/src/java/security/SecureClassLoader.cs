namespace java.security
{
    using java.lang;
    using java.text;

	/// <summary>
	/// ClassLoader subtype that only runs the base constructor and adds no members.
	/// </summary>
	public class SecureClassLoader : java.lang.ClassLoader
	{
        public SecureClassLoader() : base()
          
        {
        }
    }
}
