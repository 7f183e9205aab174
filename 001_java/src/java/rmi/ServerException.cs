namespace java.rmi
{
	using System;
    using java.lang;
    using java.text;

	/// <summary>
	/// RemoteException subtype; the constructor that takes an exception passes it on to become
	/// detail.
	/// </summary>
	public class ServerException : RemoteException
	{
        public ServerException(string s) : base(s)
        {
        }

        public ServerException(string s, java.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
