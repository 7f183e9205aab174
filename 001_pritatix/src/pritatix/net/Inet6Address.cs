namespace pritatix.net
{
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Adds no members, so all behaviour comes from InetAddress.
	/// </summary>
	public sealed class Inet6Address : InetAddress
	{
    }
}
