/*
 * The base Java I/O exception, built with a message, a cause, both or neither.
 */
namespace java.io
{
    public class IOException : java.lang.Exception
    {
        public IOException() { }

        public IOException(string message) : base(message) { }

        public IOException(string message, java.lang.Throwable cause) : base(message, cause) { }

        public IOException(java.lang.Throwable cause) : base(cause) { }
    }
}
