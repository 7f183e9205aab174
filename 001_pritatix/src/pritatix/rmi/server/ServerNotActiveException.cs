namespace pritatix.rmi.server
{
	using System;
	using pritatix.lang;
    using pritatix.text;

    /// <summary>
    /// Derives from bali.lang.Exception directly; it carries an optional message and no cause.
    /// </summary>
    public class ServerNotActiveException : pritatix.lang.Exception
    {
        public ServerNotActiveException()
        {
        }

        public ServerNotActiveException(string s) : base(s)
        {
        }
    }
}
