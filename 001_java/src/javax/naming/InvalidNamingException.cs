/*
 * Naming exception for an invalid naming condition, created with or without an explanation.
 */
namespace javax.naming
{
    public class InvalidNamingException : NamingException
    {
        public InvalidNamingException()
        {
        }
        public InvalidNamingException(string explanation) : base(explanation)
        {
        }
    }
}
