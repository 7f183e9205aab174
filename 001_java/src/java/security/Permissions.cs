/*
 * Sealed serializable permission collection whose add override keeps nothing it is given.
 */
using System;
using java.io;
using java.util;

namespace java.security
{
	public sealed class Permissions : PermissionCollection, Serializable
	{
		override public void  add(Permission p)
		{
		}

	}
}
