/*
 * IOException subtype with an optional message that is passed straight to the base class.
 */
namespace java.net
{
    using java.lang;
    using java.text;

    public class MalformedURLException : java.io.IOException
    {
        public MalformedURLException()
        {}

        public MalformedURLException(string msg) : base(msg)
        {}
    }
}
