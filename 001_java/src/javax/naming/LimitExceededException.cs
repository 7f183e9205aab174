/*
 * Naming exception for an exceeded limit, created with or without an explanation message.
 */
namespace javax.naming
{
    public class LimitExceededException : NamingException
    {
        public LimitExceededException()
        {
        }
        public LimitExceededException(string explanation) : base(explanation)
        {
        }
    }
}
