/*
 * A runtime exception type with only a no-argument constructor.
 */
namespace java.util
{
    public class EmptyStackException : java.lang.RuntimeException
    {
        public EmptyStackException() { }
    }
}
