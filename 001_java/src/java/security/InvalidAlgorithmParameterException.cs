/*
 * Exception for unsuitable algorithm parameters, derived from GeneralSecurityException, with
 * optional message text.
 */
using java.security;

namespace java.security
{
	public class InvalidAlgorithmParameterException : GeneralSecurityException
	{
	    public InvalidAlgorithmParameterException() {
	    }

	    public InvalidAlgorithmParameterException(string msg) : base(msg){
	    }
	}
}
