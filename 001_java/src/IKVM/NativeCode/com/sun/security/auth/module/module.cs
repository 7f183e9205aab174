/*
 * Declares three empty sealed classes in this namespace, with no members.
 */
using java.lang;
using java.util;

namespace IKVM.NativeCode.com.sun.security.auth.module
{
	public sealed class NTSystem
	{
	}
    public sealed class SolarisSystem
    {
    }
    public sealed class UnixSystem
    {
    }
}
