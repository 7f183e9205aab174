namespace pritatix.rmi
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Pass the underlying exception to the second constructor to keep it as detail.
	/// </summary>
	public class UnmarshalException : RemoteException
	{
        public  UnmarshalException(string s) : base(s)
        {
        }

        public  UnmarshalException(string s, pritatix.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
