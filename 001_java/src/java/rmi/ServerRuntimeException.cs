namespace java.rmi
{
	using System;
    using java.lang;
    using java.text;

	/// <summary>
	/// RemoteException subtype whose only constructor takes both a message and a cause.
	/// </summary>
	public class ServerRuntimeException : RemoteException
	{
        public ServerRuntimeException(string s, java.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
