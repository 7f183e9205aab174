namespace java.lang
{
    // Referenced classes of package java.lang:
    //            IncompatibleClassChangeError
    public class IllegalAccessError : IncompatibleClassChangeError
    {
        /// <summary>
        /// Without a message; as an IncompatibleClassChangeError it is also a LinkageError.
        /// </summary>
        public IllegalAccessError()
        {
        }

        /// <summary>
        /// Passes the message unchanged to IncompatibleClassChangeError.
        /// </summary>
        public IllegalAccessError(string s) : base(s)
        {
        }
    }
}
