/*
 * Sealed InetAddress subtype that adds no members of its own.
 */
namespace java.net
{
    using java.lang;
    using java.text;

	public sealed class Inet6Address : InetAddress
	{
    }
}
