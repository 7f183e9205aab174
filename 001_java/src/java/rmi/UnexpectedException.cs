namespace java.rmi
{
	using System;
    using java.lang;
    using java.text;

    /// <summary>
    /// RemoteException subtype; a supplied cause is stored by RemoteException and then appended by
    /// getMessage.
    /// </summary>
    public class UnexpectedException : RemoteException
    {
        public  UnexpectedException(string s) : base(s)
        {
        }

        public  UnexpectedException(string s, java.lang.Exception ex) : base(s, ex)
		{
		}
    }
}
