/*
 * RemoteException subtype; its two-argument constructor lets RemoteException keep the cause in
 * detail.
 */
namespace java.rmi
{
	using System;
    using java.lang;
    using java.text;

	public class AccessException : RemoteException
	{
        public  AccessException(string s) : base(s)
        {
        }

        public  AccessException(string s, java.lang.Exception ex) : base(s, ex)
		{
		}
    }
}
