namespace pritatix.rmi.server
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// An ExportException, so handlers for export failures also receive it.
	/// </summary>
	public class SocketSecurityException : ExportException
	{
        public SocketSecurityException(string s) : base(s)
        {
        }

        public SocketSecurityException(string s, pritatix.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
