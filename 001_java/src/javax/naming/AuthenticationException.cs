/*
 * Naming security exception for failed authentication, created empty or with an explanation.
 */
namespace javax.naming
{
    public class AuthenticationException : NamingSecurityException
    {
        public AuthenticationException()
        {
        }
        public AuthenticationException(string explanation) : base(explanation)
        {
        }
    }
}
