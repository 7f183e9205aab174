namespace java.rmi
{
	using System;
    using java.lang;
    using java.text;

	/// <summary>
	/// Derives from java.lang.Exception, not RemoteException, so remote-failure handlers miss it.
	/// </summary>
	public class NotBoundException : java.lang.Exception
	{
        public  NotBoundException() 
        {
        }

        public  NotBoundException(string s) : base(s)
        {
        }
    }
}
