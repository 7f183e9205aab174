/*
 * Link exception for a link chain that loops, created empty or with an explanation.
 */
namespace javax.naming
{
    public class LinkLoopException : LinkException
    {
        public LinkLoopException()
        {
        }
        public LinkLoopException(string explanation) : base(explanation)
        {
        }
    }
}
