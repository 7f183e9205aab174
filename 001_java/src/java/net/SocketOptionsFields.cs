/*
 * Holds the socket option identifiers as int constants, each with a distinct value, and has no
 * state or behavior; the public constructor allows instances, which add nothing.
 */
using java.text;

namespace java.net
{
	public sealed class SocketOptionsFields
    {
        /// <summary>
        /// Code that compares option ids should use these names, because the numbers carry no
        /// meaning inside this class.
        /// </summary>
        public const int IP_MULTICAST_IF = 16;
        public const int IP_MULTICAST_IF2 = 31;
        public const int IP_MULTICAST_LOOP = 18;
        public const int IP_TOS = 3;
        public const int SO_BINDADDR = 15;
        public const int SO_BROADCAST = 32;
        public const int SO_KEEPALIVE = 8;
        public const int SO_LINGER = 128;
        public const int SO_OOBINLINE = 4099;
        public const int SO_RCVBUF = 4098;
        public const int SO_REUSEADDR = 4;
        public const int SO_SNDBUF = 4097;
        public const int SO_TIMEOUT = 4102;
        public const int TCP_NODELAY = 1;

        public SocketOptionsFields()
        {
        }
    }
}
