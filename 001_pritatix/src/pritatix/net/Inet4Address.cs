namespace pritatix.net
{
    using pritatix.lang;
    using pritatix.text;

	public sealed class Inet4Address : InetAddress
    {
        /// <summary>
        /// Has an empty body, so calling it changes no state.
        /// </summary>
        public static void init()
        {
        }
    }
}
