/*
 * Exception subtype with no fields, carrying only an optional message passed to its base.
 */
namespace java.lang
{
    public class NoSuchFieldException : Exception
    {
        public NoSuchFieldException() { }

        public NoSuchFieldException(string s) : base(s) { }
    }
}
