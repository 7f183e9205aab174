using System;
using pritatix.lang;
using pritatix.io;
using Bali.runtime;

namespace pritatix.security
{		
	/// <summary>
	/// Subclasses must define add.
	/// </summary>
	public abstract class PermissionCollection : pritatix.lang.Object , Serializable
	{
		
		public  abstract void add(Permission p);

	    protected PermissionCollection()
	    {
	    }
	}
}
