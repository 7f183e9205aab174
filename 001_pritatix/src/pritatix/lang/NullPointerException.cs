namespace pritatix.lang
{
    public class NullPointerException : RuntimeException
    {
        public NullPointerException() { }

        public NullPointerException(string s) : base(s) { }
    }
}
