/*
 * IncompatibleClassChangeError subtype; its constructors pass an optional message on unchanged.
 */
namespace java.lang
{
    public class NoSuchFieldError : IncompatibleClassChangeError
    {
        public NoSuchFieldError() { }

        public NoSuchFieldError(string s) : base(s) { }
    }
}
