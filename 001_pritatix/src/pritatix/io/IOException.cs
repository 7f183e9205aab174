namespace pritatix.io
{
    public class IOException : pritatix.lang.Exception
    {
        public IOException() { }

        public IOException(string message) : base(message) { }

        public IOException(string message, pritatix.lang.Throwable cause) : base(message, cause) { }

        public IOException(pritatix.lang.Throwable cause) : base(cause) { }
    }
}
