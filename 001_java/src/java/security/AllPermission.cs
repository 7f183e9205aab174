/*
 * Permission fixed to the name "<all permissions>"; the two-argument constructor ignores both of
 * its arguments.
 */
using java.lang;
using java.util;
namespace java.security
{
	public class AllPermission : java.security.Permission
	{
	    public AllPermission() : base("<all permissions>") {}

	    public AllPermission(string name, string actions) : this() {}
	}
}
