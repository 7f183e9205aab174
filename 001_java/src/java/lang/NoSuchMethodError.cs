/*
 * IncompatibleClassChangeError subtype with no state beyond the optional message given to its
 * base.
 */
namespace java.lang
{
    public class NoSuchMethodError : IncompatibleClassChangeError
    {
        public NoSuchMethodError() { }

        public NoSuchMethodError(string s) : base(s) { }
    }
}
