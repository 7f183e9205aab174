namespace java.rmi
{
	using System;
    using java.lang;
    using java.text;

	/// <summary>
	/// RemoteException subtype; the constructor that takes a cause lets RemoteException store it as
	/// detail.
	/// </summary>
	public class UnmarshalException : RemoteException
	{
        public  UnmarshalException(string s) : base(s)
        {
        }

        public  UnmarshalException(string s, java.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
