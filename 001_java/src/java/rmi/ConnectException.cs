namespace java.rmi
{
	using System;
    using java.lang;
    using java.text;

	/// <summary>
	/// Distinct from java.net.ConnectException; a cause passed here becomes RemoteException.detail.
	/// </summary>
	public class ConnectException : RemoteException
	{
        public  ConnectException(string s) : base(s)
        {
        }

        public  ConnectException(string s, java.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
