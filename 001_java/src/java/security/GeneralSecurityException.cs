/*
 * Declares a java.lang.Exception subtype with plain and message constructors.
 */
using java.lang;

namespace java.security
{
	public class GeneralSecurityException : Exception {

	    public GeneralSecurityException() {
	    }

	    public GeneralSecurityException(string msg) : base(msg){
	    }
	}
}
