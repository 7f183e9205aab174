/*
 * Static-only gate that forwards doPrivileged actions to the IKVM native implementation; the
 * private constructor prevents instances.
 */
using java.lang;

namespace java.security
{
	public sealed class AccessController : Object
	{
	   private AccessController() {}
	
	   public static object doPrivileged(PrivilegedAction action)
	   {
	   	return IKVM.NativeCode.java.security.AccessController.doPrivileged(action);
	   }
	}
}
