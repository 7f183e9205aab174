/*
 * RemoteException subtype; the constructor that takes an exception stores it as detail through the
 * base.
 */
namespace java.rmi
{
	using System;
    using java.lang;
    using java.text;

	public class ConnectIOException : RemoteException
	{
        public  ConnectIOException(string s) : base(s)
        {
        }

        public  ConnectIOException(string s, java.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
