/*
 * Exception for bad parameters, derived from IllegalArgumentException rather than
 * GeneralSecurityException.
 */
using java.lang;

namespace java.security
{
	public class InvalidParameterException :IllegalArgumentException
	{
	    public InvalidParameterException() {
	    }
	    public InvalidParameterException(string msg) : base(msg) {
	    }
	}
}
