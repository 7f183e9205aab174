namespace pritatix.rmi
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Derives from bali.lang.Exception, not RemoteException, so remote-failure handlers miss it.
	/// </summary>
	public class NotBoundException : pritatix.lang.Exception
	{
        public  NotBoundException() 
        {
        }

        public  NotBoundException(string s) : base(s)
        {
        }
    }
}
