/*
 * Exception subtype whose only content is an optional message handed to the base constructor.
 */
namespace java.lang
{
    public class NoSuchMethodException : Exception
    {
        public NoSuchMethodException() { }

        public NoSuchMethodException(string s) : base(s) { }
    }
}
