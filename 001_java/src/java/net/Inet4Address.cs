/*
 * Sealed InetAddress subtype whose static init method does nothing.
 */
namespace java.net
{
    using java.lang;
    using java.text;

	public sealed class Inet4Address : InetAddress
    {
        public static void init()
        {
        }
    }
}
