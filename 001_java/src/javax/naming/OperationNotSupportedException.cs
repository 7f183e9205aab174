/*
 * Naming exception for an operation that is not supported, created with or without an explanation.
 */
namespace javax.naming
{
    public class OperationNotSupportedException : NamingException
    {
        public OperationNotSupportedException()
        {
        }
        public OperationNotSupportedException(string explanation) : base(explanation)
        {
        }
    }
}
