namespace pritatix.rmi
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// The cause argument goes to RemoteException.detail and appears in getMessage after " - ".
	/// </summary>
	public class ConnectIOException : RemoteException
	{
        public  ConnectIOException(string s) : base(s)
        {
        }

        public  ConnectIOException(string s, pritatix.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
