namespace pritatix.rmi
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// The two-argument form records ex as detail; getMessage then appends it after " - ".
	/// </summary>
	public class ServerException : RemoteException
	{
        public ServerException(string s) : base(s)
        {
        }

        public ServerException(string s, pritatix.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
