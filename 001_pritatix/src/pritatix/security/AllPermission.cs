using pritatix.lang;
using pritatix.util;
namespace pritatix.security
{
	/// <summary>
	/// Takes a fixed name; the name and actions given to the second constructor are ignored.
	/// </summary>
	public class AllPermission : pritatix.security.Permission
	{
	    public AllPermission() : base("<all permissions>") {}

	    public AllPermission(string name, string actions) : this() {}
	}
}
