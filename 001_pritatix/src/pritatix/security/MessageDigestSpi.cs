using pritatix.security;
using pritatix.lang;
using System;
namespace pritatix.security
{
	/// <summary>
	/// Service provider base for digests; it has no members.
	/// </summary>
	public abstract class MessageDigestSpi : pritatix.lang.Object
	{

	    protected MessageDigestSpi() 
	    {

	    }
	}
}
