namespace java.rmi.server
{
	using System;
    using java.lang;
    using java.text;

	/// <summary>
	/// RemoteException subtype; the constructor that takes a cause hands it to RemoteException,
	/// which keeps it in detail and appends it to the message.
	/// </summary>
	public class SkeletonNotFoundException : RemoteException
	{
        public SkeletonNotFoundException(string s) : base(s)
        {
        }

        public SkeletonNotFoundException(string s, java.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
