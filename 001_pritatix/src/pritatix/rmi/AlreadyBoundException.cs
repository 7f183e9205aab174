namespace pritatix.rmi
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Not a RemoteException, so handlers for remote failures do not catch it.
	/// </summary>
	public class AlreadyBoundException : pritatix.lang.Exception
	{
        public  AlreadyBoundException() 
        {
        }

        public  AlreadyBoundException(string s) : base(s)
        {
		}
    }
}
