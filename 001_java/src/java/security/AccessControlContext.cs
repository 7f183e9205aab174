/*
 * Declares an empty sealed context type with no state or behavior of its own.
 */
namespace java.security
{
	public sealed class AccessControlContext : java.lang.Object
	{
	}
}
