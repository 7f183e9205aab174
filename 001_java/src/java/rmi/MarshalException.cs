/*
 * RemoteException subtype; a supplied exception goes to RemoteException, which keeps it in detail.
 */
namespace java.rmi
{
	using System;
    using java.lang;
    using java.text;

	public class MarshalException : RemoteException
	{
        public  MarshalException(string s) : base(s)
        {
        }

        public  MarshalException(string s, java.lang.Exception ex) : base(s, ex)
        {
        }
    }

}
