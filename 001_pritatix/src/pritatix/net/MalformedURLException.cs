namespace pritatix.net
{
    using pritatix.lang;
    using pritatix.text;

    /// <summary>
    /// Same shape as MalformedURIException; the two are separate IOException subtypes.
    /// </summary>
    public class MalformedURLException : pritatix.io.IOException
    {
        public MalformedURLException()
        {}

        public MalformedURLException(string msg) : base(msg)
        {}
    }
}
