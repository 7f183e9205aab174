namespace pritatix.rmi
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Always built with a cause, so detail is set whenever ex is non-null.
	/// </summary>
	public class ServerRuntimeException : RemoteException
	{
        public ServerRuntimeException(string s, pritatix.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
