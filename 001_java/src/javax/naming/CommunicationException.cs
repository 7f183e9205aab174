/*
 * Naming exception for communication failures, created with or without an explanation message.
 */
namespace javax.naming
{
    public class CommunicationException : NamingException
    {
        public CommunicationException()
        {
        }
        public CommunicationException(string explanation) : base(explanation)
        {
        }
    }
}
