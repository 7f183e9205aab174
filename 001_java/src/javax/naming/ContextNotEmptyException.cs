/*
 * Naming exception raised for a context that is not empty, optionally with an explanation.
 */
namespace javax.naming
{
    public class ContextNotEmptyException : NamingException
    {
        public ContextNotEmptyException()
        {
        }
        public ContextNotEmptyException(string explanation) : base(explanation)
        {
        }
    }
}
