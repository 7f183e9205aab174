/*
 * Answers the RMI stream's loader query through the ObjectInputStream native, which returns null.
 */
using java.io;
using java.lang;
using java.net;

namespace IKVM.NativeCode.sun.rmi.server
{
	public sealed class MarshalInputStream
	{
		public static object latestUserDefinedLoader()
		{
			return IKVM.NativeCode.java.io.ObjectInputStream.latestUserDefinedLoader();
		}
	}
}
