using pritatix.io;
namespace pritatix.security
{
	public class Permission : pritatix.lang.Object , Serializable
	{
		/// <summary>
		/// The name is accepted but not stored.
		/// </summary>
		public Permission(string name)
		{
		}

	}
}
