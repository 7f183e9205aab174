namespace pritatix.util
{
    public class EmptyStackException : pritatix.lang.RuntimeException
    {
        public EmptyStackException() { }
    }
}
