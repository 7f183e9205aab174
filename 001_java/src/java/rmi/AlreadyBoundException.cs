namespace java.rmi
{
	using System;
    using java.lang;
    using java.text;

	/// <summary>
	/// Derives directly from java.lang.Exception rather than RemoteException; the message is
	/// optional.
	/// </summary>
	public class AlreadyBoundException : java.lang.Exception
	{
        public  AlreadyBoundException() 
        {
        }

        public  AlreadyBoundException(string s) : base(s)
        {
		}
    }
}
