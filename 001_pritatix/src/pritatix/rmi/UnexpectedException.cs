namespace pritatix.rmi
{
	using System;
    using pritatix.lang;
    using pritatix.text;

    /// <summary>
    /// RemoteException that can carry a cause; ex is exposed through getCause and the composed
    /// message.
    /// </summary>
    public class UnexpectedException : RemoteException
    {
        public  UnexpectedException(string s) : base(s)
        {
        }

        public  UnexpectedException(string s, pritatix.lang.Exception ex) : base(s, ex)
		{
		}
    }
}
