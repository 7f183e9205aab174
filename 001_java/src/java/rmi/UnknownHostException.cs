namespace java.rmi
{
	using System;
    using java.lang;
    using java.text;

	/// <summary>
	/// Separate from java.net.UnknownHostException, which InetAddress.getByName throws; catching
	/// one misses the other.
	/// </summary>
	public class UnknownHostException : RemoteException
	{
        public UnknownHostException(string s) : base(s)
        {
        }

		public UnknownHostException(string s, java.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
