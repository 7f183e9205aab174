using pritatix.lang;
using pritatix.util;

namespace IKVM.NativeCode.com.moon.security.auth.module
{
	/// <summary>
	/// Empty placeholder types that declare no members.
	/// </summary>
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
