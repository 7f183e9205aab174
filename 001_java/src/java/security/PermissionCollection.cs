/*
 * Declares an abstract, serializable permission container whose only members are add and a
 * protected constructor.
 */
using System;
using java.lang;
using java.io;
using Java.runtime;

namespace java.security
{		
	/// <summary>
	/// Subclasses must define add.
	/// </summary>
	public abstract class PermissionCollection : java.lang.Object , Serializable
	{
		
		public  abstract void add(Permission p);

	    protected PermissionCollection()
	    {
	    }
	}
}
