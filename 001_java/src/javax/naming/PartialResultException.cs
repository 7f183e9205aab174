/*
 * Naming exception for a result that is only partial, created with or without an explanation.
 */
namespace javax.naming
{
    public class PartialResultException : NamingException
    {
        public PartialResultException()
        {
        }
        public PartialResultException(string explanation) : base(explanation)
        {
        }
    }
}
