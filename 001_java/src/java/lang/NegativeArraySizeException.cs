/*
 * RuntimeException subtype that adds nothing but two constructors; the message goes to the base.
 */
namespace java.lang
{
    public class NegativeArraySizeException : RuntimeException
    {
        public NegativeArraySizeException() { }

        public NegativeArraySizeException(string s) : base(s) { }
    }
}
