/*
 * Pairs a System.Net.IPAddress with an optional host name to give a Java-style address object.
 * getByName is the main way to get one: it maps null, empty and "0" to two shared static instances
 * and resolves any other name through DNS, keeping the name it was given. ToString and
 * getHostAddress both read the wrapped address, so an instance needs a non-null ipaddress before
 * either is called.
 */
namespace java.net
{
	using System;
	using System.Net;
    using java.lang;
    using java.io;
	using java.util;
	using java.text;
	using Java.runtime;
	using IKVM.Internal;

    public class  InetAddress : java.lang.Object, Serializable
	{
        internal System.Net.IPAddress ipaddress;
        /// <summary>
        /// May be null, as it is for ANY; ToString then prints an empty string before the slash.
        /// </summary>
        internal string hostName;

		/// <summary>
		/// Static initializers run in textual order, so these arrays must stay above LOOPBACK and
		/// ANY, which read them; if they were moved below, new IPAddress would receive null.
		/// </summary>
		internal static byte[] any_bytes = new byte[4];
		internal static byte[] localhost_bytes = { 127, 0, 0, 1 };

		internal static InetAddress LOOPBACK = new InetAddress("localhost", new IPAddress(localhost_bytes));
		internal static InetAddress ANY = new InetAddress(null, new IPAddress(any_bytes));

		internal InetAddress(string hostname, IPAddress ipadd) : base()
		{
            this.hostName = hostname;
            this.ipaddress = ipadd;
        }

		internal InetAddress() {}

        public byte[] getAddress() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "");
        }

        public string getCanonicalHostName() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "");
        }

        public string getHostAddress() 
        {
			return this.ipaddress.ToString();
        }

        public string getHostName() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "");
        }

        public bool isAnyLocalAddress() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "");
        }

        public bool isLinkLocalAddress() 
        {
            return false;
        }

        public bool isLoopbackAddress() 
        {
			return false;
        }

        public bool isMCGlobal() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "");
        }

        public bool isMCLinkLocal() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "");
        }

        public bool isMCNodeLocal() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "");
        }

        public bool isMCOrgLocal() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "");
		}

        public bool isMCSiteLocal() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "");
		}

        public bool isMulticastAddress() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "");
		}

        public bool isReachable(int timeout) 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "");
		}

        public bool isReachable(NetworkInterface netif, int ttl, int timeout) 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "");
		}

        public bool isSiteLocalAddress() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "");
        }

        public static InetAddress[] getAllByName(string host) 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "");
        }

        public static InetAddress getLocalHost() 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "getLocalHost", "The method or operation is not implemented.");
        }
    
        public static InetAddress getByAddress(byte[] p)
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "getByAddress(byte[])", "The method or operation is not implemented.");
        }
    
        public static InetAddress getByAddress(string hostname, byte[] b)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "getByAddress(string,byte[])", "The method or operation is not implemented.");
		}

		/// <summary>
		/// Checks run in a fixed order: a null or empty host first, then the literal "0", and a DNS
		/// lookup only when neither matches.
		/// </summary>
		public static InetAddress getByName(string host)
		{
			if (host == null || 0 == host.Length)
				return InetAddress.LOOPBACK;
			if (host.Equals("0"))
				return InetAddress.ANY;

			// Any exception raised by the lookup is replaced with UnknownHostException carrying
			// the host text.
			try
			{
				IPHostEntry hostEntry = Dns.GetHostByName(host);
				// Only the first resolved address is kept, and it is paired with the name exactly
				// as passed in rather than a name from DNS.
				if (hostEntry.AddressList.Length > 0)
				{
					return new InetAddress(host, hostEntry.AddressList[0]);
				}
			}
			catch (System.Exception)
			{
				throw new UnknownHostException(host);
			}

			// Reached only when the lookup succeeds but returns an empty address list.
			throw new UnknownHostException("unknown host!");
		}

        public override bool Equals(object obj) 
        {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "equals");
        }

        public override string ToString() 
        {
            return (hostName == null ? "" : hostName) + "/" + getHostAddress();
        }

        public override int GetHashCode()
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.InetAddress", "GetHashCode");
		}
    }
}
