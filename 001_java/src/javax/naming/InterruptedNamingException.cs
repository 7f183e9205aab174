/*
 * Naming exception for an interrupted naming operation, optionally carrying an explanation
 * message.
 */
namespace javax.naming
{
    public class InterruptedNamingException : NamingException
    {
        public InterruptedNamingException()
        {
        }
        public InterruptedNamingException(string explanation) : base(explanation)
        {
        }
    }
}
