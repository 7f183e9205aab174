/*
 * Answers the unpacker's native ID setup call, which needs no work here.
 */
using java.lang;

namespace IKVM.NativeCode.com.sun.java.util.jar.pack
{
	public sealed class NativeUnpack
	{
		public static void initIDs()
		{
			// No-Op
		}
	}
}
