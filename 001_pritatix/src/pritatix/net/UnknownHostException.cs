namespace pritatix.net
{
    using pritatix.lang;
    using pritatix.text;
	using pritatix.io;

	/// <summary>
	/// Thrown by InetAddress.getByName when a name cannot be resolved or has no addresses.
	/// </summary>
	public class UnknownHostException : pritatix.io.IOException
    {
        public UnknownHostException() 
        {
        }

        public UnknownHostException(string msg) : base(msg)
        {
		}
    }
}
