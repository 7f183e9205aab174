using System;
using pritatix.io;
using pritatix.util;

namespace pritatix.security
{
	public sealed class Permissions : PermissionCollection, Serializable
	{
		/// <summary>
		/// Does nothing, so added permissions are not kept.
		/// </summary>
		override public void  add(Permission p)
		{
		}

	}
}
