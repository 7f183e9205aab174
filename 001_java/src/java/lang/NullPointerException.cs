/*
 * RuntimeException subtype that this library throws for null receivers and missing names; the
 * message is optional.
 */
namespace java.lang
{
    public class NullPointerException : RuntimeException
    {
        public NullPointerException() { }

        public NullPointerException(string s) : base(s) { }
    }
}
