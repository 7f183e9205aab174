/*
 * Naming security exception for an authentication method that is not supported, created empty or
 * with an explanation.
 */
namespace javax.naming
{
    public class AuthenticatonNotSupportedException : NamingSecurityException
    {
        public AuthenticatonNotSupportedException()
        {
        }
        public AuthenticatonNotSupportedException(string explanation) : base(explanation)
        {
        }
    }
}
