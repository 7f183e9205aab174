namespace pritatix.rmi
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Both constructors defer to RemoteException; only the second records a cause in detail.
	/// </summary>
	public class MarshalException : RemoteException
	{
        public  MarshalException(string s) : base(s)
        {
        }

        public  MarshalException(string s, pritatix.lang.Exception ex) : base(s, ex)
        {
        }
    }

}
