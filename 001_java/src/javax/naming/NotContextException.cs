/*
 * Naming exception for a target that is not a context, optionally with an explanation.
 */
namespace javax.naming
{
    public class NotContextException : NamingException
    {
        public NotContextException()
        {
        }
        public NotContextException(string explanation) : base(explanation)
        {
        }
    }
}
