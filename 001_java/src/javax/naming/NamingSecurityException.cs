/*
 * Naming exception base for security failures, created with or without an explanation message.
 */
namespace javax.naming
{
    public class NamingSecurityException : NamingException
    {
        public NamingSecurityException()
        {
        }
        public NamingSecurityException(string explanation) : base(explanation)
        {
        }
    }
}
