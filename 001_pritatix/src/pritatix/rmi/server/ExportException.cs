namespace pritatix.rmi.server
{
	using System;
	using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Base for SocketSecurityException; a cause given here is stored as RemoteException.detail.
	/// </summary>
	public class ExportException : RemoteException
  {
        public ExportException(string s) : base(s)
        {}

        public ExportException(string s, pritatix.lang.Exception ex) : base(s, ex)
        {}
  }
}
