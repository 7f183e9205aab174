/*
 * Naming exception for a missing initial context, created with or without an explanation.
 */
namespace javax.naming
{
    public class NoInitialContextException : NamingException
    {
        public NoInitialContextException()
        {
        }
        public NoInitialContextException(string explanation) : base(explanation)
        {
        }
    }
}
