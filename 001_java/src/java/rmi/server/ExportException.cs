/*
 * RemoteException subtype that SocketSecurityException extends; an optional cause is passed on to
 * be stored as detail.
 */
namespace java.rmi.server
{
	using System;
	using java.lang;
    using java.text;

	public class ExportException : RemoteException
  {
        public ExportException(string s) : base(s)
        {}

        public ExportException(string s, java.lang.Exception ex) : base(s, ex)
        {}
  }
}
