namespace java.net
{
    using java.lang;
    using java.text;

    using java.io;

	/// <summary>
	/// Extends InterruptedIOException rather than SocketException; the optional message goes to the
	/// base constructor.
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
