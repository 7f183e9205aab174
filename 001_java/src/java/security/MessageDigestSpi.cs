/*
 * Empty abstract base that MessageDigest derives from; it holds no state.
 */
using java.security;
using java.lang;
using System;
namespace java.security
{
	public abstract class MessageDigestSpi : java.lang.Object
	{

	    protected MessageDigestSpi() 
	    {

	    }
	}
}
