namespace java.rmi
{
    using java.lang;
    using java.text;

    /// <summary>
    /// SecurityException subtype; both constructors hand only the name string to the base class.
    /// </summary>
    public class RMISecurityException : java.lang.SecurityException
	{
        public RMISecurityException(string name) : base(name)
        {
        }

        public RMISecurityException(string name, string arg) : base(name)
        {
        }
    }
}
