namespace pritatix.rmi
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// The two-argument form stores ex as RemoteException.detail, which getMessage then appends.
	/// </summary>
	public class AccessException : RemoteException
	{
        public  AccessException(string s) : base(s)
        {
        }

        public  AccessException(string s, pritatix.lang.Exception ex) : base(s, ex)
		{
		}
    }
}
