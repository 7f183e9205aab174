namespace pritatix.rmi
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Separate from bali.net.UnknownHostException, which InetAddress.getByName throws; catching
	/// one misses the other.
	/// </summary>
	public class UnknownHostException : RemoteException
	{
        public UnknownHostException(string s) : base(s)
        {
        }

		public UnknownHostException(string s, pritatix.lang.Exception ex) : base(s, ex)
        {
        }
    }
}
