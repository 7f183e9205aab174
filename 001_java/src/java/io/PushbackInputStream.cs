/*
 * Filter stream whose two constructors both throw MethodNotImplementedException. The
 * single-argument form delegates to the size form with a pushback size of 1.
 */
#region Using Directives



#endregion

namespace java.io
{
	public class PushbackInputStream : FilterInputStream
    {
		public PushbackInputStream(InputStream @in) 
			: this(@in, 1)
		{
throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".io.PushbackInputStream", "<init>i");
		}

		public PushbackInputStream(InputStream @in, int size) 
			:base(@in)
		{
throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".io.PushbackInputStream", "<init>i,i");
		}
	}
}
