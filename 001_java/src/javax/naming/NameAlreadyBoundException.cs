/*
 * Naming exception for a name that is already bound, optionally with an explanation message.
 */
namespace javax.naming
{
    public class NameAlreadyBoundException : NamingException
    {
        public NameAlreadyBoundException()
        {
        }
        public NameAlreadyBoundException(string explanation) : base(explanation)
        {
        }
    }
}
