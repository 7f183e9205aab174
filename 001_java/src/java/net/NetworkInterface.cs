/*
 * Declares a sealed network-interface type that InetAddress.isReachable takes as a parameter. It
 * has no fields, and its two accessors, getInetAddresses and getName, neither read nor keep any
 * state.
 */
namespace java.net
{
	using System;
    using Java.runtime;
    using IKVM.Internal;
    using java.lang;
    using java.text;
    using java.util;

    using java.io;

	/// <summary>
	/// Sealed; the implicit public constructor is the only way to create it.
	/// </summary>
	public sealed class NetworkInterface : java.lang.Object
	{
        public Enumeration getInetAddresses()
        {
            throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.NetworkInterface", "getInetAddresses", "The method or operation is not implemented.");
        }


        public string getName()
        {
            throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".net.NetworkInterface", "getName", "The method or operation is not implemented.");
        }
    }
}
