/*
 * LinkageError subtype whose constructors only forward an optional message to the base.
 */
namespace java.lang
{
    public class NoClassDefFoundError : LinkageError
    {
        public NoClassDefFoundError() { }

        public NoClassDefFoundError(string s) : base(s) { }
    }
}
