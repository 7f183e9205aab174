/*
 * Naming exception for insufficient resources, created with or without an explanation message.
 */
namespace javax.naming
{
    public class InsufficientResourceException : NamingException
    {
        public InsufficientResourceException()
        {
        }
        public InsufficientResourceException(string explanation) : base(explanation)
        {
        }
    }
}
