namespace pritatix.net
{
    using pritatix.lang;
    using pritatix.text;

    using pritatix.io;

	/// <summary>
	/// Derives from InterruptedIOException, so handlers for interrupted I/O also catch timeouts.
	/// </summary>
	public class SocketTimeoutException : InterruptedIOException
    {
        public SocketTimeoutException() : base()
        {
        }

        public SocketTimeoutException(string msg) : base(msg)
        {
        }
    }
}
