namespace java.lang
{
    // Referenced classes of package java.lang:
    //            RuntimeException

    public class IllegalArgumentException : RuntimeException
    {
        /// <summary>
        /// Without a message; this is what box and unbox throw for values they cannot handle.
        /// </summary>
        public IllegalArgumentException()
        {
        }

        /// <summary>
        /// Passes the message unchanged to RuntimeException.
        /// </summary>
        public IllegalArgumentException(string s) : base(s)
        {
        }
    }
}
