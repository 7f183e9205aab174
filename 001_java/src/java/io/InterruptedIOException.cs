/*
 * An IOException for an interrupted transfer; bytesTransferred is a public field that stays 0
 * unless set.
 */
namespace java.io
{
    public class InterruptedIOException : IOException
    {
        public int bytesTransferred;

        public InterruptedIOException() { }

        public InterruptedIOException(string message) : base(message) { }
    }
}
