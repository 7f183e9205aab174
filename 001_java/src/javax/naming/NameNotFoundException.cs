/*
 * Naming exception for a name that cannot be found, optionally with an explanation.
 */
namespace javax.naming
{
    public class NameNotFoundException : NamingException
    {
        public NameNotFoundException()
        {
        }
        public NameNotFoundException(string explanation) : base(explanation)
        {
        }
    }
}
