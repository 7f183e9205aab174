namespace java.rmi.server
{
	using System;
	using java.lang;
    using java.text;

    /// <summary>
    /// Derives from java.lang.Exception directly; it carries an optional message and no cause.
    /// </summary>
    public class ServerNotActiveException : java.lang.Exception
    {
        public ServerNotActiveException()
        {
        }

        public ServerNotActiveException(string s) : base(s)
        {
        }
    }
}
