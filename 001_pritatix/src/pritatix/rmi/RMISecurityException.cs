namespace pritatix.rmi
{
    using pritatix.lang;
    using pritatix.text;

    /// <summary>
    /// A SecurityException subtype whose message is the name argument.
    /// </summary>
    public class RMISecurityException : pritatix.lang.SecurityException
	{
        public RMISecurityException(string name) : base(name)
        {
        }

        public RMISecurityException(string name, string arg) : base(name)
        {
        }
    }
}
