namespace java.rmi.server
{
	using System;
    using java.lang;
    using java.text;

	/// <summary>
	/// ExportException subtype; a supplied cause travels through ExportException to
	/// RemoteException, where it is kept as detail.
	/// </summary>
	public class SocketSecurityException : ExportException
	{
        public SocketSecurityException(string s) : base(s)
        {
        }

        public SocketSecurityException(string s, java.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
