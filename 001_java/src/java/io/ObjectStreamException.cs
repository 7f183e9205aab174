/*
 * Abstract base for IOExceptions about reading or writing objects.
 */
namespace java.io
{
    public abstract class ObjectStreamException : IOException
    {
        protected ObjectStreamException() { }

        protected ObjectStreamException(string message) : base(message) { }
    }
}
