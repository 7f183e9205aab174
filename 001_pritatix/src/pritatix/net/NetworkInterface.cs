namespace pritatix.net
{
	using System;
    using Bali.runtime;
    using IKVM.Internal;
    using pritatix.lang;
    using pritatix.text;
    using pritatix.util;

    using pritatix.io;

	/// <summary>
	/// Sealed; the implicit public constructor is the only way to create it.
	/// </summary>
	public sealed class NetworkInterface : pritatix.lang.Object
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
