namespace pritatix.rmi
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Distinct from bali.net.ConnectException; a cause passed here becomes RemoteException.detail.
	/// </summary>
	public class ConnectException : RemoteException
	{
        public  ConnectException(string s) : base(s)
        {
        }

        public  ConnectException(string s, pritatix.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
