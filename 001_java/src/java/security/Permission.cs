/*
 * Serializable permission base with no state; the constructor's name argument is not kept.
 */
using java.io;
namespace java.security
{
	public class Permission : java.lang.Object , Serializable
	{
		public Permission(string name)
		{
		}

	}
}
