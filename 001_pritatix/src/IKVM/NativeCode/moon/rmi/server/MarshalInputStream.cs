using pritatix.io;
using pritatix.lang;
using pritatix.net;

namespace IKVM.NativeCode.moon.rmi.server
{
	public sealed class MarshalInputStream
	{
		public static object latestUserDefinedLoader()
		{
			// Forwards to the ObjectInputStream native lookup of the latest user-defined loader.
			return IKVM.NativeCode.bali.io.ObjectInputStream.latestUserDefinedLoader();
		}
	}
}
