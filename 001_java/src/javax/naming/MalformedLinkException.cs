/*
 * Link exception for a malformed link, created empty or with an explanation.
 */
namespace javax.naming
{
    public class MalformedLinkException : LinkException
    {
        public MalformedLinkException()
        {
        }
        public MalformedLinkException(string explanation) : base(explanation)
        {
        }
    }
}
